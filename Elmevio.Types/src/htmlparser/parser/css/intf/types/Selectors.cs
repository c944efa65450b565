/*
 * Immutable, ordered list of Selector objects backed by an ObjectArray. add checks that the
 * element is non-null, then wraps the array returned by arr.add in a new Selectors without
 * reassigning this instance's field, so the caller must use the return value. eq, Equals and
 * GetHashCode all defer to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Selectors : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.htmlparser.parser.css.intf.types.Selectors EMPTY = new Selectors();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Selectors(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Selectors() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(Selectors obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Selectors && eq((Selectors) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selectors add(elmevio.htmlparser.parser.css.intf.types.Selector elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Selectors(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the element at ix back to Selector; index handling is left to ObjectArray.get.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.intf.types.Selector get(int ix) {
      return (elmevio.htmlparser.parser.css.intf.types.Selector) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Elements are separated by ", " with none after the last, e.g. [anyNodeSelector,
      // elementSelector(p)].
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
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
