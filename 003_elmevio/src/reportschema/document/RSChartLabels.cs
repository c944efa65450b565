using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartLabels : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 167616636;

    private int hash;

    private readonly elmevio.reportschema.document.FormatExpr expr;

    private RSChartLabels(elmevio.reportschema.document.FormatExpr expr) {
      hash = 0;
      this.expr = expr;
    }

    public static elmevio.reportschema.document.RSChartLabels create(elmevio.reportschema.document.FormatExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSChartLabels(expr);
    }

    public virtual elmevio.reportschema.document.FormatExpr getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.RSChartLabels setExpr(elmevio.reportschema.document.FormatExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSChartLabels(expr);
    }

    public override bool Equals(object obj) {
      return obj is RSChartLabels && eq((RSChartLabels) obj);
    }

    public virtual bool eq(RSChartLabels obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj);
    }

    private static bool eqExpr(elmevio.reportschema.document.RSChartLabels o1, elmevio.reportschema.document.RSChartLabels o2) {
      elmevio.reportschema.document.FormatExpr expr1 = o1.getExpr();
      elmevio.reportschema.document.FormatExpr expr2 = o2.getExpr();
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
