/*
 * A list of KeyColumnsRow values held in an ObjectArray. It grows only through add, which rejects
 * null and wraps the resulting array in a new rowset. get casts the stored object back to
 * KeyColumnsRow, and equality and hashing come from the array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class KeyColumnsRowset : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Empty rowset over ObjectArray.ZERO, shared by every caller that starts from EMPTY.
    /// </summary>
    public static readonly elmevio.odl_sql.metadata.types.KeyColumnsRowset EMPTY = new KeyColumnsRowset();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private KeyColumnsRowset(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public KeyColumnsRowset() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares only the backing arrays, so the result is decided entirely by ObjectArray.Equals.
    /// </summary>
    public virtual bool eq(KeyColumnsRowset obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is KeyColumnsRowset && eq((KeyColumnsRowset) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.metadata.types.KeyColumnsRowset add(elmevio.odl_sql.metadata.types.KeyColumnsRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new KeyColumnsRowset(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.metadata.types.KeyColumnsRow get(int ix) {
      return (elmevio.odl_sql.metadata.types.KeyColumnsRow) arr.get(ix);
    }

    /// <summary>
    /// Writes the rows in index order inside brackets, with a comma only between neighbours, so an
    /// empty rowset prints [].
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
