/*
 * Immutable value pairing a SelectStmt with an integer position and a table alias string.
 * Instances are built only through create, which requires a non-null select and alias, and each
 * set* method returns a fresh instance with one field replaced instead of changing this one.
 * Equality compares all three fields. The hash code is computed on first use and then cached in
 * the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectStmtWithPos : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for GetHashCode; each field's hash plus its own constant offset is XORed into
    /// it.
    /// </summary>
    private const int TYPE_HASH = -1032697846;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly SelectStmt select;

    private readonly int pos;

    private readonly string tableAlias;

    /// <summary>
    /// Private, so every instance passes the null checks in create or in the setters.
    /// </summary>
    private SelectStmtWithPos(SelectStmt select, int pos, string tableAlias) {
      hash = 0;
      this.select = select;
      this.pos = pos;
      this.tableAlias = tableAlias;
    }

    public static elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos create(SelectStmt select, int pos, string tableAlias) {
      schema.runtime.err.SchemaException.ensure(select != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(tableAlias != null);
      return new SelectStmtWithPos(select, pos, tableAlias);
    }

    public virtual SelectStmt getSelect() {
      return select;
    }

    public virtual int getPos() {
      return pos;
    }

    public virtual string getTableAlias() {
      return tableAlias;
    }

    /// <summary>
    /// Returns a copy with only select replaced and pos and tableAlias carried over; the fields are
    /// readonly, so this instance stays as it was.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos setSelect(SelectStmt select) {
      schema.runtime.err.SchemaException.ensure(select != null);
      return new SelectStmtWithPos(select, pos, tableAlias);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos setPos(int pos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SelectStmtWithPos(select, pos, tableAlias);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos setTableAlias(string tableAlias) {
      schema.runtime.err.SchemaException.ensure(tableAlias != null);
      return new SelectStmtWithPos(select, pos, tableAlias);
    }

    public override bool Equals(object obj) {
      return obj is SelectStmtWithPos && eq((SelectStmtWithPos) obj);
    }

    /// <summary>
    /// Reference-equal objects return true at once. Otherwise select is compared with
    /// SelectStmt.eq, pos numerically and tableAlias by string content, and all three must match.
    /// </summary>
    public virtual bool eq(SelectStmtWithPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSelect(this, obj) && eqPos(this, obj) && eqTableAlias(this, obj);
    }

    private static bool eqSelect(elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos o1, elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos o2) {
      SelectStmt select1 = o1.getSelect();
      SelectStmt select2 = o2.getSelect();
      // create and setSelect never store null, so in practice both selects reach the eq call.
      if (select1 == null) {
        return select2 == null;
      }
      return select2 != null && select1.eq(select2);
    }

    private static bool eqPos(elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos o1, elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos o2) {
      return o1.getPos() == o2.getPos();
    }

    private static bool eqTableAlias(elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos o1, elmevio.odl_sql.engine.impl.virtualdriver.types.SelectStmtWithPos o2) {
      string tableAlias1 = o1.getTableAlias();
      string tableAlias2 = o2.getTableAlias();
      if (tableAlias1 == null) {
        return tableAlias2 == null;
      }
      return tableAlias2 != null && com.ms.vjsharp.lang.StringImpl.equals(tableAlias1, (object) tableAlias2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("select=");
      buffer.append((object) getSelect());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append(", ");
      buffer.append("tableAlias=");
      buffer.append(getTableAlias());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// If the XOR of the seed and the three offset field hashes came out as 0, TYPE_HASH would be
    /// stored instead, so the next call still finds a non-zero cache and does not recompute.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // select is never null here, because every path that builds an instance checks it.
        h ^= select.GetHashCode() + 2064481868;
        h ^= pos + 1227385604;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableAlias) + 668122226;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
