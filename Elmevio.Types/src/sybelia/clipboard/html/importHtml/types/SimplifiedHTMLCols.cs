/*
 * Immutable ordered list of SimplifiedHTMLCol values over a runtime ObjectArray, used as the
 * column list of SimplifiedHTMLColGroup. add rejects null and returns a new list from arr.add
 * without changing this instance's field. get casts the stored object back to SimplifiedHTMLCol.
 * eq, Equals and GetHashCode all defer to the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLCols : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list, with the same contents as the parameterless constructor produces.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols EMPTY = new SimplifiedHTMLCols();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SimplifiedHTMLCols(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SimplifiedHTMLCols() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(SimplifiedHTMLCols obj) {
      // Reads obj.arr directly, so a null argument throws; Equals filters null out with its type
      // test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLCols && eq((SimplifiedHTMLCols) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCols add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLCols(arr.add((object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol get(int ix) {
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLCol) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // Puts a comma only between items: one column gives [c], and none gives [].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
