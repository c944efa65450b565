/*
 * Tagged union of the edits a font command can carry. Variants 0 to 6 carry no payload and are
 * each held in one shared instance, while variants 7 to 12 wrap a payload object such as a
 * ColorOption or a DensityInput. Factories choose the variant number and payload, the isX tests
 * read the number, and the asX accessors check the tag before casting the payload back to its
 * type. ToString, eq and GetHashCode all combine variant and payload, and match and matchUnpack
 * walk the same thirteen cases, throwing for any other number.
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
public class FontModifyCmd : ImmObject
{
    private const int TYPE_HASH = 1066388081;
    /// <summary>
    /// Lazily cached hash; zero marks it as not yet computed.
    /// </summary>
    private int hash;
    private static readonly FontModifyCmd CONST_BOLD = new FontModifyCmd(0);
    private static readonly FontModifyCmd CONST_ITALIC = new FontModifyCmd(1);
    private static readonly FontModifyCmd CONST_SUBSCRIPT = new FontModifyCmd(2);
    private static readonly FontModifyCmd CONST_SUPSCRIPT = new FontModifyCmd(3);
    private static readonly FontModifyCmd CONST_SINGLESTRIKE = new FontModifyCmd(4);
    private static readonly FontModifyCmd CONST_DOUBLESTRIKE = new FontModifyCmd(5);
    private static readonly FontModifyCmd CONST_SHADE = new FontModifyCmd(6);
    /// <summary>
    /// Tag from 0 to 12 in the order of the list below; the factory numbers, the isX tests and the
    /// hash seed all depend on this order.
    /// </summary>
    private readonly int variant;
    //variants are
    // * bold
    // * italic
    // * subscript
    // * supscript
    // * singleStrike
    // * doubleStrike
    // * shade
    // * color
    // * bgColor
    // * underline
    // * fontName
    // * fontSize
    // * density
    private readonly Object value;
    
    /// <summary>
    /// Used only for the shared payload-free instances, which keep a null value.
    /// </summary>
    private FontModifyCmd(int variant)
    {
	hash = 0;
	this.variant = variant;
	this.value = null;
    }
    
    /// <summary>
    /// Payload constructor; a null value fails the ensure check, so for example createColor(null)
    /// does not yield a command.
    /// </summary>
    private FontModifyCmd(int variant, Object value)
    {
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
    }
    
    public static FontModifyCmd createBold()
    {
	return CONST_BOLD;
    }
    
    public static FontModifyCmd createItalic()
    {
	return CONST_ITALIC;
    }
    
    public static FontModifyCmd createSubscript()
    {
	return CONST_SUBSCRIPT;
    }
    
    public static FontModifyCmd createSupscript()
    {
	return CONST_SUPSCRIPT;
    }
    
    public static FontModifyCmd createSingleStrike()
    {
	return CONST_SINGLESTRIKE;
    }
    
    public static FontModifyCmd createDoubleStrike()
    {
	return CONST_DOUBLESTRIKE;
    }
    
    public static FontModifyCmd createShade()
    {
	return CONST_SHADE;
    }
    
    /// <summary>
    /// Each call allocates a new command, so two color commands are equal through eq when their
    /// payloads are equal, not because they share a reference.
    /// </summary>
    public static FontModifyCmd createColor(ColorOption value)
    {
	return new FontModifyCmd(7, value);
    }
    
    public static FontModifyCmd createBgColor(ColorOption value)
    {
	return new FontModifyCmd(8, value);
    }
    
    public static FontModifyCmd createUnderline(UnderlineOption value)
    {
	return new FontModifyCmd(9, value);
    }
    
    public static FontModifyCmd createFontName(FontNameOption value)
    {
	return new FontModifyCmd(10, value);
    }
    
    public static FontModifyCmd createFontSize(FontSizeOption value)
    {
	return new FontModifyCmd(11, value);
    }
    
    public static FontModifyCmd createDensity(DensityInput value)
    {
	return new FontModifyCmd(12, value);
    }
    
    /// <summary>
    /// Convenience path that first builds a DensityInput from the text and option, then wraps it as
    /// variant 12.
    /// </summary>
    public static FontModifyCmd mkDensity(System.String text, DensityOption value)
    {
	return createDensity(DensityInput.create(text, value));
    }
    
    public virtual bool isBold()
    {
	return variant == 0;
    }
    
    public virtual bool isItalic()
    {
	return variant == 1;
    }
    
    public virtual bool isSubscript()
    {
	return variant == 2;
    }
    
    public virtual bool isSupscript()
    {
	return variant == 3;
    }
    
    public virtual bool isSingleStrike()
    {
	return variant == 4;
    }
    
    public virtual bool isDoubleStrike()
    {
	return variant == 5;
    }
    
    public virtual bool isShade()
    {
	return variant == 6;
    }
    
    public virtual bool isColor()
    {
	return variant == 7;
    }
    
    /// <summary>
    /// Checks the tag before casting, so calling it on, say, a bold command fails the ensure check
    /// instead of returning null.
    /// </summary>
    public virtual ColorOption asColor()
    {
	SchemaException.ensure(isColor());
	return (ColorOption)value;
    }
    
    public virtual bool isBgColor()
    {
	return variant == 8;
    }
    
    public virtual ColorOption asBgColor()
    {
	SchemaException.ensure(isBgColor());
	return (ColorOption)value;
    }
    
    public virtual bool isUnderline()
    {
	return variant == 9;
    }
    
    public virtual UnderlineOption asUnderline()
    {
	SchemaException.ensure(isUnderline());
	return (UnderlineOption)value;
    }
    
    public virtual bool isFontName()
    {
	return variant == 10;
    }
    
    public virtual FontNameOption asFontName()
    {
	SchemaException.ensure(isFontName());
	return (FontNameOption)value;
    }
    
    public virtual bool isFontSize()
    {
	return variant == 11;
    }
    
    public virtual FontSizeOption asFontSize()
    {
	SchemaException.ensure(isFontSize());
	return (FontSizeOption)value;
    }
    
    public virtual bool isDensity()
    {
	return variant == 12;
    }
    
    public virtual DensityInput asDensity()
    {
	SchemaException.ensure(isDensity());
	return (DensityInput)value;
    }
    
    /// <summary>
    /// Every branch is empty; the call only throws Err.errM(this) when the variant is outside 0 to
    /// 12.
    /// </summary>
    public virtual void match()
    {
	if (isBold())
	{
	}
	else if (isItalic())
	{
	}
	else if (isSubscript())
	{
	}
	else if (isSupscript())
	{
	}
	else if (isSingleStrike())
	{
	}
	else if (isDoubleStrike())
	{
	}
	else if (isShade())
	{
	}
	else if (isColor())
	{
	}
	else if (isBgColor())
	{
	}
	else if (isUnderline())
	{
	}
	else if (isFontName())
	{
	}
	else if (isFontSize())
	{
	}
	else if (isDensity())
	{
	}
	else
	{
	    throw Err.errM(this);
	}
    }
    
    /// <summary>
    /// Like match, but for payload variants it calls the matching accessor, which re-checks the tag
    /// and casts the payload to its declared type.
    /// </summary>
    public virtual void matchUnpack()
    {
	if (isBold())
	{
	}
	else if (isItalic())
	{
	}
	else if (isSubscript())
	{
	}
	else if (isSupscript())
	{
	}
	else if (isSingleStrike())
	{
	}
	else if (isDoubleStrike())
	{
	}
	else if (isShade())
	{
	}
	else if (isColor())
	{
	    asColor();
	}
	else if (isBgColor())
	{
	    asBgColor();
	}
	else if (isUnderline())
	{
	    asUnderline();
	}
	else if (isFontName())
	{
	    asFontName();
	}
	else if (isFontSize())
	{
	    asFontSize();
	}
	else if (isDensity())
	{
	    asDensity();
	}
	else
	{
	    throw Err.errM(this);
	}
    }
    
    public override String ToString()
    {
	if (isBold())
	{
	    
	    return "bold";
	}
	else if (isItalic())
	{
	    return "italic";
	}
	else if (isSubscript())
	{
	    return "subscript";
	}
	else if (isSupscript())
	{
	    return "supscript";
	}
	else if (isSingleStrike())
	{
	    return "singleStrike";
	}
	else if (isDoubleStrike())
	{
	    return "doubleStrike";
	}
	else if (isShade())
	{
	    return "shade";
	}
	else if (isColor())
	{
	    // Payload variants render as name(payload); for example,
	    // createFontName(FontNameOption.createValue("Arial")) gives "fontName(value(Arial))"
	    // through FontNameOption.ToString.
	    return new System.Text.StringBuilder().Append("color(").Append(asColor()).ToString() + ")";
	}
	else if (isBgColor())
	{
	    return new System.Text.StringBuilder().Append("bgColor(").Append(asBgColor()).ToString() + ")";
	}
	else if (isUnderline())
	{
	    return new System.Text.StringBuilder().Append("underline(").Append(asUnderline()).ToString() + ")";
	}
	else if (isFontName())
	{
	    return new System.Text.StringBuilder().Append("fontName(").Append(asFontName()).ToString() + ")";
	}
	else if (isFontSize())
	{
	    return new System.Text.StringBuilder().Append("fontSize(").Append(asFontSize()).ToString() + ")";
	}
	else if (isDensity())
	{
	    return new System.Text.StringBuilder().Append("density(").Append(asDensity()).ToString() + ")";
	}
	else
	{
	    throw SchemaException.err();
	}
    }
    
    /// <summary>
    /// Reference equality short-circuits; otherwise the variants must match and the payloads
    /// compare through their own Equals, with two null payloads counting as equal. Payload-free
    /// commands are therefore equal exactly when their variants are.
    /// </summary>
    public virtual bool eq(FontModifyCmd obj)
    {
	return (obj == null) ? false
	    : (this == obj) ? true
	    : variant == obj.variant
	    && ((this.value == null) ? (obj.value == null)
		: (obj.value != null) && this.value.Equals(obj.value));
    }
    
    public override bool Equals(System.Object obj)
    {
	return (obj is FontModifyCmd) && eq((FontModifyCmd)obj);
    }
    
    public override int GetHashCode()
    {
	if (hash == 0)
	{
		// Seeds from the variant, for example 7 * -72 + 1601 = 1097 for color, then XORs in the
		// payload hash, or TYPE_HASH when there is no payload. A zero result is stored as
		// TYPE_HASH so it stays cached.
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
