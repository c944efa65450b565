/*
 * Optional font name as a two-case union: variant 0 is the shared none instance and variant 1
 * wraps the string given to createValue. asValue checks the tag before casting, and ToString
 * renders none or value(name). Equality and the cached hash combine tag and string.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

//imports
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;

namespace elmevio.ui.appLogic.mgrs.types
{
public class FontNameOption : ImmObject
{
    private const int TYPE_HASH = 916355247;
    private int hash;
    private static readonly FontNameOption CONST_NONE = new FontNameOption(0);
    private readonly int variant;
    //variants are
    // * none
    // * value
    private readonly Object value;
    
    private FontNameOption(int variant)
    {
	hash = 0;
	this.variant = variant;
	this.value = null;
    }
    
    /// <summary>
    /// A null name fails the ensure check, so absence can only be expressed through createNone.
    /// </summary>
    private FontNameOption(int variant, Object value)
    {
	hash = 0;
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
    }
    
    public static FontNameOption createNone()
    {
	return CONST_NONE;
    }
    
    public static FontNameOption createValue(System.String value)
    {
	return new FontNameOption(1, value);
    }
    
    public virtual bool isNone()
    {
	return variant == 0;
    }
    
    public virtual bool isValue()
    {
	return variant == 1;
    }
    
    /// <summary>
    /// Fails the ensure check on the none case rather than returning null.
    /// </summary>
    public virtual System.String asValue()
    {
	SchemaException.ensure(isValue());
	return (System.String)value;
    }
    
    public virtual void match()
    {
	if (isNone())
	{
	}
	else if (isValue())
	{
	}
	else
	{
	    throw Err.errM(this);
	}
    }
    
    public virtual void matchUnpack()
    {
	if (isNone())
	{
	}
	else if (isValue())
	{
	    asValue();
	}
	else
	{
	    throw Err.errM(this);
	}
    }
    
    public override String ToString()
    {
	if (isNone())
	{
	    return "none";
	}
	else if (isValue())
	{
	    return new System.Text.StringBuilder().Append("value(").Append(asValue()).ToString() + ")";
	}
	else
	{
	    throw SchemaException.err();
	}
    }
    
    public virtual bool eq(FontNameOption obj)
    {
	// The string payload compares with String.Equals, which is ordinal and case-sensitive, so
	// "Arial" and "arial" are different options.
	return (obj == null) ? false
	    : (this == obj) ? true
	    : variant == obj.variant
	    && ((this.value == null) ? (obj.value == null)
		: (obj.value != null) && this.value.Equals(obj.value));
    }
    
    public override bool Equals(System.Object obj)
    {
	return (obj is FontNameOption) && eq((FontNameOption)obj);
    }
    
    public override int GetHashCode()
    {
	if (hash == 0)
	{
		// For none the seed is 0 * -79 + 1601 = 1601, XORed with TYPE_HASH; for a name it is 1 *
		// -78 + 1601 = 1523, XORed with the string's hash. Zero is replaced by TYPE_HASH to keep
		// the cache filled.
		int h = variant * (variant - 79) + 1601;
		if (this.value != null)
		{
		    h ^= this.value.GetHashCode();
		}
		else
		{
		    h ^= TYPE_HASH;
		}
	    hash = h != 0 ? h : TYPE_HASH;
	}
	return hash;
    }
}
}
