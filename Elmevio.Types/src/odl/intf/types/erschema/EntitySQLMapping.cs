/*
 * Holds an immutable description of how an entity maps onto SQL: the table definition, the
 * per-attribute mappings, the primary-key columns, a userDefCols flag and a status. create and the
 * five setters check object arguments with SchemaException.ensure. Each setter builds a new
 * instance and passes the four untouched fields on by reference. eq compares the fields in
 * declaration order and stops at the first difference. GetHashCode mixes all five fields into a
 * value cached in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitySQLMapping : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, and also the fallback stored when the mixed fields XOR to 0.
    /// </summary>
    private const int TYPE_HASH = -85870717;

    /// <summary>
    /// 0 means not computed yet. Caching is valid because every field is readonly.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.SQLTableDef sqlTable;

    private readonly elmevio.odl.intf.types.erschema.AttrsSQLMapping attrs;

    private readonly elmevio.odl.intf.types.erschema.PKColumns pkCols;

    private readonly bool userDefCols;

    private readonly elmevio.odl.intf.types.erschema.SQLEntityStatus status;

    /// <summary>
    /// Private, so the checks in create and the setters are the only way to make an instance.
    /// </summary>
    private EntitySQLMapping(elmevio.odl.intf.types.erschema.SQLTableDef sqlTable, elmevio.odl.intf.types.erschema.AttrsSQLMapping attrs, elmevio.odl.intf.types.erschema.PKColumns pkCols, bool userDefCols, elmevio.odl.intf.types.erschema.SQLEntityStatus status) {
      hash = 0;
      this.sqlTable = sqlTable;
      this.attrs = attrs;
      this.pkCols = pkCols;
      this.userDefCols = userDefCols;
      this.status = status;
    }

    /// <summary>
    /// Each of the four object arguments is checked for null; the bool can hold no null.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.EntitySQLMapping create(elmevio.odl.intf.types.erschema.SQLTableDef sqlTable, elmevio.odl.intf.types.erschema.AttrsSQLMapping attrs, elmevio.odl.intf.types.erschema.PKColumns pkCols, bool userDefCols, elmevio.odl.intf.types.erschema.SQLEntityStatus status) {
      schema.runtime.err.SchemaException.ensure(sqlTable != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(status != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, userDefCols, status);
    }

    public virtual elmevio.odl.intf.types.erschema.SQLTableDef getSqlTable() {
      return sqlTable;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrsSQLMapping getAttrs() {
      return attrs;
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumns getPkCols() {
      return pkCols;
    }

    public virtual bool getUserDefCols() {
      return userDefCols;
    }

    public virtual elmevio.odl.intf.types.erschema.SQLEntityStatus getStatus() {
      return status;
    }

    /// <summary>
    /// This setter and the four after it each replace one field and pass the other four through
    /// unchanged, leaving the original instance as it was.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EntitySQLMapping setSqlTable(elmevio.odl.intf.types.erschema.SQLTableDef sqlTable) {
      schema.runtime.err.SchemaException.ensure(sqlTable != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, userDefCols, status);
    }

    public virtual elmevio.odl.intf.types.erschema.EntitySQLMapping setAttrs(elmevio.odl.intf.types.erschema.AttrsSQLMapping attrs) {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, userDefCols, status);
    }

    public virtual elmevio.odl.intf.types.erschema.EntitySQLMapping setPkCols(elmevio.odl.intf.types.erschema.PKColumns pkCols) {
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, userDefCols, status);
    }

    public virtual elmevio.odl.intf.types.erschema.EntitySQLMapping setUserDefCols(bool userDefCols) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, userDefCols, status);
    }

    public virtual elmevio.odl.intf.types.erschema.EntitySQLMapping setStatus(elmevio.odl.intf.types.erschema.SQLEntityStatus status) {
      schema.runtime.err.SchemaException.ensure(status != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, userDefCols, status);
    }

    public override bool Equals(object obj) {
      return obj is EntitySQLMapping && eq((EntitySQLMapping) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise all five fields must match:
    /// each object field is compared through its own eq method and the flag is compared directly.
    /// </summary>
    public virtual bool eq(EntitySQLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSqlTable(this, obj) && eqAttrs(this, obj) && eqPkCols(this, obj) && eqUserDefCols(this, obj) && eqStatus(this, obj);
    }

    /// <summary>
    /// Two null tables count as equal and a single null as unequal; only when both are present does
    /// SQLTableDef.eq decide. The attrs, pkCols and status helpers follow the same pattern.
    /// </summary>
    private static bool eqSqlTable(elmevio.odl.intf.types.erschema.EntitySQLMapping o1, elmevio.odl.intf.types.erschema.EntitySQLMapping o2) {
      elmevio.odl.intf.types.erschema.SQLTableDef sqlTable1 = o1.getSqlTable();
      elmevio.odl.intf.types.erschema.SQLTableDef sqlTable2 = o2.getSqlTable();
      if (sqlTable1 == null) {
        return sqlTable2 == null;
      }
      return sqlTable2 != null && sqlTable1.eq(sqlTable2);
    }

    private static bool eqAttrs(elmevio.odl.intf.types.erschema.EntitySQLMapping o1, elmevio.odl.intf.types.erschema.EntitySQLMapping o2) {
      elmevio.odl.intf.types.erschema.AttrsSQLMapping attrs1 = o1.getAttrs();
      elmevio.odl.intf.types.erschema.AttrsSQLMapping attrs2 = o2.getAttrs();
      if (attrs1 == null) {
        return attrs2 == null;
      }
      return attrs2 != null && attrs1.eq(attrs2);
    }

    private static bool eqPkCols(elmevio.odl.intf.types.erschema.EntitySQLMapping o1, elmevio.odl.intf.types.erschema.EntitySQLMapping o2) {
      elmevio.odl.intf.types.erschema.PKColumns pkCols1 = o1.getPkCols();
      elmevio.odl.intf.types.erschema.PKColumns pkCols2 = o2.getPkCols();
      if (pkCols1 == null) {
        return pkCols2 == null;
      }
      return pkCols2 != null && pkCols1.eq(pkCols2);
    }

    /// <summary>
    /// The flag is a value type, so a plain comparison is enough and no null handling is needed.
    /// </summary>
    private static bool eqUserDefCols(elmevio.odl.intf.types.erschema.EntitySQLMapping o1, elmevio.odl.intf.types.erschema.EntitySQLMapping o2) {
      return o1.getUserDefCols() == o2.getUserDefCols();
    }

    private static bool eqStatus(elmevio.odl.intf.types.erschema.EntitySQLMapping o1, elmevio.odl.intf.types.erschema.EntitySQLMapping o2) {
      elmevio.odl.intf.types.erschema.SQLEntityStatus status1 = o1.getStatus();
      elmevio.odl.intf.types.erschema.SQLEntityStatus status2 = o2.getStatus();
      if (status1 == null) {
        return status2 == null;
      }
      return status2 != null && status1.eq(status2);
    }

    /// <summary>
    /// Produces text such as {sqlTable=..., attrs=..., pkCols=..., userDefCols=true, status=...},
    /// using each nested object's own ToString for its part.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlTable=");
      buffer.append((object) getSqlTable());
      buffer.append(", ");
      buffer.append("attrs=");
      buffer.append((object) getAttrs());
      buffer.append(", ");
      buffer.append("pkCols=");
      buffer.append((object) getPkCols());
      buffer.append(", ");
      buffer.append("userDefCols=");
      buffer.append(getUserDefCols());
      buffer.append(", ");
      buffer.append("status=");
      buffer.append((object) getStatus());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each object field's hash is offset by its own constant before the XOR, so the same hash in
    /// different fields contributes differently.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= sqlTable.GetHashCode() + 1736520688;
        h ^= attrs.GetHashCode() + -1612140206;
        h ^= pkCols.GetHashCode() + 1982923998;
        // The flag contributes one of two distinct constants rather than a hash, so true and false
        // give different results when all other fields are equal.
        h ^= !userDefCols ? -738395902 : 738395901;
        h ^= status.GetHashCode() + 2078021954;
        // If the five XORs cancel to exactly 0, TYPE_HASH is stored, so the cache is not read as
        // empty on the next call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
