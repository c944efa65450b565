using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FormatExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1978126676;

    private int hash;

    private readonly elmevio.reportschema.document.Expr expr;

    private readonly elmevio.reportschema.document.Formatting formatting;

    private FormatExpr(elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.Formatting formatting) {
      hash = 0;
      this.expr = expr;
      this.formatting = formatting;
    }

    public static elmevio.reportschema.document.FormatExpr create(elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.Formatting formatting) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(formatting != null);
      return new FormatExpr(expr, formatting);
    }

    public virtual elmevio.reportschema.document.Expr getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.Formatting getFormatting() {
      return formatting;
    }

    public virtual elmevio.reportschema.document.FormatExpr setExpr(elmevio.reportschema.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new FormatExpr(expr, formatting);
    }

    public virtual elmevio.reportschema.document.FormatExpr setFormatting(elmevio.reportschema.document.Formatting formatting) {
      schema.runtime.err.SchemaException.ensure(formatting != null);
      return new FormatExpr(expr, formatting);
    }

    public override bool Equals(object obj) {
      return obj is FormatExpr && eq((FormatExpr) obj);
    }

    public virtual bool eq(FormatExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqFormatting(this, obj);
    }

    private static bool eqExpr(elmevio.reportschema.document.FormatExpr o1, elmevio.reportschema.document.FormatExpr o2) {
      elmevio.reportschema.document.Expr expr1 = o1.getExpr();
      elmevio.reportschema.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqFormatting(elmevio.reportschema.document.FormatExpr o1, elmevio.reportschema.document.FormatExpr o2) {
      elmevio.reportschema.document.Formatting formatting1 = o1.getFormatting();
      elmevio.reportschema.document.Formatting formatting2 = o2.getFormatting();
      if (formatting1 == null) {
        return formatting2 == null;
      }
      return formatting2 != null && formatting1.eq(formatting2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("formatting=");
      buffer.append((object) getFormatting());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= formatting.GetHashCode() + -1769695051;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
