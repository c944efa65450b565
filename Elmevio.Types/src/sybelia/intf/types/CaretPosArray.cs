/*
 * Holds an immutable list of CaretPos values kept in an ObjectArray. add returns a new list with
 * the extra element and leaves the original as it is. Equality and hashing are handed to the
 * backing ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CaretPosArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance over ObjectArray.ZERO, with the same content the public constructor
    /// gives.
    /// </summary>
    public static readonly elmevio.sybelia.intf.types.CaretPosArray EMPTY = new CaretPosArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private CaretPosArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public CaretPosArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(CaretPosArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is CaretPosArray && eq((CaretPosArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects a null element before appending, so the cast in get sees CaretPos values added here.
    /// </summary>
    public virtual elmevio.sybelia.intf.types.CaretPosArray add(elmevio.sybelia.intf.types.CaretPos elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new CaretPosArray(arr.add((object) elem));
    }

    public virtual elmevio.sybelia.intf.types.CaretPos get(int ix) {
      return (elmevio.sybelia.intf.types.CaretPos) arr.get(ix);
    }

    /// <summary>
    /// Produces text such as "[a, b, c]" from each element's ToString, with ", " only between
    /// elements.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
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
