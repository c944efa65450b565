/*
 * Keeps an immutable ordered list of UFFunName values on top of an ObjectArray. add and remove
 * return new UFFunArray instances wrapping the array the underlying call returns. Equality,
 * hashing and indexing go straight to that array. EMPTY is the shared empty list built from
 * ObjectArray.ZERO.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFFunArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ufn.intf.types.UFFunArray EMPTY = new UFFunArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFFunArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFFunArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UFFunArray obj) {
      // Delegates entirely to ObjectArray.Equals, so order and element comparison follow that
      // class.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFFunArray && eq((UFFunArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null, so every stored item casts back to UFFunName in get.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFFunArray add(elmevio.ufn.intf.types.UFFunName elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFFunArray(arr.add((object) elem));
    }

    public virtual elmevio.ufn.intf.types.UFFunArray remove(int index) {
      return new UFFunArray(arr.remove(index));
    }

    public virtual elmevio.ufn.intf.types.UFFunName get(int ix) {
      // The cast relies on add being the only method here that stores elements, and add accepts
      // only UFFunName.
      return (elmevio.ufn.intf.types.UFFunName) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Writes ", " after every item but the last; an empty list prints [].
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
