/*
 * Immutable list of StringOrNull values over an ObjectArray. add wraps the array returned by
 * ObjectArray.add in a new StringOrNullArray and leaves this one unchanged. Equality and hashing
 * are delegated to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StringOrNullArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO; lists are built from it by chained add calls.
    /// </summary>
    public static readonly elmevio.odl_xml.types.StringOrNullArray EMPTY = new StringOrNullArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StringOrNullArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public StringOrNullArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equals calls this only after its type test, which excludes null.
    /// </summary>
    public virtual bool eq(StringOrNullArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StringOrNullArray && eq((StringOrNullArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element is rejected; an absent entry is stored as StringOrNull.createNull instead.
    /// </summary>
    public virtual elmevio.odl_xml.types.StringOrNullArray add(elmevio.odl_xml.types.StringOrNull elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StringOrNullArray(arr.add((object) elem));
    }

    public virtual elmevio.odl_xml.types.StringOrNull get(int ix) {
      return (elmevio.odl_xml.types.StringOrNull) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // size() is read on each step; two elements print as [string(a), null].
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
