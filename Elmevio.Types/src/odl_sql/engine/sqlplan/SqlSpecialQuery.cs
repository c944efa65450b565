/*
 * Wraps one SQL string as a value object. create and setSql both require non-null text and return
 * a new instance. Equality compares the text with StringImpl.equals, and the hash is computed from
 * the same text once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SqlSpecialQuery : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 838269021;

    private int hash;

    private readonly string sql;

    private SqlSpecialQuery(string sql) {
      hash = 0;
      this.sql = sql;
    }

    public static elmevio.odl_sql.engine.sqlplan.SqlSpecialQuery create(string sql) {
      schema.runtime.err.SchemaException.ensure(sql != null);
      return new SqlSpecialQuery(sql);
    }

    public virtual string getSql() {
      return sql;
    }

    /// <summary>
    /// Builds a new query from the argument only; the receiver's text is unchanged.
    /// </summary>
    public virtual elmevio.odl_sql.engine.sqlplan.SqlSpecialQuery setSql(string sql) {
      schema.runtime.err.SchemaException.ensure(sql != null);
      return new SqlSpecialQuery(sql);
    }

    public override bool Equals(object obj) {
      return obj is SqlSpecialQuery && eq((SqlSpecialQuery) obj);
    }

    public virtual bool eq(SqlSpecialQuery obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSql(this, obj);
    }

    private static bool eqSql(elmevio.odl_sql.engine.sqlplan.SqlSpecialQuery o1, elmevio.odl_sql.engine.sqlplan.SqlSpecialQuery o2) {
      string sql1 = o1.getSql();
      string sql2 = o2.getSql();
      // Two null texts count as equal. Otherwise both must be non-null and equal by
      // StringImpl.equals.
      if (sql1 == null) {
        return sql2 == null;
      }
      return sql2 != null && com.ms.vjsharp.lang.StringImpl.equals(sql1, (object) sql2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sql=");
      buffer.append(getSql());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // StringImpl.hashCode is applied to the text, the same string hash the dictionaries here
        // use for keys. A zero outcome falls back to TYPE_HASH so that the 0 cache marker stays
        // free.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sql) + 1227388542;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
