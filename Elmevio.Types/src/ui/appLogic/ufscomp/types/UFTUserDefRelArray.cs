/*
 * Wraps an ObjectArray as an immutable list of UFTUserDefRel values. add passes the array returned
 * by arr.add to a new instance and returns it, leaving this one as it was, and EMPTY wraps
 * ObjectArray.ZERO as the starting point. Equality and hashing are handed to the underlying
 * ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTUserDefRelArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ui.appLogic.ufscomp.types.UFTUserDefRelArray EMPTY = new UFTUserDefRelArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFTUserDefRelArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFTUserDefRelArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UFTUserDefRelArray obj) {
      // obj must be non-null because obj.arr is read directly; Equals only calls this after its
      // type test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFTUserDefRelArray && eq((UFTUserDefRelArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserDefRelArray add(UFTUserDefRel elem) {
      // Null elements are rejected before the array is extended.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFTUserDefRelArray(arr.add((object) elem));
    }

    public virtual UFTUserDefRel get(int ix) {
      return (UFTUserDefRel) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Prints elements in index order separated by commas, e.g. [r1, r2].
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
