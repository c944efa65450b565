/*
 * Optional font size with the same two-case shape: the shared none instance at variant 0, or a
 * Length payload at variant 1 given to createValue. The tag drives isNone, isValue and the checked
 * asValue cast, while ToString, eq and the cached hash combine tag and payload.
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
public class FontSizeOption : ImmObject
{
    private const int TYPE_HASH = -459248219;
    private int hash;
    private static readonly FontSizeOption CONST_NONE = new FontSizeOption(0);
    private readonly int variant;
    //variants are
    // * none
    // * value
    private readonly Object value;
    
    private FontSizeOption(int variant)
    {
	hash = 0;
	this.variant = variant;
	this.value = null;
    }
    
    /// <summary>
    /// The ensure check rejects a null Length, so every value case carries a payload.
    /// </summary>
    private FontSizeOption(int variant, Object value)
    {
	hash = 0;
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
    }
    
    public static FontSizeOption createNone()
    {
	return CONST_NONE;
    }
    
    public static FontSizeOption createValue(Length value)
    {
	return new FontSizeOption(1, value);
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
    /// Only valid on the value case; on none the ensure check fails instead of returning null.
    /// </summary>
    public virtual Length asValue()
    {
	SchemaException.ensure(isValue());
	return (Length)value;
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
	    // Renders as value(...) using the Length's own ToString, while the none case renders as
	    // "none".
	    return new System.Text.StringBuilder().Append("value(").Append(asValue()).ToString() + ")";
	}
	else
	{
	    throw SchemaException.err();
	}
    }
    
    /// <summary>
    /// Value cases compare through the Length's Equals, so size equality follows that type's own
    /// definition; two none options are always equal.
    /// </summary>
    public virtual bool eq(FontSizeOption obj)
    {
	return (obj == null) ? false
	    : (this == obj) ? true
	    : variant == obj.variant
	    && ((this.value == null) ? (obj.value == null)
		: (obj.value != null) && this.value.Equals(obj.value));
    }
    
    public override bool Equals(System.Object obj)
    {
	return (obj is FontSizeOption) && eq((FontSizeOption)obj);
    }
    
    public override int GetHashCode()
    {
	if (hash == 0)
	{
		// Same scheme as the name option: 1601 XOR TYPE_HASH for none, or 1523 XOR the Length hash
		// for a value, with a zero result swapped for TYPE_HASH.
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
