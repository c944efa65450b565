using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UnaryValueExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1939224247;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExpr expr;

    private readonly elmevio.odl.intf.types.query.UnaryExprKind kind;

    private UnaryValueExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.UnaryExprKind kind) {
      hash = 0;
      this.expr = expr;
      this.kind = kind;
    }

    public static elmevio.odl.intf.types.query.UnaryValueExpr create(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.UnaryExprKind kind) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new UnaryValueExpr(expr, kind);
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.odl.intf.types.query.UnaryExprKind getKind() {
      return kind;
    }

    public virtual elmevio.odl.intf.types.query.UnaryValueExpr setExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new UnaryValueExpr(expr, kind);
    }

    public virtual elmevio.odl.intf.types.query.UnaryValueExpr setKind(elmevio.odl.intf.types.query.UnaryExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new UnaryValueExpr(expr, kind);
    }

    public override bool Equals(object obj) {
      return obj is UnaryValueExpr && eq((UnaryValueExpr) obj);
    }

    public virtual bool eq(UnaryValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqKind(this, obj);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.UnaryValueExpr o1, elmevio.odl.intf.types.query.UnaryValueExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqKind(elmevio.odl.intf.types.query.UnaryValueExpr o1, elmevio.odl.intf.types.query.UnaryValueExpr o2) {
      elmevio.odl.intf.types.query.UnaryExprKind kind1 = o1.getKind();
      elmevio.odl.intf.types.query.UnaryExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
