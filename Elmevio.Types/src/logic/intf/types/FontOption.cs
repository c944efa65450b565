/*
 * Holds eleven optional font settings as an immutable value in which null means that a setting is
 * not given. create and every set method go through one private constructor, so each change yields
 * a new object and leaves the old one unchanged. Equality compares the fields one by one with
 * null-aware helpers that treat two nulls as equal. GetHashCode combines the same eleven fields,
 * caches the result, and keeps it consistent with that null rule. Readers use the tryGet methods
 * and must expect null from any of them.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using elmevio.reportschema.@base;
using ocean.common;
using java.lang;
using com.ms.vjsharp.cor;
using elmevio.logic.intf.types;


namespace elmevio.logic.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FontOption : ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and the fallback that is stored when the combined hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 1040491972;

    /// <summary>
    /// Hash cache; 0 means not computed yet, so GetHashCode never stores 0.
    /// </summary>
    private int hash = 0;

    /// <summary>
    /// Null when no font name is set; eqFontName compares it with String.Equals, so a difference in
    /// case makes two names unequal.
    /// </summary>
    private readonly String fontName;
    /// <summary>
    /// Null when no size is set; sizes are compared with Length.eq rather than by reference.
    /// </summary>
    private readonly Length fontSize;
    private readonly Length density;
    private readonly Color color;
    private readonly Color bgColor;
    /// <summary>
    /// A Boolean object rather than bool, giving three states: null for unset, plus true and false.
    /// </summary>
    private readonly java.lang.Boolean bold;
    private readonly java.lang.Boolean italic;
    private readonly Strike strike;
    private readonly SubSup subSup;
    private readonly Underline underline;
    private readonly Shade shade;

    /// <summary>
    /// Stores every argument as it is, with no null checks, so any field may be null.
    /// </summary>
    FontOption(String fontName,
               Length fontSize,
               Length density,
               Color color,
               Color bgColor,
               java.lang.Boolean bold,
               java.lang.Boolean italic,
               Strike strike,
               SubSup subSup,
               Underline underline,
               Shade shade) {
        this.fontName = fontName;
        this.fontSize = fontSize;
        this.density = density;
        this.color = color;
        this.bgColor = bgColor;
        this.bold = bold;
        this.italic = italic;
        this.strike = strike;
        this.subSup = subSup;
        this.underline = underline;
        this.shade = shade;
    }

    /**
     * Creates a new <tt>FontOption</tt> instance according to the
     * given bean properties
     */
    public static FontOption create(String fontNameOrNull,
                                    Length fontSizeOrNull,
                                    Length densityOrNull,
                                    Color colorOrNull,
                                    Color bgColorOrNull,
                                    java.lang.Boolean boldOrNull,
                                    java.lang.Boolean italicOrNull,
                                    Strike strikeOrNull,
                                    SubSup subSupOrNull,
                                    Underline underlineOrNull,
                                    Shade shadeOrNull) {
        // No argument is checked, so calling create with all nulls gives an option that sets
        // nothing.
        FontOption res = new FontOption(fontNameOrNull,
                                        fontSizeOrNull,
                                        densityOrNull,
                                        colorOrNull,
                                        bgColorOrNull,
                                        boldOrNull,
                                        italicOrNull,
                                        strikeOrNull,
                                        subSupOrNull,
                                        underlineOrNull,
                                        shadeOrNull);
        return res;
    }

    /** Retrieves the value of the <tt>fontName</tt> property. */
    public virtual String tryGetFontName() {
        // Returns null when no name was set; each tryGet method follows the same rule for its own
        // field.
        String res = this.fontName;
        return res;
    }

    /** Retrieves the value of the <tt>fontSize</tt> property. */
    public virtual Length tryGetFontSize() {
        // The Length comes back exactly as it was stored; it is neither converted nor validated
        // here.
        Length res = this.fontSize;
        return res;
    }

    /** Retrieves the value of the <tt>density</tt> property. */
    public virtual Length tryGetDensity() {
        Length res = this.density;
        return res;
    }

    /** Retrieves the value of the <tt>color</tt> property. */
    public virtual Color tryGetColor() {
        // The foreground color; the background is a separate setting, read through tryGetBgColor.
        Color res = this.color;
        return res;
    }

    /** Retrieves the value of the <tt>bgColor</tt> property. */
    public virtual Color tryGetBgColor() {
        Color res = this.bgColor;
        return res;
    }

    /** Retrieves the value of the <tt>bold</tt> property. */
    public virtual java.lang.Boolean tryGetBold() {
        // Returns null, TRUE or FALSE, so calling a method on an unset result would throw.
        java.lang.Boolean res = this.bold;
        return res;
    }

    /** Retrieves the value of the <tt>italic</tt> property. */
    public virtual java.lang.Boolean tryGetItalic() {
        java.lang.Boolean res = this.italic;
        return res;
    }

    /** Retrieves the value of the <tt>strike</tt> property. */
    public virtual Strike tryGetStrike() {
        // Null when no strike setting is given; the same holds for subSup, underline and shade.
        Strike res = this.strike;
        return res;
    }

    /** Retrieves the value of the <tt>subSup</tt> property. */
    public virtual SubSup tryGetSubSup() {
        SubSup res = this.subSup;
        return res;
    }

    /** Retrieves the value of the <tt>underline</tt> property. */
    public virtual Underline tryGetUnderline() {
        Underline res = this.underline;
        return res;
    }

    /** Retrieves the value of the <tt>shade</tt> property. */
    public virtual Shade tryGetShade() {
        Shade res = this.shade;
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setFontName(String fontNameOrNull) {
        // Copies the other ten fields from this instance; passing null clears the name rather than
        // keeping the old one.
        FontOption res = new FontOption(fontNameOrNull,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setFontSize(Length fontSizeOrNull) {
        // Only fontSize changes; null clears it, as with every set method.
        FontOption res = new FontOption(this.fontName,
                                        fontSizeOrNull,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setDensity(Length densityOrNull) {
        // Density is held as a Length of its own, independent of fontSize.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        densityOrNull,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setColor(Color colorOrNull) {
        // Only the foreground color is replaced; bgColor is carried over unchanged.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        colorOrNull,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setBgColor(Color bgColorOrNull) {
        // Only the background color is replaced; color is carried over unchanged.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        bgColorOrNull,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setBold(java.lang.Boolean boldOrNull) {
        // Null unsets bold, which is not the same as FALSE: eq treats null and FALSE as different
        // values.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        boldOrNull,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setItalic(java.lang.Boolean italicOrNull) {
        // Italic keeps the same three states as bold: null, TRUE and FALSE.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        italicOrNull,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setStrike(Strike strikeOrNull) {
        // A new object is built even when the strike value equals the current one; callers compare
        // with eq, not by reference.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        strikeOrNull,
                                        this.subSup,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setSubSup(SubSup subSupOrNull) {
        // Only subSup differs between the result and the receiver.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        subSupOrNull,
                                        this.underline,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setUnderline(Underline underlineOrNull) {
        // Only underline differs between the result and the receiver.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        underlineOrNull,
                                        this.shade);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FontOption setShade(Shade shadeOrNull) {
        // Each set method passes all eleven constructor arguments in declaration order, so adding
        // a field means updating every one of them, plus eq, ToString and GetHashCode.
        FontOption res = new FontOption(this.fontName,
                                        this.fontSize,
                                        this.density,
                                        this.color,
                                        this.bgColor,
                                        this.bold,
                                        this.italic,
                                        this.strike,
                                        this.subSup,
                                        this.underline,
                                        shadeOrNull);
        return res;
    }

    public override bool Equals(Object obj) {
        // Only FontOption instances pass the type test; any other type, and null, give false.
        bool res = obj is FontOption && eq((FontOption)obj);
        return res;
    }

    public virtual bool eq(FontOption obj) {
        bool res;
        // Null input gives false, never an exception.
        if (obj == null) {
            res = false;
        }
        else if (this == (Object)obj) {
            // A shortcut for the same reference; the field checks below would reach the same
            // result.
            res = true;
        }
        else {
            // The helpers run in field order and stop at the first mismatch. Each applies the same
            // rule: both null are equal, one null is unequal, and otherwise the type's own
            // comparison decides.
            res =eqFontName(this, obj) &&
                 eqFontSize(this, obj) &&
                 eqDensity(this, obj) &&
                 eqColor(this, obj) &&
                 eqBgColor(this, obj) &&
                 eqBold(this, obj) &&
                 eqItalic(this, obj) &&
                 eqStrike(this, obj) &&
                 eqSubSup(this, obj) &&
                 eqUnderline(this, obj) &&
                 eqShade(this, obj);
        }
        return res;
    }

    static bool eqFontName(FontOption o1, FontOption o2) {
        String fnt = o1.tryGetFontName();
        String fnt1 = o2.tryGetFontName();
        // String.Equals compares ordinally, so names that differ only in case are not equal.
        bool res = (fnt == null)
                      ? fnt1 == null
                      : (fnt1 != null && fnt.Equals(fnt1));
        return res;
    }

    static bool eqFontSize(FontOption o1, FontOption o2) {
        Length sze = o1.tryGetFontSize();
        Length sze1 = o2.tryGetFontSize();
        // Uses Length.eq rather than Equals; the color, strike, subSup, underline and shade
        // helpers call their own types' eq the same way.
        bool res = (sze == null)
                      ? sze1 == null
                      : (sze1 != null && sze.eq(sze1));
        return res;
    }

    static bool eqDensity(FontOption o1, FontOption o2) {
        Length dns = o1.tryGetDensity();
        Length dns1 = o2.tryGetDensity();
        // Density follows the same Length.eq rule as font size.
        bool res = (dns == null)
                      ? dns1 == null
                      : (dns1 != null && dns.eq(dns1));
        return res;
    }

    static bool eqColor(FontOption o1, FontOption o2) {
        Color col = o1.tryGetColor();
        Color col1 = o2.tryGetColor();
        // Foreground and background colors are compared independently, each with Color.eq.
        bool res = (col == null)
                      ? col1 == null
                      : (col1 != null && col.eq(col1));
        return res;
    }

    static bool eqBgColor(FontOption o1, FontOption o2) {
        Color col = o1.tryGetBgColor();
        Color col1 = o2.tryGetBgColor();
        bool res = (col == null)
                      ? col1 == null
                      : (col1 != null && col.eq(col1));
        return res;
    }

    static bool eqBold(FontOption o1, FontOption o2) {
        java.lang.Boolean bld = o1.tryGetBold();
        java.lang.Boolean bld1 = o2.tryGetBold();
        // Compared with Equals rather than eq, so a null on one side and FALSE on the other stay
        // unequal.
        bool res = (bld == null)
                      ? bld1 == null
                      : (bld1 != null && bld.Equals(bld1));
        return res;
    }

    static bool eqItalic(FontOption o1, FontOption o2) {
        java.lang.Boolean itl = o1.tryGetItalic();
        java.lang.Boolean itl1 = o2.tryGetItalic();
        bool res = (itl == null)
                      ? itl1 == null
                      : (itl1 != null && itl.Equals(itl1));
        return res;
    }

    static bool eqStrike(FontOption o1, FontOption o2) {
        Strike str = o1.tryGetStrike();
        Strike str1 = o2.tryGetStrike();
        // Strike values are compared with Strike.eq once both are known to be non-null.
        bool res = (str == null)
                      ? str1 == null
                      : (str1 != null && str.eq(str1));
        return res;
    }

    static bool eqSubSup(FontOption o1, FontOption o2) {
        SubSup sbp = o1.tryGetSubSup();
        SubSup sbp1 = o2.tryGetSubSup();
        bool res = (sbp == null)
                      ? sbp1 == null
                      : (sbp1 != null && sbp.eq(sbp1));
        return res;
    }

    static bool eqUnderline(FontOption o1, FontOption o2) {
        Underline unl = o1.tryGetUnderline();
        Underline unl1 = o2.tryGetUnderline();
        bool res = (unl == null)
                      ? unl1 == null
                      : (unl1 != null && unl.eq(unl1));
        return res;
    }

    static bool eqShade(FontOption o1, FontOption o2) {
        Shade shd = o1.tryGetShade();
        Shade shd1 = o2.tryGetShade();
        // Shade is the last field in the chain, so it is checked only when the other ten already
        // match.
        bool res = (shd == null)
                      ? shd1 == null
                      : (shd1 != null && shd.eq(shd1));
        return res;
    }

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        // Prints all eleven fields in declaration order inside braces, null ones included, in the
        // form {fontName=..., fontSize=..., ..., shade=...}.
        buf.append("{");
        buf.append("fontName=");
        buf.append(this.tryGetFontName());
        buf.append(", ");
        buf.append("fontSize=");
        buf.append(this.tryGetFontSize());
        buf.append(", ");
        buf.append("density=");
        buf.append(this.tryGetDensity());
        buf.append(", ");
        buf.append("color=");
        buf.append(this.tryGetColor());
        buf.append(", ");
        buf.append("bgColor=");
        buf.append(this.tryGetBgColor());
        buf.append(", ");
        buf.append("bold=");
        buf.append(this.tryGetBold());
        buf.append(", ");
        buf.append("italic=");
        buf.append(this.tryGetItalic());
        buf.append(", ");
        buf.append("strike=");
        buf.append(this.tryGetStrike());
        buf.append(", ");
        buf.append("subSup=");
        buf.append(this.tryGetSubSup());
        buf.append(", ");
        buf.append("underline=");
        buf.append(this.tryGetUnderline());
        buf.append(", ");
        buf.append("shade=");
        buf.append(this.tryGetShade());
        buf.append("}");
        String res = buf.ToString();
        return res;
    }

    public override int GetHashCode() {
    
    
        if (hash == 0) {
            // Starts from TYPE_HASH and XORs in one term per field. A present field adds its own
            // hash to a fixed per-field constant, and an absent field contributes that constant
            // alone.
            int code = TYPE_HASH;
            // Names go through StringImpl.hashCode, the same routine these types use for string
            // payloads.
            code ^= fontName!=null ? com.ms.vjsharp.lang.StringImpl.hashCode(fontName)-1133940534 : -1133940534;
            // A present field whose hash is 0 contributes the same term as a null field; that only
            // causes a collision, because eq still tells the two apart.
            code ^= fontSize!=null ? fontSize.GetHashCode()-1133783488 : -1133783488;
            code ^= density!=null ? density.GetHashCode()-850954856 : -850954856;
            code ^= color!=null ? color.GetHashCode()-1610449901 : -1610449901;
            code ^= bgColor!=null ? bgColor.GetHashCode()+1686435534 : 1686435534;
            // Uses the Boolean object's GetHashCode; null falls back to the bare constant,
            // matching eqBold's null rule.
            code ^= bold!=null ? bold.GetHashCode()-606169131 : -606169131;
            code ^= italic!=null ? italic.GetHashCode()+1791722368 : 1791722368;
            code ^= strike!=null ? strike.GetHashCode()+2078517506 : 2078517506;
            code ^= subSup!=null ? subSup.GetHashCode()+2078943550 : 2078943550;
            code ^= underline!=null ? underline.GetHashCode()-263242884 : -263242884;
            code ^= shade!=null ? shade.GetHashCode()-1595893027 : -1595893027;
            // If the XOR of all terms is 0, TYPE_HASH is stored instead, so the 0-means-uncomputed
            // check still works.
            this.hash = (code != 0) ? code : TYPE_HASH;
        }
        // The fields are readonly, so the cached value stays valid for the object's lifetime.
        return this.hash;
    }


}
}
