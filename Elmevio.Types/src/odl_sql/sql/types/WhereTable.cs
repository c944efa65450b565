/*
 * Pairs a table name with a SqlExpr condition as an immutable value. create rejects a null name or
 * condition, and setTableName and setCondition return a new instance with one field replaced. Two
 * instances are equal when their names match through StringImpl.equals and their conditions
 * through SqlExpr.eq. The hash XORs the name's StringImpl hash and the condition's hash onto
 * TYPE_HASH, each with its own offset, and is cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WhereTable : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2084987719;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string tableName;

    private readonly SqlExpr condition;

    /// <summary>
    /// Performs no checks. It is reached only through create and the setters, which have already
    /// rejected null.
    /// </summary>
    private WhereTable(string tableName, SqlExpr condition) {
      hash = 0;
      this.tableName = tableName;
      this.condition = condition;
    }

    public static elmevio.odl_sql.sql.types.WhereTable create(string tableName, SqlExpr condition) {
      schema.runtime.err.SchemaException.ensure(tableName != null);
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new WhereTable(tableName, condition);
    }

    public virtual string getTableName() {
      return tableName;
    }

    public virtual SqlExpr getCondition() {
      return condition;
    }

    public virtual elmevio.odl_sql.sql.types.WhereTable setTableName(string tableName) {
      schema.runtime.err.SchemaException.ensure(tableName != null);
      return new WhereTable(tableName, condition);
    }

    public virtual elmevio.odl_sql.sql.types.WhereTable setCondition(SqlExpr condition) {
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new WhereTable(tableName, condition);
    }

    public override bool Equals(object obj) {
      return obj is WhereTable && eq((WhereTable) obj);
    }

    public virtual bool eq(WhereTable obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The name is checked before the condition, and && skips the condition compare when the
      // names differ.
      return eqTableName(this, obj) && eqCondition(this, obj);
    }

    private static bool eqTableName(elmevio.odl_sql.sql.types.WhereTable o1, elmevio.odl_sql.sql.types.WhereTable o2) {
      string tableName1 = o1.getTableName();
      string tableName2 = o2.getTableName();
      if (tableName1 == null) {
        return tableName2 == null;
      }
      return tableName2 != null && com.ms.vjsharp.lang.StringImpl.equals(tableName1, (object) tableName2);
    }

    private static bool eqCondition(elmevio.odl_sql.sql.types.WhereTable o1, elmevio.odl_sql.sql.types.WhereTable o2) {
      SqlExpr condition1 = o1.getCondition();
      SqlExpr condition2 = o2.getCondition();
      if (condition1 == null) {
        return condition2 == null;
      }
      return condition2 != null && condition1.eq(condition2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tableName=");
      // Prints as {tableName=orders, condition=...}, with the condition's own ToString.
      buffer.append(getTableName());
      buffer.append(", ");
      buffer.append("condition=");
      buffer.append((object) getCondition());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Both fields are used without null checks, relying on the factory and setters never
        // storing null.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableName) + -1224996823;
        h ^= condition.GetHashCode() + -97590837;
        // A zero result becomes TYPE_HASH so the cached value is never 0.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
