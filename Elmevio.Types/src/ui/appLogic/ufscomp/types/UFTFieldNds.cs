/*
 * Wraps an ObjectArray as an immutable, ordered list of UFTFieldNd values. add and concat return
 * new lists and leave the receiver as it was. Equality, hash and size are delegated to the
 * underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTFieldNds : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.ui.appLogic.ufscomp.types.UFTFieldNds EMPTY = new UFTFieldNds();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFTFieldNds(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFTFieldNds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UFTFieldNds obj) {
      // Content equality comes from ObjectArray.Equals on the wrapped arrays; no per-element eq is
      // called here.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFTFieldNds && eq((UFTFieldNds) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFieldNds add(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      // Null elements are rejected; the new list wraps whatever arr.add returns.
      return new UFTFieldNds(arr.add((object) elem));
    }

    /// <summary>
    /// Appends obj's elements one at a time in index order, so [a] concat [b, c] yields [a, b, c];
    /// an empty obj returns this same instance.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFieldNds concat(elmevio.ui.appLogic.ufscomp.types.UFTFieldNds obj) {
      elmevio.ui.appLogic.ufscomp.types.UFTFieldNds result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFieldNd get(int ix) {
      return (elmevio.ui.appLogic.ufscomp.types.UFTFieldNd) arr.get(ix);
    }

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

    /// <summary>
    /// Nothing is cached here; each call asks the wrapped array, which matches eq delegating to the
    /// same array.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
