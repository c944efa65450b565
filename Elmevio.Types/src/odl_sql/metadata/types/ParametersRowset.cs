/*
 * Immutable ordered list of ParametersRow values over an ObjectArray. add yields a new rowset with
 * the row appended, and get casts the stored element back. Equals and GetHashCode both defer to
 * the array, so equal rowsets hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParametersRowset : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty starting point for chains of add calls.
    /// </summary>
    public static readonly elmevio.odl_sql.metadata.types.ParametersRowset EMPTY = new ParametersRowset();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ParametersRowset(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ParametersRowset() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ParametersRowset obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ParametersRowset && eq((ParametersRowset) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null row is refused before the array is touched, and this rowset's arr reference stays the
    /// same afterwards.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.ParametersRowset add(elmevio.odl_sql.metadata.types.ParametersRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ParametersRowset(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.metadata.types.ParametersRow get(int ix) {
      return (elmevio.odl_sql.metadata.types.ParametersRow) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Example: one row gives "[row]" and three give "[r0, r1, r2]"; the separator check skips
      // the last element.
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
