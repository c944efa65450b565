using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LocalExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 798326752;

    private int hash;

    private readonly string text;

    private readonly elmevio.reportschema.document.LocalExprKind kind;

    private LocalExpr(string text, elmevio.reportschema.document.LocalExprKind kind) {
      hash = 0;
      this.text = text;
      this.kind = kind;
    }

    public static elmevio.reportschema.document.LocalExpr create(string text, elmevio.reportschema.document.LocalExprKind kind) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new LocalExpr(text, kind);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.reportschema.document.LocalExprKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.document.LocalExpr setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new LocalExpr(text, kind);
    }

    public virtual elmevio.reportschema.document.LocalExpr setKind(elmevio.reportschema.document.LocalExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new LocalExpr(text, kind);
    }

    public override bool Equals(object obj) {
      return obj is LocalExpr && eq((LocalExpr) obj);
    }

    public virtual bool eq(LocalExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj) && eqKind(this, obj);
    }

    private static bool eqText(elmevio.reportschema.document.LocalExpr o1, elmevio.reportschema.document.LocalExpr o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqKind(elmevio.reportschema.document.LocalExpr o1, elmevio.reportschema.document.LocalExpr o2) {
      elmevio.reportschema.document.LocalExprKind kind1 = o1.getKind();
      elmevio.reportschema.document.LocalExprKind kind2 = o2.getKind();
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
