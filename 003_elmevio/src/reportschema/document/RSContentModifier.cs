using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentModifier : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 688707055;

    private int hash;

    private readonly string title;

    private readonly elmevio.reportschema.document.Expr expr;

    private readonly elmevio.reportschema.document.RSCondSel selection;

    private readonly elmevio.reportschema.document.RSStyleModifier modifier;

    private RSContentModifier(string title, elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSStyleModifier modifier) {
      hash = 0;
      this.title = title;
      this.expr = expr;
      this.selection = selection;
      this.modifier = modifier;
    }

    public static elmevio.reportschema.document.RSContentModifier create(string title, elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.RSCondSel selection, elmevio.reportschema.document.RSStyleModifier modifier) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(selection != null);
      schema.runtime.err.SchemaException.ensure(modifier != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.document.Expr getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.RSCondSel getSelection() {
      return selection;
    }

    public virtual elmevio.reportschema.document.RSStyleModifier getModifier() {
      return modifier;
    }

    public virtual elmevio.reportschema.document.RSContentModifier setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual elmevio.reportschema.document.RSContentModifier setExpr(elmevio.reportschema.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual elmevio.reportschema.document.RSContentModifier setSelection(elmevio.reportschema.document.RSCondSel selection) {
      schema.runtime.err.SchemaException.ensure(selection != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public virtual elmevio.reportschema.document.RSContentModifier setModifier(elmevio.reportschema.document.RSStyleModifier modifier) {
      schema.runtime.err.SchemaException.ensure(modifier != null);
      return new RSContentModifier(title, expr, selection, modifier);
    }

    public override bool Equals(object obj) {
      return obj is RSContentModifier && eq((RSContentModifier) obj);
    }

    public virtual bool eq(RSContentModifier obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTitle(this, obj) && eqExpr(this, obj) && eqSelection(this, obj) && eqModifier(this, obj);
    }

    private static bool eqTitle(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    private static bool eqExpr(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      elmevio.reportschema.document.Expr expr1 = o1.getExpr();
      elmevio.reportschema.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqSelection(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      elmevio.reportschema.document.RSCondSel selection1 = o1.getSelection();
      elmevio.reportschema.document.RSCondSel selection2 = o2.getSelection();
      if (selection1 == null) {
        return selection2 == null;
      }
      return selection2 != null && selection1.eq(selection2);
    }

    private static bool eqModifier(elmevio.reportschema.document.RSContentModifier o1, elmevio.reportschema.document.RSContentModifier o2) {
      elmevio.reportschema.document.RSStyleModifier modifier1 = o1.getModifier();
      elmevio.reportschema.document.RSStyleModifier modifier2 = o2.getModifier();
      if (modifier1 == null) {
        return modifier2 == null;
      }
      return modifier2 != null && modifier1.eq(modifier2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append(getTitle());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("selection=");
      buffer.append((object) getSelection());
      buffer.append(", ");
      buffer.append("modifier=");
      buffer.append((object) getModifier());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= expr.GetHashCode() + -606070971;
        h ^= selection.GetHashCode() + -952244676;
        h ^= modifier.GetHashCode() + -2114897881;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
