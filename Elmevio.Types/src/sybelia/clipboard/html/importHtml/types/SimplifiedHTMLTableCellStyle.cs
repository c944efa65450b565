/*
 * Holds the style of one table cell as an immutable record of eight optional attributes: width,
 * horizontal and vertical alignment, background color, direction, border, and column and row span.
 * Any of them may be null, both in create and in the setters, and each setter copies the other
 * seven fields into a new instance. eq checks the fields one after another, using each type's eq
 * for the object fields and Integer.Equals for the two spans. GetHashCode folds all eight fields
 * into a cached value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTableCellStyle : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value of the hash mix, and the value kept when the mix yields zero.
    /// </summary>
    private const int TYPE_HASH = 800738116;

    /// <summary>
    /// Cached hash, where 0 means not computed; an instance returned by a setter starts again at 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Optional cell width; a null width compares equal only to another null width.
    /// </summary>
    private readonly Length width;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly elmevio.reportschema.document.RSVAlign vAlign;

    private readonly Color bgColor;

    private readonly elmevio.reportschema.document.RSDirection direction;

    /// <summary>
    /// Optional border, compared with SimplifiedTableBorderCSS.eq when both sides have one.
    /// </summary>
    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS border;

    /// <summary>
    /// Boxed as java.lang.Integer so that a missing span can be null, which is different from every
    /// number.
    /// </summary>
    private readonly java.lang.Integer colspan;

    /// <summary>
    /// Row span, held the same way as colspan.
    /// </summary>
    private readonly java.lang.Integer rowspan;

    /// <summary>
    /// Private, so every instance comes from create or a setter; none of them checks for null.
    /// </summary>
    private SimplifiedHTMLTableCellStyle(Length width, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.document.RSVAlign vAlign, Color bgColor, elmevio.reportschema.document.RSDirection direction, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS border, java.lang.Integer colspan, java.lang.Integer rowspan) {
      hash = 0;
      this.width = width;
      this.hAlign = hAlign;
      this.vAlign = vAlign;
      this.bgColor = bgColor;
      this.direction = direction;
      this.border = border;
      this.colspan = colspan;
      this.rowspan = rowspan;
    }

    /// <summary>
    /// Takes all eight fields in constructor order. Any argument may be null, so a call with every
    /// argument null gives a valid style with nothing set.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle create(Length widthOrNull, elmevio.reportschema.document.RSHAlign hAlignOrNull, elmevio.reportschema.document.RSVAlign vAlignOrNull, Color bgColorOrNull, elmevio.reportschema.document.RSDirection directionOrNull, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borderOrNull, java.lang.Integer colspanOrNull, java.lang.Integer rowspanOrNull) {
      return new SimplifiedHTMLTableCellStyle(widthOrNull, hAlignOrNull, vAlignOrNull, bgColorOrNull, directionOrNull, borderOrNull, colspanOrNull, rowspanOrNull);
    }

    public virtual Length tryGetWidth() {
      return width;
    }

    public virtual elmevio.reportschema.document.RSHAlign tryGetHAlign() {
      return hAlign;
    }

    public virtual elmevio.reportschema.document.RSVAlign tryGetVAlign() {
      return vAlign;
    }

    public virtual Color tryGetBgColor() {
      return bgColor;
    }

    public virtual elmevio.reportschema.document.RSDirection tryGetDirection() {
      return direction;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS tryGetBorder() {
      return border;
    }

    public virtual java.lang.Integer tryGetColspan() {
      return colspan;
    }

    public virtual java.lang.Integer tryGetRowspan() {
      return rowspan;
    }

    /// <summary>
    /// Each setter passes the other seven current fields unchanged and replaces one. The receiver
    /// is left as it was, so s.setRowspan(null) gives a copy of s whose rowspan alone is null.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setWidth(Length widthOrNull) {
      return new SimplifiedHTMLTableCellStyle(widthOrNull, hAlign, vAlign, bgColor, direction, border, colspan, rowspan);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setHAlign(elmevio.reportschema.document.RSHAlign hAlignOrNull) {
      return new SimplifiedHTMLTableCellStyle(width, hAlignOrNull, vAlign, bgColor, direction, border, colspan, rowspan);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setVAlign(elmevio.reportschema.document.RSVAlign vAlignOrNull) {
      return new SimplifiedHTMLTableCellStyle(width, hAlign, vAlignOrNull, bgColor, direction, border, colspan, rowspan);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setBgColor(Color bgColorOrNull) {
      return new SimplifiedHTMLTableCellStyle(width, hAlign, vAlign, bgColorOrNull, direction, border, colspan, rowspan);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setDirection(elmevio.reportschema.document.RSDirection directionOrNull) {
      return new SimplifiedHTMLTableCellStyle(width, hAlign, vAlign, bgColor, directionOrNull, border, colspan, rowspan);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setBorder(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borderOrNull) {
      return new SimplifiedHTMLTableCellStyle(width, hAlign, vAlign, bgColor, direction, borderOrNull, colspan, rowspan);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setColspan(java.lang.Integer colspanOrNull) {
      return new SimplifiedHTMLTableCellStyle(width, hAlign, vAlign, bgColor, direction, border, colspanOrNull, rowspan);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setRowspan(java.lang.Integer rowspanOrNull) {
      return new SimplifiedHTMLTableCellStyle(width, hAlign, vAlign, bgColor, direction, border, colspan, rowspanOrNull);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTableCellStyle && eq((SimplifiedHTMLTableCellStyle) obj);
    }

    /// <summary>
    /// Identity ends the test at once. Otherwise the fields are tested in declaration order joined
    /// by &amp;&amp;, so a width mismatch stops the test before hAlign is looked at.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTableCellStyle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHAlign(this, obj) && eqVAlign(this, obj) && eqBgColor(this, obj) && eqDirection(this, obj) && eqBorder(this, obj) && eqColspan(this, obj) && eqRowspan(this, obj);
    }

    /// <summary>
    /// Nulls on both sides count as equal, and a null on one side counts as unequal. Length.eq is
    /// reached only when both widths are present, so it never receives null here.
    /// </summary>
    private static bool eqWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      Length width1 = o1.tryGetWidth();
      Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    /// <summary>
    /// hAlign, vAlign, bgColor, direction and border follow the same null rule and then delegate to
    /// their own type's eq.
    /// </summary>
    private static bool eqHAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.tryGetHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.tryGetHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqVAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      elmevio.reportschema.document.RSVAlign vAlign1 = o1.tryGetVAlign();
      elmevio.reportschema.document.RSVAlign vAlign2 = o2.tryGetVAlign();
      if (vAlign1 == null) {
        return vAlign2 == null;
      }
      return vAlign2 != null && vAlign1.eq(vAlign2);
    }

    private static bool eqBgColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      Color bgColor1 = o1.tryGetBgColor();
      Color bgColor2 = o2.tryGetBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && bgColor1.eq(bgColor2);
    }

    private static bool eqDirection(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      elmevio.reportschema.document.RSDirection direction1 = o1.tryGetDirection();
      elmevio.reportschema.document.RSDirection direction2 = o2.tryGetDirection();
      if (direction1 == null) {
        return direction2 == null;
      }
      return direction2 != null && direction1.eq(direction2);
    }

    private static bool eqBorder(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS border1 = o1.tryGetBorder();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS border2 = o2.tryGetBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    /// <summary>
    /// Spans are compared with Integer.Equals, which compares the numbers rather than the boxes, so
    /// two separately boxed 3s are equal.
    /// </summary>
    private static bool eqColspan(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      java.lang.Integer colspan1 = o1.tryGetColspan();
      java.lang.Integer colspan2 = o2.tryGetColspan();
      if (colspan1 == null) {
        return colspan2 == null;
      }
      return colspan2 != null && colspan1.Equals((object) colspan2);
    }

    private static bool eqRowspan(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle o2) {
      java.lang.Integer rowspan1 = o1.tryGetRowspan();
      java.lang.Integer rowspan2 = o2.tryGetRowspan();
      if (rowspan1 == null) {
        return rowspan2 == null;
      }
      return rowspan2 != null && rowspan1.Equals((object) rowspan2);
    }

    /// <summary>
    /// Writes all eight fields as name=value pairs inside braces, in declaration order; an absent
    /// field shows as null.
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
      buffer.append("vAlign=");
      buffer.append((object) tryGetVAlign());
      buffer.append(", ");
      buffer.append("bgColor=");
      buffer.append((object) tryGetBgColor());
      buffer.append(", ");
      buffer.append("direction=");
      buffer.append((object) tryGetDirection());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) tryGetBorder());
      buffer.append(", ");
      buffer.append("colspan=");
      buffer.append((object) tryGetColspan());
      buffer.append(", ");
      buffer.append("rowspan=");
      buffer.append((object) tryGetRowspan());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call. For each field in turn, h is XORed with the field's hash plus
    /// that field's constant, or with the constant alone when the field is null. So an all-null
    /// style hashes to TYPE_HASH XORed with the eight constants. A zero result is replaced by
    /// TYPE_HASH so the cache stays marked as filled.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The field constants all differ, so the same hash in two fields still feeds different
        // values into h.
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        h ^= hAlign != null ? hAlign.GetHashCode() + 1716318413 : 1716318413;
        h ^= vAlign != null ? vAlign.GetHashCode() + 2117126527 : 2117126527;
        h ^= bgColor != null ? bgColor.GetHashCode() + 1686435534 : 1686435534;
        h ^= direction != null ? direction.GetHashCode() + -198869969 : -198869969;
        h ^= border != null ? border.GetHashCode() + 1587199356 : 1587199356;
        h ^= colspan != null ? colspan.GetHashCode() + -1454007942 : -1454007942;
        h ^= rowspan != null ? rowspan.GetHashCode() + -1016195884 : -1016195884;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
