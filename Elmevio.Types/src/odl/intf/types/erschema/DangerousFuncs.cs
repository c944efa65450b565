/*
 * Holds two flags, sql and where, as a value object. create builds one from both flags, and each
 * setter returns a new DangerousFuncs with one flag changed. eq compares both flags, and
 * GetHashCode maps the four flag combinations to cached ints.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DangerousFuncs : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -58380763;

    private int hash;

    private readonly bool sql;

    private readonly bool where;

    private DangerousFuncs(bool sql, bool where) {
      hash = 0;
      this.sql = sql;
      this.where = where;
    }

    /// <summary>
    /// Every combination of the two flags is accepted; create only forwards them to the private
    /// constructor.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.DangerousFuncs create(bool sql, bool where) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new DangerousFuncs(sql, where);
    }

    public virtual bool getSql() {
      return sql;
    }

    public virtual bool getWhere() {
      return where;
    }

    public virtual elmevio.odl.intf.types.erschema.DangerousFuncs setSql(bool sql) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DangerousFuncs(sql, where);
    }

    public virtual elmevio.odl.intf.types.erschema.DangerousFuncs setWhere(bool where) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DangerousFuncs(sql, where);
    }

    public override bool Equals(object obj) {
      return obj is DangerousFuncs && eq((DangerousFuncs) obj);
    }

    public virtual bool eq(DangerousFuncs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSql(this, obj) && eqWhere(this, obj);
    }

    private static bool eqSql(elmevio.odl.intf.types.erschema.DangerousFuncs o1, elmevio.odl.intf.types.erschema.DangerousFuncs o2) {
      return o1.getSql() == o2.getSql();
    }

    private static bool eqWhere(elmevio.odl.intf.types.erschema.DangerousFuncs o1, elmevio.odl.intf.types.erschema.DangerousFuncs o2) {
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
      // The output reads like {sql=true, where=false}.
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // For each flag the false and true values are bitwise complements (~-1227388543 is
        // 1227388542). So turning one flag over turns h into its complement. With both flags
        // false, h is TYPE_HASH ^ -1227388543 ^ 1592194664, and setting sql gives ~h.
        h ^= !sql ? -1227388543 : 1227388542;
        h ^= !where ? 1592194664 : -1592194665;
        // 0 marks a hash that has not been computed, so a 0 result is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
