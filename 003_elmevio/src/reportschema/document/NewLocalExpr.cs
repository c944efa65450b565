using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NewLocalExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -736887200;

    private int hash;

    private readonly string text;

    private readonly elmevio.reportschema.document.NewLocalExprKind kind;

    private NewLocalExpr(string text, elmevio.reportschema.document.NewLocalExprKind kind) {
      hash = 0;
      this.text = text;
      this.kind = kind;
    }

    public static elmevio.reportschema.document.NewLocalExpr create(string text, elmevio.reportschema.document.NewLocalExprKind kind) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new NewLocalExpr(text, kind);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.reportschema.document.NewLocalExprKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.document.NewLocalExpr setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new NewLocalExpr(text, kind);
    }

    public virtual elmevio.reportschema.document.NewLocalExpr setKind(elmevio.reportschema.document.NewLocalExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new NewLocalExpr(text, kind);
    }

    public override bool Equals(object obj) {
      return obj is NewLocalExpr && eq((NewLocalExpr) obj);
    }

    public virtual bool eq(NewLocalExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj) && eqKind(this, obj);
    }

    private static bool eqText(elmevio.reportschema.document.NewLocalExpr o1, elmevio.reportschema.document.NewLocalExpr o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqKind(elmevio.reportschema.document.NewLocalExpr o1, elmevio.reportschema.document.NewLocalExpr o2) {
      elmevio.reportschema.document.NewLocalExprKind kind1 = o1.getKind();
      elmevio.reportschema.document.NewLocalExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
