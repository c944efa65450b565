/*
 * Immutable ordered list of OracleRoutinesRow values backed by an ObjectArray. add returns a new
 * rowset instead of changing this one, and get reads a row by position. Equality and hashing both
 * delegate to the underlying array, so they agree.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleRoutinesRowset : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty rowset built on ObjectArray.ZERO; callers can start from it and chain add
    /// calls.
    /// </summary>
    public static readonly elmevio.odl_sql.metadata.types.OracleRoutinesRowset EMPTY = new OracleRoutinesRowset();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private OracleRoutinesRowset(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public OracleRoutinesRowset() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(OracleRoutinesRowset obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is OracleRoutinesRowset && eq((OracleRoutinesRowset) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects a null row through SchemaException.ensure, then wraps the array returned by arr.add
    /// in a fresh rowset. This instance keeps its own arr reference.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.OracleRoutinesRowset add(elmevio.odl_sql.metadata.types.OracleRoutinesRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new OracleRoutinesRowset(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.metadata.types.OracleRoutinesRow get(int ix) {
      return (elmevio.odl_sql.metadata.types.OracleRoutinesRow) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Writes rows in index order and puts a separator only between them, so two rows give "[r0,
      // r1]" and an empty rowset gives "[]".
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
