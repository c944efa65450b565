/*
 * Immutable list of non-null strings backed by an ObjectArray. add returns a new instance that
 * wraps the extended array and leaves the receiver unchanged, so EMPTY and any earlier list can be
 * shared freely. Equality and hashing both delegate to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DialogParamValues : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared starting point with no elements. Lists are built by chaining add calls from here.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.DialogParamValues EMPTY = new DialogParamValues();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DialogParamValues(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public DialogParamValues() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(DialogParamValues obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is DialogParamValues && eq((DialogParamValues) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl.intf.types.query.DialogParamValues add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DialogParamValues(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Items are separated by ", " with none after the last one. For example, adding "a" then "b"
    /// gives [a, b], and an empty list gives [].
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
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
