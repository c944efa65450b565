/*
 * Immutable ordered list of UserDefRel values backed by an ObjectArray, built up from EMPTY by
 * add. add returns a new UserDefRels around the array that ObjectArray.add gives back. Equality
 * and hashing go straight to the array, so two lists compare equal exactly when their arrays do.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserDefRels : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.UserDefRels EMPTY = new UserDefRels();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UserDefRels(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UserDefRels() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UserDefRels obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UserDefRels && eq((UserDefRels) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.erschema.UserDefRels add(elmevio.odl.intf.types.erschema.UserDefRel elem) {
      // A null relation is checked here before it is appended.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UserDefRels(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.UserDefRel get(int ix) {
      // Casts the stored element back; which indexes are accepted is up to ObjectArray.get.
      return (elmevio.odl.intf.types.erschema.UserDefRel) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Output looks like [x, y], the comma is skipped after the final element, and an empty list
      // prints [].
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
