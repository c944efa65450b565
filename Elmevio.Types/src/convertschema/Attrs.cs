/*
 * Wraps an ObjectArray of Attr elements as a value object. add returns a new Attrs around whatever
 * arr.add returns and leaves the receiver's readonly field untouched. Equality, hashing and size
 * all delegate to that array, and ToString prints the elements as a bracketed, comma-separated
 * list.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Attrs : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.convertschema.Attrs EMPTY = new Attrs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Attrs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Attrs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(Attrs obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Attrs && eq((Attrs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.convertschema.Attrs add(elmevio.convertschema.Attr elem) {
      // A null element is rejected through SchemaException.ensure before the array is touched.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Attrs(arr.add((object) elem));
    }

    public virtual elmevio.convertschema.Attr get(int ix) {
      return (elmevio.convertschema.Attr) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // The separator goes only between elements, so two elements print as "[a, b]" and an empty
        // list prints as "[]".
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
