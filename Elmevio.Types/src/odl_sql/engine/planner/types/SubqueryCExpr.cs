/*
 * Holds an immutable pair of a nested Core and a CExpr. create and the two set methods require
 * both values to be non-null, and the set methods return new instances instead of changing this
 * one. eq compares nest first and then expr, each with its own eq, and GetHashCode caches a hash
 * built from both.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SubqueryCExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -862808272;

    private int hash;

    private readonly Core nest;

    private readonly CExpr expr;

    /// <summary>
    /// This is private; the null checks happen in create and the set methods.
    /// </summary>
    private SubqueryCExpr(Core nest, CExpr expr) {
      hash = 0;
      this.nest = nest;
      this.expr = expr;
    }

    public static elmevio.odl_sql.engine.planner.types.SubqueryCExpr create(Core nest, CExpr expr) {
      schema.runtime.err.SchemaException.ensure(nest != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new SubqueryCExpr(nest, expr);
    }

    public virtual Core getNest() {
      return nest;
    }

    public virtual CExpr getExpr() {
      return expr;
    }

    public virtual elmevio.odl_sql.engine.planner.types.SubqueryCExpr setNest(Core nest) {
      schema.runtime.err.SchemaException.ensure(nest != null);
      return new SubqueryCExpr(nest, expr);
    }

    public virtual elmevio.odl_sql.engine.planner.types.SubqueryCExpr setExpr(CExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new SubqueryCExpr(nest, expr);
    }

    public override bool Equals(object obj) {
      return obj is SubqueryCExpr && eq((SubqueryCExpr) obj);
    }

    /// <summary>
    /// Identity short-circuits the comparison; otherwise nest and expr must both be eq.
    /// </summary>
    public virtual bool eq(SubqueryCExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNest(this, obj) && eqExpr(this, obj);
    }

    /// <summary>
    /// Null equals only null, and non-null values go through Core.eq. eqExpr does the same with
    /// CExpr.eq.
    /// </summary>
    private static bool eqNest(elmevio.odl_sql.engine.planner.types.SubqueryCExpr o1, elmevio.odl_sql.engine.planner.types.SubqueryCExpr o2) {
      Core nest1 = o1.getNest();
      Core nest2 = o2.getNest();
      if (nest1 == null) {
        return nest2 == null;
      }
      return nest2 != null && nest1.eq(nest2);
    }

    private static bool eqExpr(elmevio.odl_sql.engine.planner.types.SubqueryCExpr o1, elmevio.odl_sql.engine.planner.types.SubqueryCExpr o2) {
      CExpr expr1 = o1.getExpr();
      CExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    /// <summary>
    /// Produces {nest=..., expr=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("nest=");
      buffer.append((object) getNest());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once while hash is zero as TYPE_HASH XOR (nest hash + constant) XOR (expr hash +
    /// constant). A zero result is replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= nest.GetHashCode() + -605821016;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
