using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueExprWithText : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1584231449;

    private int hash;

    private readonly string text;

    private readonly elmevio.odl.intf.types.query.ValueExpr expr;

    private ValueExprWithText(string text, elmevio.odl.intf.types.query.ValueExpr expr) {
      hash = 0;
      this.text = text;
      this.expr = expr;
    }

    public static elmevio.odl.intf.types.query.ValueExprWithText create(string text, elmevio.odl.intf.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ValueExprWithText(text, expr);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.odl.intf.types.query.ValueExprWithText setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new ValueExprWithText(text, expr);
    }

    public virtual elmevio.odl.intf.types.query.ValueExprWithText setExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ValueExprWithText(text, expr);
    }

    public override bool Equals(object obj) {
      return obj is ValueExprWithText && eq((ValueExprWithText) obj);
    }

    public virtual bool eq(ValueExprWithText obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj) && eqExpr(this, obj);
    }

    private static bool eqText(elmevio.odl.intf.types.query.ValueExprWithText o1, elmevio.odl.intf.types.query.ValueExprWithText o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.ValueExprWithText o1, elmevio.odl.intf.types.query.ValueExprWithText o2) {
      elmevio.odl.intf.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
