/*
 * Immutable ordered list of SimplifiedHTMLColGroup values, wrapped around a runtime ObjectArray.
 * add checks that the element is non-null and returns a new list built from arr.add, leaving this
 * instance's arr field untouched. get casts the stored object back. Equality and hashing are those
 * of the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLColGroups : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list, with the same contents as new SimplifiedHTMLColGroups().
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups EMPTY = new SimplifiedHTMLColGroups();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SimplifiedHTMLColGroups(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SimplifiedHTMLColGroups() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(SimplifiedHTMLColGroups obj) {
      // No null check here: passing null throws a NullReferenceException when obj.arr is read.
      // Equals avoids this through its type test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLColGroups && eq((SimplifiedHTMLColGroups) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLColGroups(arr.add((object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup get(int ix) {
      // Casts the stored element back; index range handling is left to ObjectArray.get.
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroup) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // The separator goes only between elements: two groups give [a, b], and an empty list
        // gives [].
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
