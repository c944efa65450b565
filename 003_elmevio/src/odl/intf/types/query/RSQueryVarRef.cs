using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSQueryVarRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 14843347;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExprWithText expr;

    private RSQueryVarRef(elmevio.odl.intf.types.query.ValueExprWithText expr) {
      hash = 0;
      this.expr = expr;
    }

    public static elmevio.odl.intf.types.query.RSQueryVarRef create(elmevio.odl.intf.types.query.ValueExprWithText expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSQueryVarRef(expr);
    }

    public virtual elmevio.odl.intf.types.query.ValueExprWithText getExpr() {
      return expr;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryVarRef setExpr(elmevio.odl.intf.types.query.ValueExprWithText expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSQueryVarRef(expr);
    }

    public override bool Equals(object obj) {
      return obj is RSQueryVarRef && eq((RSQueryVarRef) obj);
    }

    public virtual bool eq(RSQueryVarRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.RSQueryVarRef o1, elmevio.odl.intf.types.query.RSQueryVarRef o2) {
      elmevio.odl.intf.types.query.ValueExprWithText expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExprWithText expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
