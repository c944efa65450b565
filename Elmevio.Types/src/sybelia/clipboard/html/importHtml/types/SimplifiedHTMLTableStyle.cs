using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTableStyle : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Start value for the hash, and also its replacement when the mixed value comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -367302138;

    /// <summary>
    /// Cached hash code, where zero means not yet computed. Each new instance starts at zero and
    /// computes its own, including every setter result.
    /// </summary>
    private int hash;

    private readonly Length width;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly Color bgColor;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border;

    private readonly Length indent;

    private SimplifiedHTMLTableStyle(Length width, elmevio.reportschema.document.RSHAlign hAlign, Color bgColor, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border, Length indent) {
      hash = 0;
      this.width = width;
      this.hAlign = hAlign;
      this.bgColor = bgColor;
      this.border = border;
      this.indent = indent;
    }

    /// <summary>
    /// Takes every value as optional. Nothing is checked, and a null argument is stored as is and
    /// later returned by the matching tryGet method.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle create(Length widthOrNull, elmevio.reportschema.document.RSHAlign hAlignOrNull, Color bgColorOrNull, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle borderOrNull, Length indentOrNull) {
      return new SimplifiedHTMLTableStyle(widthOrNull, hAlignOrNull, bgColorOrNull, borderOrNull, indentOrNull);
    }

    public virtual Length tryGetWidth() {
      return width;
    }

    public virtual elmevio.reportschema.document.RSHAlign tryGetHAlign() {
      return hAlign;
    }

    public virtual Color tryGetBgColor() {
      return bgColor;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle tryGetBorder() {
      return border;
    }

    public virtual Length tryGetIndent() {
      return indent;
    }

    /// <summary>
    /// Returns a copy in which only the width is replaced. The four setters below follow the same
    /// pattern for their own field, and none of them validates its argument.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setWidth(Length widthOrNull) {
      return new SimplifiedHTMLTableStyle(widthOrNull, hAlign, bgColor, border, indent);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setHAlign(elmevio.reportschema.document.RSHAlign hAlignOrNull) {
      return new SimplifiedHTMLTableStyle(width, hAlignOrNull, bgColor, border, indent);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setBgColor(Color bgColorOrNull) {
      return new SimplifiedHTMLTableStyle(width, hAlign, bgColorOrNull, border, indent);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setBorder(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle borderOrNull) {
      return new SimplifiedHTMLTableStyle(width, hAlign, bgColor, borderOrNull, indent);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setIndent(Length indentOrNull) {
      return new SimplifiedHTMLTableStyle(width, hAlign, bgColor, border, indentOrNull);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTableStyle && eq((SimplifiedHTMLTableStyle) obj);
    }

    /// <summary>
    /// Returns false for null and true at once for the same reference. Otherwise all five field
    /// checks must succeed, and the &amp;&amp; chain stops at the first field that differs.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTableStyle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHAlign(this, obj) && eqBgColor(this, obj) && eqBorder(this, obj) && eqIndent(this, obj);
    }

    /// <summary>
    /// Null-aware comparison used for each field: two nulls count as equal, exactly one null as
    /// unequal, and two values are compared with their own eq. The four helpers below apply the
    /// same rule to their fields.
    /// </summary>
    private static bool eqWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o2) {
      Length width1 = o1.tryGetWidth();
      Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.tryGetHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.tryGetHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqBgColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o2) {
      Color bgColor1 = o1.tryGetBgColor();
      Color bgColor2 = o2.tryGetBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && bgColor1.eq(bgColor2);
    }

    private static bool eqBorder(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border1 = o1.tryGetBorder();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle border2 = o2.tryGetBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    private static bool eqIndent(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle o2) {
      Length indent1 = o1.tryGetIndent();
      Length indent2 = o2.tryGetIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    /// <summary>
    /// Prints all five fields in a fixed order as {width=..., hAlign=..., bgColor=..., border=...,
    /// indent=...}. An absent field shows as null, which is what java.lang.StringBuffer writes for
    /// a null object.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) tryGetWidth());
      buffer.append(", ");
      buffer.append("hAlign=");
      buffer.append((object) tryGetHAlign());
      buffer.append(", ");
      buffer.append("bgColor=");
      buffer.append((object) tryGetBgColor());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) tryGetBorder());
      buffer.append(", ");
      buffer.append("indent=");
      buffer.append((object) tryGetIndent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes the hash once. Starting from TYPE_HASH, each field XORs in its own hash plus a
    /// constant fixed for that field, and a null field XORs in the constant alone, so a missing
    /// value still changes the result. The distinct constants keep the two Length fields apart, so
    /// a width and an indent holding swapped values usually hash differently.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        h ^= hAlign != null ? hAlign.GetHashCode() + 1716318413 : 1716318413;
        h ^= bgColor != null ? bgColor.GetHashCode() + 1686435534 : 1686435534;
        h ^= border != null ? border.GetHashCode() + 1587199356 : 1587199356;
        h ^= indent != null ? indent.GetHashCode() + 1786264060 : 1786264060;
        // Zero is the not-yet-computed marker, so a mixed value of zero is stored as TYPE_HASH.
        // Without this, such a style would recompute its hash on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
