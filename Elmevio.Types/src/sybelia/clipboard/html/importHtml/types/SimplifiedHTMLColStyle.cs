/*
 * Immutable set of optional column style settings: width, horizontal alignment, vertical alignment
 * and background color, any of which may be null. create stores all four as given, and the tryGet
 * methods return them, possibly null. Each set method returns a new style with one field replaced
 * and the other three copied. eq compares field by field and treats two nulls as equal.
 * GetHashCode gives each field its own offset constant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLColStyle : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -926029740;

    /// <summary>
    /// Cached hash; 0 means not computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Null when no width was given; the three fields below work the same way.
    /// </summary>
    private readonly Length width;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly elmevio.reportschema.document.RSVAlign vAlign;

    private readonly Color bgColor;

    private SimplifiedHTMLColStyle(Length width, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.document.RSVAlign vAlign, Color bgColor) {
      hash = 0;
      this.width = width;
      this.hAlign = hAlign;
      this.vAlign = vAlign;
      this.bgColor = bgColor;
    }

    /// <summary>
    /// No checks: every argument may be null, and create(null, null, null, null) yields a style
    /// with nothing set.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle create(Length widthOrNull, elmevio.reportschema.document.RSHAlign hAlignOrNull, elmevio.reportschema.document.RSVAlign vAlignOrNull, Color bgColorOrNull) {
      return new SimplifiedHTMLColStyle(widthOrNull, hAlignOrNull, vAlignOrNull, bgColorOrNull);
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

    /// <summary>
    /// Copies hAlign, vAlign and bgColor unchanged; passing null clears the width.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle setWidth(Length widthOrNull) {
      return new SimplifiedHTMLColStyle(widthOrNull, hAlign, vAlign, bgColor);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle setHAlign(elmevio.reportschema.document.RSHAlign hAlignOrNull) {
      return new SimplifiedHTMLColStyle(width, hAlignOrNull, vAlign, bgColor);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle setVAlign(elmevio.reportschema.document.RSVAlign vAlignOrNull) {
      return new SimplifiedHTMLColStyle(width, hAlign, vAlignOrNull, bgColor);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle setBgColor(Color bgColorOrNull) {
      return new SimplifiedHTMLColStyle(width, hAlign, vAlign, bgColorOrNull);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLColStyle && eq((SimplifiedHTMLColStyle) obj);
    }

    public virtual bool eq(SimplifiedHTMLColStyle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in the order width, hAlign, vAlign, bgColor, and the first mismatch
      // ends the test.
      return eqWidth(this, obj) && eqHAlign(this, obj) && eqVAlign(this, obj) && eqBgColor(this, obj);
    }

    /// <summary>
    /// Both null counts as equal and exactly one null as unequal; otherwise Length.eq decides. The
    /// other three helpers follow the same pattern with their own type's eq.
    /// </summary>
    private static bool eqWidth(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o2) {
      Length width1 = o1.tryGetWidth();
      Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.tryGetHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.tryGetHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqVAlign(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o2) {
      elmevio.reportschema.document.RSVAlign vAlign1 = o1.tryGetVAlign();
      elmevio.reportschema.document.RSVAlign vAlign2 = o2.tryGetVAlign();
      if (vAlign1 == null) {
        return vAlign2 == null;
      }
      return vAlign2 != null && vAlign1.eq(vAlign2);
    }

    private static bool eqBgColor(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle o2) {
      Color bgColor1 = o1.tryGetBgColor();
      Color bgColor2 = o2.tryGetBgColor();
      if (bgColor1 == null) {
        return bgColor2 == null;
      }
      return bgColor2 != null && bgColor1.eq(bgColor2);
    }

    /// <summary>
    /// Writes all four fields as {width=..., hAlign=..., vAlign=..., bgColor=...}, including any
    /// that are null.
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
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null width contributes only the constant -1592165770; a present width contributes its
        // hash plus that constant, so the two cases give the same term only when the width's own
        // hash is 0.
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        h ^= hAlign != null ? hAlign.GetHashCode() + 1716318413 : 1716318413;
        h ^= vAlign != null ? vAlign.GetHashCode() + 2117126527 : 2117126527;
        h ^= bgColor != null ? bgColor.GetHashCode() + 1686435534 : 1686435534;
        // If the XOR lands on 0, TYPE_HASH is stored, so the cache test above does not rerun the
        // computation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
