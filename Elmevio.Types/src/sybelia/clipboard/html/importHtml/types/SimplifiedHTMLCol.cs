/*
 * Immutable description of one HTML column: a required style and an integer span. create and
 * setStyle both check that style is non-null, and every factory and setter returns a new instance,
 * so an existing column never changes. eq compares style through SimplifiedHTMLColStyle.eq and
 * span by value. GetHashCode mixes the same two fields, so equal columns hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLCol : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1825876131;

    /// <summary>
    /// Cached hash; stays 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style;

    private readonly int span;

    private SimplifiedHTMLCol(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style, int span) {
      hash = 0;
      this.style = style;
      this.span = span;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol create(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style, int span) {
      schema.runtime.err.SchemaException.ensure(style != null);
      // Any int span is accepted here, including zero and negative values.
      schema.runtime.err.SchemaException.ensure(true);
      return new SimplifiedHTMLCol(style, span);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle getStyle() {
      return style;
    }

    public virtual int getSpan() {
      return span;
    }

    /// <summary>
    /// Returns a copy with the new style and the current span; this instance is left as it was.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol setStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style) {
      schema.runtime.err.SchemaException.ensure(style != null);
      return new SimplifiedHTMLCol(style, span);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol setSpan(int span) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SimplifiedHTMLCol(style, span);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLCol && eq((SimplifiedHTMLCol) obj);
    }

    public virtual bool eq(SimplifiedHTMLCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqStyle(this, obj) && eqSpan(this, obj);
    }

    /// <summary>
    /// Two null styles count as equal and one null against one non-null as unequal; otherwise the
    /// style's own eq decides.
    /// </summary>
    private static bool eqStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style1 = o1.getStyle();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style2 = o2.getStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    private static bool eqSpan(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol o2) {
      return o1.getSpan() == o2.getSpan();
    }

    /// <summary>
    /// Produces text like {style=..., span=3}, with the style written through its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("style=");
      buffer.append((object) getStyle());
      buffer.append(", ");
      buffer.append("span=");
      buffer.append(getSpan());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // style is read without a null check, since create and setStyle guarantee it is non-null.
        // Each field's hash gets a fixed offset before the XOR, and the int addition wraps on
        // overflow instead of throwing.
        h ^= style.GetHashCode() + -1595512223;
        h ^= span + -605662054;
        // If the XOR yields 0, TYPE_HASH is stored instead, so 0 keeps meaning "not yet computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
