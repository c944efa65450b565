/*
 * A list of OracleParametersRow values in an ObjectArray. add rejects null and returns a new
 * rowset around the resulting array, and get casts the stored object back by index. Equality and
 * hashing are those of the array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleParametersRowset : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty rowset over ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl_sql.metadata.types.OracleParametersRowset EMPTY = new OracleParametersRowset();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private OracleParametersRowset(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public OracleParametersRowset() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares only the backing arrays, so whether two rowsets match is decided entirely by
    /// ObjectArray.Equals.
    /// </summary>
    public virtual bool eq(OracleParametersRowset obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is OracleParametersRowset && eq((OracleParametersRowset) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.metadata.types.OracleParametersRowset add(OracleParametersRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new OracleParametersRowset(arr.add((object) elem));
    }

    public virtual OracleParametersRow get(int ix) {
      return (OracleParametersRow) arr.get(ix);
    }

    /// <summary>
    /// Brackets the rows in index order and puts a comma after every row except the last; for three
    /// rows that gives two separators.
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
