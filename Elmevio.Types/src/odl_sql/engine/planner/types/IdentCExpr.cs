/*
 * Pairs an integer core with a required table-name string, tbl. create and the setters return new
 * instances; only tbl is null-checked, because core is a value type. eq compares core numerically
 * and tbl by content. GetHashCode XORs both fields, each offset by its own constant, into
 * TYPE_HASH and caches the result in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class IdentCExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and the fallback stored when the mix is zero.
    /// </summary>
    private const int TYPE_HASH = 338969864;

    /// <summary>
    /// 0 means the hash has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// An int accepts any value, including 0 and negatives; there is no range check.
    /// </summary>
    private readonly int core;

    private readonly string tbl;

    private IdentCExpr(int core, string tbl) {
      hash = 0;
      this.core = core;
      this.tbl = tbl;
    }

    public static elmevio.odl_sql.engine.planner.types.IdentCExpr create(int core, string tbl) {
      schema.runtime.err.SchemaException.ensure(true);
      // tbl must be non-null, which lets GetHashCode hash it without a guard.
      schema.runtime.err.SchemaException.ensure(tbl != null);
      return new IdentCExpr(core, tbl);
    }

    public virtual int getCore() {
      return core;
    }

    public virtual string getTbl() {
      return tbl;
    }

    /// <summary>
    /// Replaces core and keeps tbl.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.IdentCExpr setCore(int core) {
      schema.runtime.err.SchemaException.ensure(true);
      return new IdentCExpr(core, tbl);
    }

    public virtual elmevio.odl_sql.engine.planner.types.IdentCExpr setTbl(string tbl) {
      schema.runtime.err.SchemaException.ensure(tbl != null);
      return new IdentCExpr(core, tbl);
    }

    public override bool Equals(object obj) {
      return obj is IdentCExpr && eq((IdentCExpr) obj);
    }

    public virtual bool eq(IdentCExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCore(this, obj) && eqTbl(this, obj);
    }

    private static bool eqCore(elmevio.odl_sql.engine.planner.types.IdentCExpr o1, elmevio.odl_sql.engine.planner.types.IdentCExpr o2) {
      // Plain numeric comparison, since core cannot be null.
      return o1.getCore() == o2.getCore();
    }

    private static bool eqTbl(elmevio.odl_sql.engine.planner.types.IdentCExpr o1, elmevio.odl_sql.engine.planner.types.IdentCExpr o2) {
      string tbl1 = o1.getTbl();
      string tbl2 = o2.getTbl();
      if (tbl1 == null) {
        return tbl2 == null;
      }
      // Compares by content, so table names built separately still match.
      return tbl2 != null && com.ms.vjsharp.lang.StringImpl.equals(tbl1, (object) tbl2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("core=");
      // append(int) writes the number in decimal, so core 3 with tbl T prints as {core=3, tbl=T}.
      buffer.append(getCore());
      buffer.append(", ");
      buffer.append("tbl=");
      buffer.append(getTbl());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed once; afterwards the cached value is returned.
      if (hash == 0) {
        int h = TYPE_HASH;
        // core enters the mix by value, so two idents that differ only in core get a different
        // term here.
        h ^= core + -606139153;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tbl) + 1227389038;
        // A mixed 0 becomes TYPE_HASH, so the cache test above does not treat it as unset.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
