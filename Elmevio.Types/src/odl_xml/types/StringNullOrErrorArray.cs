/*
 * Immutable list of StringNullOrError values over an ObjectArray. add returns a new
 * StringNullOrErrorArray wrapping the array that ObjectArray.add returns and leaves this instance
 * unchanged. Equality and hashing go straight to the wrapped ObjectArray, so this class caches no
 * hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StringNullOrErrorArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared starting point over ObjectArray.ZERO; lists are built from it by chained add calls.
    /// </summary>
    public static readonly elmevio.odl_xml.types.StringNullOrErrorArray EMPTY = new StringNullOrErrorArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StringNullOrErrorArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public StringNullOrErrorArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the wrapped arrays with ObjectArray.Equals. Equals reaches here only after its type
    /// test, which already excludes null.
    /// </summary>
    public virtual bool eq(StringNullOrErrorArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StringNullOrErrorArray && eq((StringNullOrErrorArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects a null element before the array is extended.
    /// </summary>
    public virtual elmevio.odl_xml.types.StringNullOrErrorArray add(elmevio.odl_xml.types.StringNullOrError elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StringNullOrErrorArray(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the stored object back; the handling of the index range is left to ObjectArray.get.
    /// </summary>
    public virtual elmevio.odl_xml.types.StringNullOrError get(int ix) {
      return (elmevio.odl_xml.types.StringNullOrError) arr.get(ix);
    }

    /// <summary>
    /// Prints the elements comma-separated, such as [string(a), null].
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
