/*
 * Holds an immutable pairing of a ClipboardDataContextOld with an RSContent, in the same shape as
 * ContentClipboard but as a separate type. create rejects null parts through
 * SchemaException.ensure. The setters return new instances, and equality and hashing cover both
 * parts.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CutParClipboard : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed for this type. It is also stored in place of a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = -2062111433;

    /// <summary>
    /// Zero until GetHashCode first runs. Caching is sound because the fields are readonly.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.ClipboardDataContextOld context;

    private readonly elmevio.reportschema.document.RSContent content;

    /// <summary>
    /// Reached only through create and the setters, which check for nulls first.
    /// </summary>
    private CutParClipboard(elmevio.reportschema.clipboard.ClipboardDataContextOld context, elmevio.reportschema.document.RSContent content) {
      hash = 0;
      this.context = context;
      this.content = content;
    }

    public static elmevio.reportschema.clipboard.CutParClipboard create(elmevio.reportschema.clipboard.ClipboardDataContextOld context, elmevio.reportschema.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(context != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      return new CutParClipboard(context, content);
    }

    public virtual elmevio.reportschema.clipboard.ClipboardDataContextOld getContext() {
      return context;
    }

    public virtual elmevio.reportschema.document.RSContent getContent() {
      return content;
    }

    public virtual elmevio.reportschema.clipboard.CutParClipboard setContext(elmevio.reportschema.clipboard.ClipboardDataContextOld context) {
      schema.runtime.err.SchemaException.ensure(context != null);
      return new CutParClipboard(context, content);
    }

    public virtual elmevio.reportschema.clipboard.CutParClipboard setContent(elmevio.reportschema.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new CutParClipboard(context, content);
    }

    public override bool Equals(object obj) {
      return obj is CutParClipboard && eq((CutParClipboard) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference; otherwise context and content must
    /// both match by eq.
    /// </summary>
    public virtual bool eq(CutParClipboard obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqContext(this, obj) && eqContent(this, obj);
    }

    /// <summary>
    /// Two nulls compare equal and a single null compares unequal. Otherwise
    /// ClipboardDataContextOld.eq decides.
    /// </summary>
    private static bool eqContext(elmevio.reportschema.clipboard.CutParClipboard o1, elmevio.reportschema.clipboard.CutParClipboard o2) {
      elmevio.reportschema.clipboard.ClipboardDataContextOld context1 = o1.getContext();
      elmevio.reportschema.clipboard.ClipboardDataContextOld context2 = o2.getContext();
      if (context1 == null) {
        return context2 == null;
      }
      return context2 != null && context1.eq(context2);
    }

    /// <summary>
    /// Uses the same null rule as eqContext, applied to the RSContent part.
    /// </summary>
    private static bool eqContent(elmevio.reportschema.clipboard.CutParClipboard o1, elmevio.reportschema.clipboard.CutParClipboard o2) {
      elmevio.reportschema.document.RSContent content1 = o1.getContent();
      elmevio.reportschema.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("context=");
      buffer.append((object) getContext());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Combines the seed with each part's hash plus its own fixed offset using XOR. The parts are
    /// dereferenced directly because create forbids nulls. A zero outcome is swapped for TYPE_HASH
    /// so that the zero cache marker is never stored as a real value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= context.GetHashCode() + -1452140961;
        h ^= content.GetHashCode() + -1452141271;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
