/*
 * Immutable single-field record wrapping a StyleTagDefs list. create and setDefs require a
 * non-null list and return new instances. Equality goes through StyleTagDefs.eq, and the hash is
 * derived from the list's hash, then computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.exportHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StyleTagText : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -58044138;

    /// <summary>
    /// Cached hash code. 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs defs;

    /// <summary>
    /// Private, so the defs field is always set through a path that checks for null.
    /// </summary>
    private StyleTagText(elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs defs) {
      hash = 0;
      this.defs = defs;
    }

    public static elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagText create(elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs defs) {
      schema.runtime.err.SchemaException.ensure(defs != null);
      return new StyleTagText(defs);
    }

    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs getDefs() {
      return defs;
    }

    /// <summary>
    /// Returns a new wrapper around the given list. The receiver is unchanged, and the new
    /// instance's hash cache starts at 0.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagText setDefs(elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs defs) {
      schema.runtime.err.SchemaException.ensure(defs != null);
      return new StyleTagText(defs);
    }

    public override bool Equals(object obj) {
      return obj is StyleTagText && eq((StyleTagText) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise equality is decided entirely
    /// by the wrapped lists.
    /// </summary>
    public virtual bool eq(StyleTagText obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDefs(this, obj);
    }

    /// <summary>
    /// Compares the lists null-aware. With non-null lists it calls StyleTagDefs.eq, which compares
    /// the backing ObjectArrays.
    /// </summary>
    private static bool eqDefs(elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagText o1, elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagText o2) {
      elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs defs1 = o1.getDefs();
      elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs defs2 = o2.getDefs();
      if (defs1 == null) {
        return defs2 == null;
      }
      return defs2 != null && defs1.eq(defs2);
    }

    /// <summary>
    /// Formats as "{defs=[...]}", using the list's bracketed form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("defs=");
      buffer.append((object) getDefs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with the list hash plus a fixed offset. defs is dereferenced directly because
    /// construction forbids null. A zero result is stored as TYPE_HASH, because 0 is the "not
    /// computed" marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= defs.GetHashCode() + -606119330;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
