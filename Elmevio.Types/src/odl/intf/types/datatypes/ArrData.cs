/*
 * Immutable list of TreeData elements wrapped around an ObjectArray. add and put return a new
 * ArrData around the array produced by ObjectArray.add or put, so the receiver keeps its own
 * array. Equality and hashing are delegated straight to that array without caching.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ArrData : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO; the public parameterless constructor builds another
    /// wrapper around the same ZERO array.
    /// </summary>
    public static readonly elmevio.odl.intf.types.datatypes.ArrData EMPTY = new ArrData();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ArrData(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ArrData() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ArrData obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ArrData && eq((ArrData) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.datatypes.ArrData add(elmevio.odl.intf.types.datatypes.TreeData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ArrData(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.datatypes.ArrData put(int i, elmevio.odl.intf.types.datatypes.TreeData elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ArrData(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeData get(int ix) {
      // The stored object is cast back to TreeData; add and put accept only TreeData, so stored
      // elements have that type.
      return (elmevio.odl.intf.types.datatypes.TreeData) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Elements print in index order between brackets, comma-separated: two elements a and b give
      // "[a, b]".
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
