/*
 * Immutable description of an HTML column group: a required style, an integer span and a required
 * list of member columns held as SimplifiedHTMLCols. Instances come only from create, which
 * rejects a null style or a null cols. Each set method checks its own argument and returns a new
 * group that copies the other two fields. eq compares style, then span, then cols, and stops at
 * the first mismatch. GetHashCode XORs offset hashes of the same three fields, so equal groups
 * hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLColGroup : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -937180894;

    /// <summary>
    /// Cached hash; stays 0 until the first GetHashCode call.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style;

    private readonly int span;

    /// <summary>
    /// Member columns; never null, because create and setCols check it. An empty list such as
    /// SimplifiedHTMLCols.EMPTY passes.
    /// </summary>
    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols cols;

    private SimplifiedHTMLColGroup(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style, int span, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols cols) {
      hash = 0;
      this.style = style;
      this.span = span;
      this.cols = cols;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup create(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style, int span, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols cols) {
      schema.runtime.err.SchemaException.ensure(style != null);
      // Span is unconstrained: any int passes, including 0.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new SimplifiedHTMLColGroup(style, span, cols);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle getStyle() {
      return style;
    }

    public virtual int getSpan() {
      return span;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols getCols() {
      return cols;
    }

    /// <summary>
    /// Returns a copy with the new style; span and cols carry over unchanged.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup setStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style) {
      schema.runtime.err.SchemaException.ensure(style != null);
      return new SimplifiedHTMLColGroup(style, span, cols);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup setSpan(int span) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SimplifiedHTMLColGroup(style, span, cols);
    }

    /// <summary>
    /// Returns a copy with the new column list; the style and span of this group are kept.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup setCols(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new SimplifiedHTMLColGroup(style, span, cols);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLColGroup && eq((SimplifiedHTMLColGroup) obj);
    }

    public virtual bool eq(SimplifiedHTMLColGroup obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits, so the column lists are compared only after style and span already match.
      return eqStyle(this, obj) && eqSpan(this, obj) && eqCols(this, obj);
    }

    private static bool eqStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style1 = o1.getStyle();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColStyle style2 = o2.getStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    private static bool eqSpan(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup o2) {
      return o1.getSpan() == o2.getSpan();
    }

    /// <summary>
    /// Null handling mirrors eqStyle. When both lists are present, SimplifiedHTMLCols.eq compares
    /// their underlying arrays.
    /// </summary>
    private static bool eqCols(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols cols1 = o1.getCols();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols cols2 = o2.getCols();
      if (cols1 == null) {
        return cols2 == null;
      }
      return cols2 != null && cols1.eq(cols2);
    }

    /// <summary>
    /// Output looks like {style=..., span=2, cols=[...]}, with cols written by
    /// SimplifiedHTMLCols.ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("style=");
      buffer.append((object) getStyle());
      buffer.append(", ");
      buffer.append("span=");
      buffer.append(getSpan());
      buffer.append(", ");
      buffer.append("cols=");
      buffer.append((object) getCols());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // style and cols are used without null checks, which create and the setters ensure. Each
        // term adds its own fixed offset before the XOR, so the same hash value in different
        // fields changes h differently.
        h ^= style.GetHashCode() + -1595512223;
        h ^= span + -605662054;
        h ^= cols.GetHashCode() + -606139325;
        // A computed 0 is swapped for TYPE_HASH so the cache check above stays meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
