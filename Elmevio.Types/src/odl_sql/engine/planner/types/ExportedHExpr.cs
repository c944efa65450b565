/*
 * Binds a HierarchyCExpr to two strings, valref and colAlias, and all three are required. create
 * checks every argument, while each setter checks only its own argument and copies the other two
 * into a new instance. eq compares the strings by content and expr through HierarchyCExpr.eq, in
 * the order valref, expr, colAlias, and stops at the first mismatch. GetHashCode XORs each field's
 * hash plus its own constant into TYPE_HASH and caches the result. ExportedHExprs keeps these
 * values in an ordered list.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExportedHExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1701834038;

    /// <summary>
    /// Holds 0 until the first GetHashCode call.
    /// </summary>
    private int hash;

    private readonly string valref;

    private readonly elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr;

    /// <summary>
    /// Required like the other two fields; ToString prints it last.
    /// </summary>
    private readonly string colAlias;

    private ExportedHExpr(string valref, elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr, string colAlias) {
      hash = 0;
      this.valref = valref;
      this.expr = expr;
      this.colAlias = colAlias;
    }

    /// <summary>
    /// Rejecting nulls here is what lets GetHashCode hash all three fields without guards.
    /// </summary>
    public static elmevio.odl_sql.engine.planner.types.ExportedHExpr create(string valref, elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr, string colAlias) {
      schema.runtime.err.SchemaException.ensure(valref != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(colAlias != null);
      return new ExportedHExpr(valref, expr, colAlias);
    }

    public virtual string getValref() {
      return valref;
    }

    public virtual elmevio.odl_sql.engine.planner.types.HierarchyCExpr getExpr() {
      return expr;
    }

    public virtual string getColAlias() {
      return colAlias;
    }

    public virtual elmevio.odl_sql.engine.planner.types.ExportedHExpr setValref(string valref) {
      schema.runtime.err.SchemaException.ensure(valref != null);
      return new ExportedHExpr(valref, expr, colAlias);
    }

    /// <summary>
    /// Replaces only the hierarchy expression and keeps both strings.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.ExportedHExpr setExpr(elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExportedHExpr(valref, expr, colAlias);
    }

    public virtual elmevio.odl_sql.engine.planner.types.ExportedHExpr setColAlias(string colAlias) {
      schema.runtime.err.SchemaException.ensure(colAlias != null);
      return new ExportedHExpr(valref, expr, colAlias);
    }

    public override bool Equals(object obj) {
      return obj is ExportedHExpr && eq((ExportedHExpr) obj);
    }

    public virtual bool eq(ExportedHExpr obj) {
      if (obj == null) {
        return false;
      }
      // The same reference is equal without comparing fields.
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first differing field, in the order valref, expr, colAlias.
      return eqValref(this, obj) && eqExpr(this, obj) && eqColAlias(this, obj);
    }

    private static bool eqValref(elmevio.odl_sql.engine.planner.types.ExportedHExpr o1, elmevio.odl_sql.engine.planner.types.ExportedHExpr o2) {
      string valref1 = o1.getValref();
      string valref2 = o2.getValref();
      if (valref1 == null) {
        return valref2 == null;
      }
      // Compares by string content.
      return valref2 != null && com.ms.vjsharp.lang.StringImpl.equals(valref1, (object) valref2);
    }

    private static bool eqExpr(elmevio.odl_sql.engine.planner.types.ExportedHExpr o1, elmevio.odl_sql.engine.planner.types.ExportedHExpr o2) {
      elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr1 = o1.getExpr();
      elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      // HierarchyCExpr.eq compares variant and payload, so an expr built by createLevel equals any
      // other level expression.
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqColAlias(elmevio.odl_sql.engine.planner.types.ExportedHExpr o1, elmevio.odl_sql.engine.planner.types.ExportedHExpr o2) {
      string colAlias1 = o1.getColAlias();
      string colAlias2 = o2.getColAlias();
      if (colAlias1 == null) {
        return colAlias2 == null;
      }
      // colAlias is compared by content, the same way as valref.
      return colAlias2 != null && com.ms.vjsharp.lang.StringImpl.equals(colAlias1, (object) colAlias2);
    }

    /// <summary>
    /// For example, valref a, a level expr and colAlias c print as {valref=a, expr=level,
    /// colAlias=c}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("valref=");
      buffer.append(getValref());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("colAlias=");
      buffer.append(getColAlias());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Filled once; a mixed 0 is replaced by TYPE_HASH so this test does not trigger a
      // recomputation later.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field adds a different constant before the XOR, so valref and colAlias swapping
        // equal-hash values still changes the result.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(valref) + 2146687778;
        h ^= expr.GetHashCode() + -606070971;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(colAlias) + 2124106240;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
