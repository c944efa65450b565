using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLText : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and the fallback when the mixed value is zero.
    /// </summary>
    private const int TYPE_HASH = -767087888;

    /// <summary>
    /// Cached hash code, where zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems;

    private SimplifiedHTMLText(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems) {
      hash = 0;
      this.style = style;
      this.textElems = textElems;
    }

    /// <summary>
    /// Both parts are required: each ensure check fails for a null argument before any instance is
    /// built.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText create(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems) {
      schema.runtime.err.SchemaException.ensure(style != null);
      schema.runtime.err.SchemaException.ensure(textElems != null);
      return new SimplifiedHTMLText(style, textElems);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle getStyle() {
      return style;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems getTextElems() {
      return textElems;
    }

    /// <summary>
    /// Returns a new text with the style replaced and the same element sequence. The null check
    /// keeps the non-null invariant that GetHashCode relies on.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText setStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style) {
      schema.runtime.err.SchemaException.ensure(style != null);
      return new SimplifiedHTMLText(style, textElems);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText setTextElems(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems) {
      schema.runtime.err.SchemaException.ensure(textElems != null);
      return new SimplifiedHTMLText(style, textElems);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLText && eq((SimplifiedHTMLText) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise style and elements must
    /// both be equal, checked in that order.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLText obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqStyle(this, obj) && eqTextElems(this, obj);
    }

    /// <summary>
    /// Keeps the null-aware pattern shared with the other types. Both getters return non-null
    /// values for every instance built here, so the comparison always reaches
    /// SimplifiedHTMLTextStyle.eq.
    /// </summary>
    private static bool eqStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style1 = o1.getStyle();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style2 = o2.getStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    private static bool eqTextElems(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLText o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems1 = o1.getTextElems();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems textElems2 = o2.getTextElems();
      if (textElems1 == null) {
        return textElems2 == null;
      }
      return textElems2 != null && textElems1.eq(textElems2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("style=");
      buffer.append((object) getStyle());
      buffer.append(", ");
      buffer.append("textElems=");
      buffer.append((object) getTextElems());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Calls GetHashCode on both fields without a null check, relying on the non-null invariant
    /// that create and the setters enforce. Each part's hash is offset by its own constant before
    /// being XORed into TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= style.GetHashCode() + -1595512223;
        h ^= textElems.GetHashCode() + -298100153;
        // Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH. This keeps the
        // cache from being recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
