/*
 * Immutable pair of two flags, sql and where, with value equality and a cached hash. create and
 * the set methods accept any combination of flags, and each set method returns a new instance with
 * one flag replaced. eq compares sql and then where. GetHashCode maps each flag to one of two
 * fixed constants and XORs them into the seed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SpecialFunctionsAccess : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1984152326;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly bool sql;

    private readonly bool where;

    private SpecialFunctionsAccess(bool sql, bool where) {
      hash = 0;
      this.sql = sql;
      this.where = where;
    }

    public static elmevio.ui.appLogic.ctrls.exprcreator.types.SpecialFunctionsAccess create(bool sql, bool where) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new SpecialFunctionsAccess(sql, where);
    }

    public virtual bool getSql() {
      return sql;
    }

    public virtual bool getWhere() {
      return where;
    }

    /// <summary>
    /// Returns a copy with sql replaced; where carries over.
    /// </summary>
    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.SpecialFunctionsAccess setSql(bool sql) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SpecialFunctionsAccess(sql, where);
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.SpecialFunctionsAccess setWhere(bool where) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SpecialFunctionsAccess(sql, where);
    }

    public override bool Equals(object obj) {
      return obj is SpecialFunctionsAccess && eq((SpecialFunctionsAccess) obj);
    }

    public virtual bool eq(SpecialFunctionsAccess obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSql(this, obj) && eqWhere(this, obj);
    }

    /// <summary>
    /// Plain bool comparison; the flags cannot be null.
    /// </summary>
    private static bool eqSql(elmevio.ui.appLogic.ctrls.exprcreator.types.SpecialFunctionsAccess o1, elmevio.ui.appLogic.ctrls.exprcreator.types.SpecialFunctionsAccess o2) {
      return o1.getSql() == o2.getSql();
    }

    private static bool eqWhere(elmevio.ui.appLogic.ctrls.exprcreator.types.SpecialFunctionsAccess o1, elmevio.ui.appLogic.ctrls.exprcreator.types.SpecialFunctionsAccess o2) {
      return o1.getWhere() == o2.getWhere();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sql=");
      buffer.append(getSql());
      buffer.append(", ");
      buffer.append("where=");
      buffer.append(getWhere());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each flag picks one of two distinct constants, so flipping a flag XORs a different value
        // into h and changes the hash, unless the zero fallback below applies.
        h ^= !sql ? -1227388543 : 1227388542;
        h ^= !where ? 1592194664 : -1592194665;
        // A zero result becomes TYPE_HASH, so the cache marker is never stored.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
