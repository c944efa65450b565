/*
 * Holds an immutable sort entry made of an integer column, an ascending flag and a SortKind. Only
 * kind is checked for null, in create and setKind; sqlCol accepts any int and ascending any bool.
 * Set methods return new instances. eq compares the two value fields with == and the kind through
 * SortKind.eq, and the hash is computed on first use and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PlanSortVar : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1370394912;

    private int hash;

    /// <summary>
    /// Accepts any int value; no range check is made here.
    /// </summary>
    private readonly int sqlCol;

    private readonly bool ascending;

    private readonly elmevio.odl.intf.types.query.SortKind kind;

    private PlanSortVar(int sqlCol, bool ascending, elmevio.odl.intf.types.query.SortKind kind) {
      hash = 0;
      this.sqlCol = sqlCol;
      this.ascending = ascending;
      this.kind = kind;
    }

    /// <summary>
    /// Only kind can fail the checks, so a call such as create(-1, true, k) with a non-null k
    /// succeeds.
    /// </summary>
    public static elmevio.odl_sql.engine.sqlplan.PlanSortVar create(int sqlCol, bool ascending, elmevio.odl.intf.types.query.SortKind kind) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new PlanSortVar(sqlCol, ascending, kind);
    }

    public virtual int getSqlCol() {
      return sqlCol;
    }

    public virtual bool getAscending() {
      return ascending;
    }

    public virtual elmevio.odl.intf.types.query.SortKind getKind() {
      return kind;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanSortVar setSqlCol(int sqlCol) {
      schema.runtime.err.SchemaException.ensure(true);
      return new PlanSortVar(sqlCol, ascending, kind);
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanSortVar setAscending(bool ascending) {
      schema.runtime.err.SchemaException.ensure(true);
      return new PlanSortVar(sqlCol, ascending, kind);
    }

    public virtual elmevio.odl_sql.engine.sqlplan.PlanSortVar setKind(elmevio.odl.intf.types.query.SortKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new PlanSortVar(sqlCol, ascending, kind);
    }

    public override bool Equals(object obj) {
      return obj is PlanSortVar && eq((PlanSortVar) obj);
    }

    /// <summary>
    /// Identity is checked first; then column, direction and kind are compared in that order,
    /// stopping at the first difference.
    /// </summary>
    public virtual bool eq(PlanSortVar obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSqlCol(this, obj) && eqAscending(this, obj) && eqKind(this, obj);
    }

    private static bool eqSqlCol(elmevio.odl_sql.engine.sqlplan.PlanSortVar o1, elmevio.odl_sql.engine.sqlplan.PlanSortVar o2) {
      return o1.getSqlCol() == o2.getSqlCol();
    }

    private static bool eqAscending(elmevio.odl_sql.engine.sqlplan.PlanSortVar o1, elmevio.odl_sql.engine.sqlplan.PlanSortVar o2) {
      return o1.getAscending() == o2.getAscending();
    }

    /// <summary>
    /// Null matches only null; otherwise SortKind.eq decides.
    /// </summary>
    private static bool eqKind(elmevio.odl_sql.engine.sqlplan.PlanSortVar o1, elmevio.odl_sql.engine.sqlplan.PlanSortVar o2) {
      elmevio.odl.intf.types.query.SortKind kind1 = o1.getKind();
      elmevio.odl.intf.types.query.SortKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    /// <summary>
    /// Produces, for example, {sqlCol=3, ascending=true, kind=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("sqlCol=");
      buffer.append(getSqlCol());
      buffer.append(", ");
      buffer.append("ascending=");
      buffer.append(getAscending());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Uses sqlCol directly plus an offset rather than a hashed form. The flag maps to one of two
    /// fixed constants, so ascending and descending entries for the same column and kind hash
    /// differently.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= sqlCol + 2075531810;
        h ^= !ascending ? -758789001 : 758789000;
        h ^= kind.GetHashCode() + -605906716;
        // A zero result caches TYPE_HASH so that the value is not recomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
