/*
 * Wraps an ObjectArray as an immutable list of OddlParameter items. add rejects null and returns a
 * new OddlParameterArray around the array returned by arr.add, and get casts the stored element
 * back. Equality and hashing are delegated to the backing ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.parameters {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OddlParameterArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.parameters.OddlParameterArray EMPTY = new OddlParameterArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private OddlParameterArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public OddlParameterArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(OddlParameterArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is OddlParameterArray && eq((OddlParameterArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected, so every stored item is an OddlParameter.
    /// </summary>
    public virtual elmevio.odl.intf.types.parameters.OddlParameterArray add(elmevio.odl.intf.types.parameters.OddlParameter elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new OddlParameterArray(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.parameters.OddlParameter get(int ix) {
      return (elmevio.odl.intf.types.parameters.OddlParameter) arr.get(ix);
    }

    /// <summary>
    /// Lists each parameter's own text inside square brackets, separated by commas.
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
