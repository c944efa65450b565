/*
 * Immutable list of UFUserDefEnt values built on an ObjectArray. add, put and remove never
 * reassign the readonly arr field; each wraps the ObjectArray returned by the underlying call in a
 * new instance. Equality and hash are delegated to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserDefEntArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance over ObjectArray.ZERO, the same contents the public constructor gives.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.UFUserDefEntArray EMPTY = new UFUserDefEntArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFUserDefEntArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFUserDefEntArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equals reaches this only with a non-null argument, since its is test fails on null.
    /// </summary>
    public virtual bool eq(UFUserDefEntArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefEntArray && eq((UFUserDefEntArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// The element is checked with ensure(elem != null) before the underlying add runs; put applies
    /// the same check.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFUserDefEntArray add(elmevio.ufn.intf.types.UFUserDefEnt elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFUserDefEntArray(arr.add((object) elem));
    }

    public virtual elmevio.ufn.intf.types.UFUserDefEntArray put(int i, elmevio.ufn.intf.types.UFUserDefEnt elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFUserDefEntArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.ufn.intf.types.UFUserDefEntArray remove(int index) {
      return new UFUserDefEntArray(arr.remove(index));
    }

    /// <summary>
    /// Casts back to UFUserDefEnt, and index range handling is whatever ObjectArray.get does.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFUserDefEnt get(int ix) {
      return (elmevio.ufn.intf.types.UFUserDefEnt) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes between elements only, so three elements print as [a, b, c] and an
      // empty list as [].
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
