/*
 * Immutable ordered list of typed values, wrapping an ObjectArray. add returns a new instance
 * around the array produced by arr.add rather than changing this one. Equality and hashing defer
 * entirely to the array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ProcAgrs : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance backed by ObjectArray.ZERO, the same content the public constructor
    /// uses.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.ProcAgrs EMPTY = new ProcAgrs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ProcAgrs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ProcAgrs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ProcAgrs obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ProcAgrs && eq((ProcAgrs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.query.ProcAgrs add(elmevio.odl.intf.types.datatypes.TypedValue elem) {
      // Null elements are rejected before the value is appended.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ProcAgrs(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.datatypes.TypedValue get(int ix) {
      return (elmevio.odl.intf.types.datatypes.TypedValue) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Prints elements in order and comma-separated, so two elements give "[a, b]" and an empty
      // list gives "[]".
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
