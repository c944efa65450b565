using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTextStyle : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and the replacement when the mixed result is zero.
    /// </summary>
    private const int TYPE_HASH = -873047903;

    /// <summary>
    /// Cached hash code, zero until the first GetHashCode call. It stays valid because every other
    /// field is readonly.
    /// </summary>
    private int hash;

    /// <summary>
    /// Every property field may be null. create and the setters pass their arguments through
    /// unchecked, and the tryGet methods return the null unchanged.
    /// </summary>
    private readonly Length density;

    private readonly Shade shade;

    private readonly elmevio.reportschema.document.RSParBorder border;

    private readonly elmevio.reportschema.document.RSLineSpacing spacing;

    private readonly elmevio.reportschema.document.RSTextIndent indent;

    /// <summary>
    /// Held as a plain string. eqFontName compares it by content, and GetHashCode hashes it with
    /// StringImpl.hashCode, so equal names give equal hashes.
    /// </summary>
    private readonly string fontName;

    private readonly Length fontSize;

    private readonly Color bgColor;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin margin;

    private readonly SubSup subSup;

    private readonly Underline underline;

    private readonly elmevio.reportschema.document.RSDirection direction;

    private readonly elmevio.reportschema.document.RSTextAlign align;

    /// <summary>
    /// A java.lang.Boolean rather than bool, so three states exist: null, true and false. eq treats
    /// null and false as different values.
    /// </summary>
    private readonly java.lang.Boolean bold;

    private readonly java.lang.Boolean italic;

    private readonly Color color;

    private readonly Strike strike;

    /// <summary>
    /// Arguments are positional and must follow field order. Several parameters share a type, such
    /// as density and fontSize as Length or bgColor and color as Color, so swapping two of them
    /// still compiles and silently stores the wrong property.
    /// </summary>
    private SimplifiedHTMLTextStyle(Length density, Shade shade, elmevio.reportschema.document.RSParBorder border, elmevio.reportschema.document.RSLineSpacing spacing, elmevio.reportschema.document.RSTextIndent indent, string fontName, Length fontSize, Color bgColor, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin margin, SubSup subSup, Underline underline, elmevio.reportschema.document.RSDirection direction, elmevio.reportschema.document.RSTextAlign align, java.lang.Boolean bold, java.lang.Boolean italic, Color color, Strike strike) {
      hash = 0;
      this.density = density;
      this.shade = shade;
      this.border = border;
      this.spacing = spacing;
      this.indent = indent;
      this.fontName = fontName;
      this.fontSize = fontSize;
      this.bgColor = bgColor;
      this.margin = margin;
      this.subSup = subSup;
      this.underline = underline;
      this.direction = direction;
      this.align = align;
      this.bold = bold;
      this.italic = italic;
      this.color = color;
      this.strike = strike;
    }

    /// <summary>
    /// Every argument is optional and stored unchanged. The parameter order is the constructor's,
    /// so it carries the same risk of swapped same-typed values.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle create(Length densityOrNull, Shade shadeOrNull, elmevio.reportschema.document.RSParBorder borderOrNull, elmevio.reportschema.document.RSLineSpacing spacingOrNull, elmevio.reportschema.document.RSTextIndent indentOrNull, string fontNameOrNull, Length fontSizeOrNull, Color bgColorOrNull, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin marginOrNull, SubSup subSupOrNull, Underline underlineOrNull, elmevio.reportschema.document.RSDirection directionOrNull, elmevio.reportschema.document.RSTextAlign alignOrNull, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, Color colorOrNull, Strike strikeOrNull) {
      return new SimplifiedHTMLTextStyle(densityOrNull, shadeOrNull, borderOrNull, spacingOrNull, indentOrNull, fontNameOrNull, fontSizeOrNull, bgColorOrNull, marginOrNull, subSupOrNull, underlineOrNull, directionOrNull, alignOrNull, boldOrNull, italicOrNull, colorOrNull, strikeOrNull);
    }

    /// <summary>
    /// The tryGet methods return the stored reference directly, null included, so callers must
    /// check for null before using a property.
    /// </summary>
    public virtual Length tryGetDensity() {
      return density;
    }

    public virtual Shade tryGetShade() {
      return shade;
    }

    public virtual elmevio.reportschema.document.RSParBorder tryGetBorder() {
      return border;
    }

    public virtual elmevio.reportschema.document.RSLineSpacing tryGetSpacing() {
      return spacing;
    }

    public virtual elmevio.reportschema.document.RSTextIndent tryGetIndent() {
      return indent;
    }

    public virtual string tryGetFontName() {
      return fontName;
    }

    public virtual Length tryGetFontSize() {
      return fontSize;
    }

    public virtual Color tryGetBgColor() {
      return bgColor;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin tryGetMargin() {
      return margin;
    }

    public virtual SubSup tryGetSubSup() {
      return subSup;
    }

    public virtual Underline tryGetUnderline() {
      return underline;
    }

    public virtual elmevio.reportschema.document.RSDirection tryGetDirection() {
      return direction;
    }

    public virtual elmevio.reportschema.document.RSTextAlign tryGetAlign() {
      return align;
    }

    public virtual java.lang.Boolean tryGetBold() {
      return bold;
    }

    public virtual java.lang.Boolean tryGetItalic() {
      return italic;
    }

    public virtual Color tryGetColor() {
      return color;
    }

    public virtual Strike tryGetStrike() {
      return strike;
    }

    /// <summary>
    /// Returns a copy that differs only in density. Each following setter does the same for its
    /// property by passing all sixteen other fields back to the constructor in order, so adding a
    /// property means updating every setter's constructor call.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setDensity(Length densityOrNull) {
      return new SimplifiedHTMLTextStyle(densityOrNull, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setShade(Shade shadeOrNull) {
      return new SimplifiedHTMLTextStyle(density, shadeOrNull, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setBorder(elmevio.reportschema.document.RSParBorder borderOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, borderOrNull, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setSpacing(elmevio.reportschema.document.RSLineSpacing spacingOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacingOrNull, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setIndent(elmevio.reportschema.document.RSTextIndent indentOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indentOrNull, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    /// <summary>
    /// Stores the name exactly as given, without trimming or case change, and eqFontName later
    /// compares it that way.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setFontName(string fontNameOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontNameOrNull, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setFontSize(Length fontSizeOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSizeOrNull, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    /// <summary>
    /// Sets the background colour only; the text colour is the separate color field, set by
    /// setColor.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setBgColor(Color bgColorOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColorOrNull, margin, subSup, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setMargin(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin marginOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, marginOrNull, subSup, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setSubSup(SubSup subSupOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSupOrNull, underline, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setUnderline(Underline underlineOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underlineOrNull, direction, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setDirection(elmevio.reportschema.document.RSDirection directionOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, directionOrNull, align, bold, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setAlign(elmevio.reportschema.document.RSTextAlign alignOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, alignOrNull, bold, italic, color, strike);
    }

    /// <summary>
    /// Passing null clears bold. Boolean false is kept as a separate value, so setBold(false) and
    /// setBold(null) give styles that are not equal.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setBold(java.lang.Boolean boldOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, boldOrNull, italic, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setItalic(java.lang.Boolean italicOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italicOrNull, color, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setColor(Color colorOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, colorOrNull, strike);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle setStrike(Strike strikeOrNull) {
      return new SimplifiedHTMLTextStyle(density, shade, border, spacing, indent, fontName, fontSize, bgColor, margin, subSup, underline, direction, align, bold, italic, color, strikeOrNull);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTextStyle && eq((SimplifiedHTMLTextStyle) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise all seventeen helpers must
    /// succeed.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTextStyle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain runs in declaration order and stops at the first property that differs. Two
      // styles that differ only in strike are therefore compared through all sixteen earlier
      // properties first.
      return eqDensity(this, obj) && eqShade(this, obj) && eqBorder(this, obj) && eqSpacing(this, obj) && eqIndent(this, obj) && eqFontName(this, obj) && eqFontSize(this, obj) && eqBgColor(this, obj) && eqMargin(this, obj) && eqSubSup(this, obj) && eqUnderline(this, obj) && eqDirection(this, obj) && eqAlign(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqColor(this, obj) && eqStrike(this, obj);
    }

    /// <summary>
    /// Null-aware pattern used by every helper below: both null is equal, exactly one null is
    /// unequal, and two values go to their own eq. Only fontName, bold and italic use a different
    /// final comparison.
    /// </summary>
    private static bool eqDensity(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      Length density1 = o1.tryGetDensity();
      Length density2 = o2.tryGetDensity();
      if (density1 == null) {
        return density2 == null;
      }
      return density2 != null && density1.eq(density2);
    }

    private static bool eqShade(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      Shade shade1 = o1.tryGetShade();
      Shade shade2 = o2.tryGetShade();
      if (shade1 == null) {
        return shade2 == null;
      }
      return shade2 != null && shade1.eq(shade2);
    }

    private static bool eqBorder(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      elmevio.reportschema.document.RSParBorder border1 = o1.tryGetBorder();
      elmevio.reportschema.document.RSParBorder border2 = o2.tryGetBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    private static bool eqSpacing(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      elmevio.reportschema.document.RSLineSpacing spacing1 = o1.tryGetSpacing();
      elmevio.reportschema.document.RSLineSpacing spacing2 = o2.tryGetSpacing();
      if (spacing1 == null) {
        return spacing2 == null;
      }
      return spacing2 != null && spacing1.eq(spacing2);
    }

    private static bool eqIndent(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      elmevio.reportschema.document.RSTextIndent indent1 = o1.tryGetIndent();
      elmevio.reportschema.document.RSTextIndent indent2 = o2.tryGetIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    /// <summary>
    /// Compares names by content with StringImpl.equals, not by reference, so two separately built
    /// strings with the same text match. The comparison is case-sensitive, so "Arial" and "arial"
    /// differ.
    /// </summary>
    private static bool eqFontName(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      string fontName1 = o1.tryGetFontName();
      string fontName2 = o2.tryGetFontName();
      if (fontName1 == null) {
        return fontName2 == null;
      }
      return fontName2 != null && com.ms.vjsharp.lang.StringImpl.equals(fontName1, (object) fontName2);
    }

    private static bool eqFontSize(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      Length fontSize1 = o1.tryGetFontSize();
      Length fontSize2 = o2.tryGetFontSize();
      if (fontSize1 == null) {
        return fontSize2 == null;
      }
      return fontSize2 != null && fontSize1.eq(fontSize2);
    }

    private static bool eqBgColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      Color bgColor1 = o1.tryGetBgColor();
      Color bgColor2 = o2.tryGetBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && bgColor1.eq(bgColor2);
    }

    private static bool eqMargin(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin margin1 = o1.tryGetMargin();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin margin2 = o2.tryGetMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqSubSup(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      SubSup subSup1 = o1.tryGetSubSup();
      SubSup subSup2 = o2.tryGetSubSup();
      if (subSup1 == null) {
        return subSup2 == null;
      }
      return subSup2 != null && subSup1.eq(subSup2);
    }

    private static bool eqUnderline(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      Underline underline1 = o1.tryGetUnderline();
      Underline underline2 = o2.tryGetUnderline();
      if (underline1 == null) {
        return underline2 == null;
      }
      return underline2 != null && underline1.eq(underline2);
    }

    private static bool eqDirection(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      elmevio.reportschema.document.RSDirection direction1 = o1.tryGetDirection();
      elmevio.reportschema.document.RSDirection direction2 = o2.tryGetDirection();
      if (direction1 == null) {
        return direction2 == null;
      }
      return direction2 != null && direction1.eq(direction2);
    }

    private static bool eqAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      elmevio.reportschema.document.RSTextAlign align1 = o1.tryGetAlign();
      elmevio.reportschema.document.RSTextAlign align2 = o2.tryGetAlign();
      if (align1 == null) {
        return align2 == null;
      }
      return align2 != null && align1.eq(align2);
    }

    /// <summary>
    /// After the null checks, compares the wrapped values with Equals, so two Boolean objects both
    /// holding true are equal.
    /// </summary>
    private static bool eqBold(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      java.lang.Boolean bold1 = o1.tryGetBold();
      java.lang.Boolean bold2 = o2.tryGetBold();
      if (bold1 == null) {
        return bold2 == null;
      }
      return bold2 != null && bold1.Equals((object) bold2);
    }

    private static bool eqItalic(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      java.lang.Boolean italic1 = o1.tryGetItalic();
      java.lang.Boolean italic2 = o2.tryGetItalic();
      if (italic1 == null) {
        return italic2 == null;
      }
      return italic2 != null && italic1.Equals((object) italic2);
    }

    /// <summary>
    /// Compares the text colour separately from bgColor. A style with only a background colour and
    /// one with only a text colour of the same value are not equal.
    /// </summary>
    private static bool eqColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      Color color1 = o1.tryGetColor();
      Color color2 = o2.tryGetColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    private static bool eqStrike(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle o2) {
      Strike strike1 = o1.tryGetStrike();
      Strike strike2 = o2.tryGetStrike();
      if (strike1 == null) {
        return strike2 == null;
      }
      return strike2 != null && strike1.eq(strike2);
    }

    /// <summary>
    /// Prints every property in declaration order as {density=..., ..., strike=...}, including
    /// absent ones, which java.lang.StringBuffer shows as null. fontName goes through the string
    /// overload of append; all others are appended as objects.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("density=");
      buffer.append((object) tryGetDensity());
      buffer.append(", ");
      buffer.append("shade=");
      buffer.append((object) tryGetShade());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) tryGetBorder());
      buffer.append(", ");
      buffer.append("spacing=");
      buffer.append((object) tryGetSpacing());
      buffer.append(", ");
      buffer.append("indent=");
      buffer.append((object) tryGetIndent());
      buffer.append(", ");
      buffer.append("fontName=");
      buffer.append(tryGetFontName());
      buffer.append(", ");
      buffer.append("fontSize=");
      buffer.append((object) tryGetFontSize());
      buffer.append(", ");
      buffer.append("bgColor=");
      buffer.append((object) tryGetBgColor());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) tryGetMargin());
      buffer.append(", ");
      buffer.append("subSup=");
      buffer.append((object) tryGetSubSup());
      buffer.append(", ");
      buffer.append("underline=");
      buffer.append((object) tryGetUnderline());
      buffer.append(", ");
      buffer.append("direction=");
      buffer.append((object) tryGetDirection());
      buffer.append(", ");
      buffer.append("align=");
      buffer.append((object) tryGetAlign());
      buffer.append(", ");
      buffer.append("bold=");
      buffer.append((object) tryGetBold());
      buffer.append(", ");
      buffer.append("italic=");
      buffer.append((object) tryGetItalic());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) tryGetColor());
      buffer.append(", ");
      buffer.append("strike=");
      buffer.append((object) tryGetStrike());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once. Starting from TYPE_HASH, each property XORs in its own hash plus a constant
    /// fixed for that property, or the constant alone when the property is null. The distinct
    /// constants keep same-typed properties apart, so bgColor and color holding swapped values
    /// usually hash differently.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= density != null ? density.GetHashCode() + -850954856 : -850954856;
        h ^= shade != null ? shade.GetHashCode() + -1595893027 : -1595893027;
        h ^= border != null ? border.GetHashCode() + 1587199356 : 1587199356;
        h ^= spacing != null ? spacing.GetHashCode() + -120863501 : -120863501;
        h ^= indent != null ? indent.GetHashCode() + 1786264060 : 1786264060;
        // Uses StringImpl.hashCode, a content-based string hash, to match the content comparison
        // in eqFontName.
        h ^= fontName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534 : -1133940534;
        h ^= fontSize != null ? fontSize.GetHashCode() + -1133783488 : -1133783488;
        h ^= bgColor != null ? bgColor.GetHashCode() + 1686435534 : 1686435534;
        h ^= margin != null ? margin.GetHashCode() + 1889193726 : 1889193726;
        h ^= subSup != null ? subSup.GetHashCode() + 2078943550 : 2078943550;
        h ^= underline != null ? underline.GetHashCode() + -263242884 : -263242884;
        h ^= direction != null ? direction.GetHashCode() + -198869969 : -198869969;
        h ^= align != null ? align.GetHashCode() + -1612389451 : -1612389451;
        // A null bold contributes only its constant, while false contributes its hash plus the
        // constant. The two states therefore usually hash differently, in line with eqBold
        // treating them as unequal.
        h ^= bold != null ? bold.GetHashCode() + -606169131 : -606169131;
        h ^= italic != null ? italic.GetHashCode() + 1791722368 : 1791722368;
        h ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
        h ^= strike != null ? strike.GetHashCode() + 2078517506 : 2078517506;
        // Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH. Otherwise such a
        // style would recompute its hash on each call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
