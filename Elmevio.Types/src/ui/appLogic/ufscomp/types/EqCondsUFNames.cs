/*
 * Immutable, index-addressed list of EqCondsUFName elements backed by an ObjectArray. add returns
 * a new list wrapping the array that ObjectArray.add returns, and get casts the stored element
 * back. Equality and hashing are left entirely to ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EqCondsUFNames : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list. The public constructor also builds an empty list over ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames EMPTY = new EqCondsUFNames();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private EqCondsUFNames(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public EqCondsUFNames() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// obj must be non-null, because obj.arr is read directly. Equals only passes in an
    /// EqCondsUFNames.
    /// </summary>
    public virtual bool eq(EqCondsUFNames obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is EqCondsUFNames && eq((EqCondsUFNames) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element fails the ensure before the array is touched.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.EqCondsUFNames add(EqCondsUFName elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EqCondsUFNames(arr.add((object) elem));
    }

    public virtual EqCondsUFName get(int ix) {
      return (EqCondsUFName) arr.get(ix);
    }

    /// <summary>
    /// Builds "[e1, e2]" by index, or "[]" when the list is empty.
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
