/*
 * Holds an immutable, ordered list of FunctionRef values in an ObjectArray. Changes go through
 * add, which wraps the array returned by arr.add in a new FunctionRefs. Lookup is by index with
 * get or by value with find. Equality and hashing delegate to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionRefs : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list. The public constructor builds a separate instance over the same ZERO
    /// array.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.FunctionRefs EMPTY = new FunctionRefs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private FunctionRefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public FunctionRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(FunctionRefs obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is FunctionRefs && eq((FunctionRefs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRefs add(elmevio.odl.intf.types.erschema.FunctionRef elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new FunctionRefs(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef get(int ix) {
      return (elmevio.odl.intf.types.erschema.FunctionRef) arr.get(ix);
    }

    /// <summary>
    /// Passes the search to ObjectArray.find and returns its result unchanged.
    /// </summary>
    public virtual int find(elmevio.odl.intf.types.erschema.FunctionRef elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// For two references this produces [{fn=a}, {fn=b}], with ", " placed only between elements.
    /// An empty list gives [].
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
