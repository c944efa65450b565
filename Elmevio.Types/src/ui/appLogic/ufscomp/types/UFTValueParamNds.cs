/*
 * Holds an immutable, ordered list of UFTValueParamNd values over an ObjectArray. add checks for
 * null and returns a new wrapper around the array from arr.add, leaving the receiver as it was;
 * EMPTY wraps ObjectArray.ZERO. Equality, hashing and size all come straight from the underlying
 * ObjectArray, so two lists are equal exactly when their arrays are.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTValueParamNds : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ui.appLogic.ufscomp.types.UFTValueParamNds EMPTY = new UFTValueParamNds();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFTValueParamNds(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFTValueParamNds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UFTValueParamNds obj) {
      // obj must not be null, because obj.arr is read without a check; Equals guards this with its
      // type test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFTValueParamNds && eq((UFTValueParamNds) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTValueParamNds add(elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFTValueParamNds(arr.add((object) elem));
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd get(int ix) {
      return (elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Elements print in index order, each through UFTValueParamNd.ToString, e.g. [{name=a,
      // selValue=…}, {name=b, selValue=…}].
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
