using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FolioSum : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 363640962;

    private int hash;

    private readonly elmevio.reportschema.document.VarRef expr;

    private readonly elmevio.reportschema.document.FolioSumKind kind;

    private FolioSum(elmevio.reportschema.document.VarRef expr, elmevio.reportschema.document.FolioSumKind kind) {
      hash = 0;
      this.expr = expr;
      this.kind = kind;
    }

    public static elmevio.reportschema.document.FolioSum create(elmevio.reportschema.document.VarRef expr, elmevio.reportschema.document.FolioSumKind kind) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new FolioSum(expr, kind);
    }

    public virtual elmevio.reportschema.document.VarRef getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.FolioSumKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.document.FolioSum setExpr(elmevio.reportschema.document.VarRef expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new FolioSum(expr, kind);
    }

    public virtual elmevio.reportschema.document.FolioSum setKind(elmevio.reportschema.document.FolioSumKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new FolioSum(expr, kind);
    }

    public override bool Equals(object obj) {
      return obj is FolioSum && eq((FolioSum) obj);
    }

    public virtual bool eq(FolioSum obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqKind(this, obj);
    }

    private static bool eqExpr(elmevio.reportschema.document.FolioSum o1, elmevio.reportschema.document.FolioSum o2) {
      elmevio.reportschema.document.VarRef expr1 = o1.getExpr();
      elmevio.reportschema.document.VarRef expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqKind(elmevio.reportschema.document.FolioSum o1, elmevio.reportschema.document.FolioSum o2) {
      elmevio.reportschema.document.FolioSumKind kind1 = o1.getKind();
      elmevio.reportschema.document.FolioSumKind kind2 = o2.getKind();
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
