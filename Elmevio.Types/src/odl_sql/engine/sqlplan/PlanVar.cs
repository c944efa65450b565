/*
 * Holds an immutable binding of a string key to an integer column, where only the key must be
 * non-null. setKey and setSqlCol return new instances. eq compares the key as a string and the
 * column with ==, and the hash is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PlanVar : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1170743070;

    private int hash;

    /// <summary>
    /// Never null; hashed through StringImpl.hashCode.
    /// </summary>
    private readonly string key;

    private readonly int sqlCol;

    private PlanVar(string key, int sqlCol) {
      hash = 0;
      this.key = key;
      this.sqlCol = sqlCol;
    }

    /// <summary>
    /// Fails only on a null key; any int column is accepted.
    /// </summary>
    public static elmevio.odl_sql.engine.sqlplan.PlanVar create(string key, int sqlCol) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new PlanVar(key, sqlCol);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual int getSqlCol() {
      return sqlCol;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanVar setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new PlanVar(key, sqlCol);
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanVar setSqlCol(int sqlCol) {
      schema.runtime.err.SchemaException.ensure(true);
      return new PlanVar(key, sqlCol);
    }

    public override bool Equals(object obj) {
      return obj is PlanVar && eq((PlanVar) obj);
    }

    public virtual bool eq(PlanVar obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Identity short-circuits the comparison; otherwise the key and the column must both match.
      return eqKey(this, obj) && eqSqlCol(this, obj);
    }

    /// <summary>
    /// Both null counts as equal; otherwise both keys must be non-null and equal as strings.
    /// </summary>
    private static bool eqKey(elmevio.odl_sql.engine.sqlplan.PlanVar o1, elmevio.odl_sql.engine.sqlplan.PlanVar o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqSqlCol(elmevio.odl_sql.engine.sqlplan.PlanVar o1, elmevio.odl_sql.engine.sqlplan.PlanVar o2) {
      return o1.getSqlCol() == o2.getSqlCol();
    }

    /// <summary>
    /// Produces {key=..., sqlCol=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("sqlCol=");
      buffer.append(getSqlCol());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// On first use, combines the key's string hash and the raw column value, each with its own
    /// offset, into TYPE_HASH. The column offset 2075531810 is the same constant PlanSortVar uses
    /// for its column.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= sqlCol + 2075531810;
        // A zero result is stored as TYPE_HASH so the cache stays marked as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
