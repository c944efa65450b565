/*
 * Immutable list of non-null strings backed by an ObjectArray. add wraps the result of arr.add in
 * a new StringArray instead of changing this one, and equality, hashing and size all defer to the
 * backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StringArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance, built on ObjectArray.ZERO like the public constructor.
    /// </summary>
    public static readonly elmevio.odl.intf.types.datatypes.StringArray EMPTY = new StringArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(StringArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StringArray && eq((StringArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.datatypes.StringArray add(string elem) {
      // Null elements are rejected here, so the string cast in get only meets strings added
      // through this method.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StringArray(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes only between elements: elements "a" and "b" give "[a, b]", and no
      // elements give "[]".
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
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
