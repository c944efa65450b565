using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OrderExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1611955779;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExprWithText expr;

    private readonly bool ascending;

    private OrderExpr(elmevio.odl.intf.types.query.ValueExprWithText expr, bool ascending) {
      hash = 0;
      this.expr = expr;
      this.ascending = ascending;
    }

    public static elmevio.odl.intf.types.query.OrderExpr create(elmevio.odl.intf.types.query.ValueExprWithText expr, bool ascending) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new OrderExpr(expr, ascending);
    }

    public virtual elmevio.odl.intf.types.query.ValueExprWithText getExpr() {
      return expr;
    }

    public virtual bool getAscending() {
      return ascending;
    }

    public virtual elmevio.odl.intf.types.query.OrderExpr setExpr(elmevio.odl.intf.types.query.ValueExprWithText expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new OrderExpr(expr, ascending);
    }

    public virtual elmevio.odl.intf.types.query.OrderExpr setAscending(bool ascending) {
      schema.runtime.err.SchemaException.ensure(true);
      return new OrderExpr(expr, ascending);
    }

    public override bool Equals(object obj) {
      return obj is OrderExpr && eq((OrderExpr) obj);
    }

    public virtual bool eq(OrderExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqAscending(this, obj);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.OrderExpr o1, elmevio.odl.intf.types.query.OrderExpr o2) {
      elmevio.odl.intf.types.query.ValueExprWithText expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExprWithText expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqAscending(elmevio.odl.intf.types.query.OrderExpr o1, elmevio.odl.intf.types.query.OrderExpr o2) {
      return o1.getAscending() == o2.getAscending();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("ascending=");
      buffer.append(getAscending());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= !ascending ? -758789001 : 758789000;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
