/*
 * Closed set of eight paper formats, each an integer variant from 0 to 7 held in one shared static
 * instance. The constructor is private, so the create methods can only hand out those singletons,
 * and kinds are compared with eq or the isX tests. ToString gives each variant's name, and match
 * walks every case. Both fail on a variant outside 0 to 7.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

//imports
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;

namespace elmevio.ui.appLogic.mgrs.types
{
public class FixedPageFormatKind : ImmObject
{
    private const int TYPE_HASH = 437374094;
    private static readonly FixedPageFormatKind CONST_A3 = new FixedPageFormatKind(0);
	private static readonly FixedPageFormatKind CONST_A4 = new FixedPageFormatKind(1);
	private static readonly FixedPageFormatKind CONST_A5 = new FixedPageFormatKind(2);
	private static readonly FixedPageFormatKind CONST_B4_JIS = new FixedPageFormatKind(3);
	private static readonly FixedPageFormatKind CONST_B5_JIS = new FixedPageFormatKind(4);
	private static readonly FixedPageFormatKind CONST_B5_ISO = new FixedPageFormatKind(5);
	private static readonly FixedPageFormatKind CONST_LETTER = new FixedPageFormatKind(6);
	private static readonly FixedPageFormatKind CONST_LEGAL = new FixedPageFormatKind(7);
    /// <summary>
    /// Position in the list below; every isX test and ToString branch is keyed to this number, so
    /// adding a kind means extending the statics, the tests, ToString and match together.
    /// </summary>
    private readonly int variant;
    //variants are
    // * A3
    // * A4
    // * A5
    // * B4_JIS
    // * B5_JIS
    // * B5_ISO
    // * Letter
    // * Legal

    private FixedPageFormatKind(int variant)
    {
	this.variant = variant;
    }
    
    public static FixedPageFormatKind createA3()
    {
	return CONST_A3;
    }
    
    public static FixedPageFormatKind createA4()
    {
	return CONST_A4;
    }
    
    public static FixedPageFormatKind createA5()
    {
	return CONST_A5;
    }
    
    public static FixedPageFormatKind createB4_JIS()
    {
	return CONST_B4_JIS;
    }
    
    public static FixedPageFormatKind createB5_JIS()
    {
	return CONST_B5_JIS;
    }
    
    public static FixedPageFormatKind createB5_ISO()
    {
	return CONST_B5_ISO;
    }
    
    public static FixedPageFormatKind createLetter()
    {
	return CONST_LETTER;
    }
    
    public static FixedPageFormatKind createLegal()
    {
	return CONST_LEGAL;
    }
    
    /// <summary>
    /// Every branch is empty; the only effect of the call is to throw Err.errM(this) when the
    /// variant matches none of the eight cases.
    /// </summary>
    public virtual void match()
    {
	if (isA3())
	{
	}
	else if (isA4())
	{
	}
	else if (isA5())
	{
	}
	else if (isB4_JIS())
	{
	}
	else if (isB5_JIS())
	{
	}
	else if (isB5_ISO())
	{
	}
	else if (isLetter())
	{
	}
	else if (isLegal())
	{
	}
	else
	{
	    throw Err.errM(this);
	}
    }
    
    public virtual bool isA3()
    {
	return variant == 0;
    }
    
    public virtual bool isA4()
    {
	return variant == 1;
    }
    
    public virtual bool isA5()
    {
	return variant == 2;
    }
    
    public virtual bool isB4_JIS()
    {
	return variant == 3;
    }
    
    public virtual bool isB5_JIS()
    {
	return variant == 4;
    }
    
    public virtual bool isB5_ISO()
    {
	return variant == 5;
    }
    
    public virtual bool isLetter()
    {
	return variant == 6;
    }
    
    public virtual bool isLegal()
    {
	return variant == 7;
    }
    
    /// <summary>
    /// Returns the bare variant name, for example "B5_ISO" for createB5_ISO(); the final throw is
    /// reached only for a variant outside 0 to 7.
    /// </summary>
    public override String ToString()
    {
	if (isA3())
	{
	    
	    return "A3";
	}
	else if (isA4())
	{
	    return "A4";
	}
	else if (isA5())
	{
	    return "A5";
	}
	else if (isB4_JIS())
	{
	    return "B4_JIS";
	}
	else if (isB5_JIS())
	{
	    return "B5_JIS";
	}
	else if (isB5_ISO())
	{
	    return "B5_ISO";
	}
	else if (isLetter())
	{
	    return "Letter";
	}
	else if (isLegal())
	{
	    return "Legal";
	}
	else
	{
	    throw SchemaException.err();
	}
    }
    
    /// <summary>
    /// Compares only the variant number, so null gives false and any two instances with the same
    /// variant are equal even if they are not the same object.
    /// </summary>
    public virtual bool eq(FixedPageFormatKind obj)
    {
	return (obj == null) ? false
	    : variant == obj.variant;
    }
    
    public override bool Equals(System.Object obj)
    {
	return (obj is FixedPageFormatKind) && eq((FixedPageFormatKind)obj);
    }
    
    public override int GetHashCode()
    {
	// Precedence groups this as (variant * (variant - 79) + 1601) ^ TYPE_HASH. For A4 that is 1 *
	// -78 + 1601 = 1523 before the XOR, and for A3 it is 1601. The value is recomputed on every
	// call rather than cached.
	int r = variant * (variant - 79) + 1601 ^ TYPE_HASH;
	return r;
    }
}
}
