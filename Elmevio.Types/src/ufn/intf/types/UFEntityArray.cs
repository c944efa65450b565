/*
 * Immutable list of UFEntityName values backed by an ObjectArray. add and remove wrap the array
 * those calls return in a new instance and leave this one unchanged. Equality and hashing are
 * passed straight to the ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFEntityArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance over ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.UFEntityArray EMPTY = new UFEntityArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFEntityArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFEntityArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UFEntityArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFEntityArray && eq((UFEntityArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected, so stored elements are never null.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityArray add(elmevio.ufn.intf.types.UFEntityName elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFEntityArray(arr.add((object) elem));
    }

    /// <summary>
    /// Removes by position, not by value.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityArray remove(int index) {
      return new UFEntityArray(arr.remove(index));
    }

    public virtual elmevio.ufn.intf.types.UFEntityName get(int ix) {
      return (elmevio.ufn.intf.types.UFEntityName) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Puts ", " only between elements: two elements a and b print as [a, b], and an empty array
      // prints as [].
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
