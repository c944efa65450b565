using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class MultiValueExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 605128173;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExprs exprs;

    private readonly elmevio.odl.intf.types.query.MultiExprKind kind;

    private MultiValueExpr(elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl.intf.types.query.MultiExprKind kind) {
      hash = 0;
      this.exprs = exprs;
      this.kind = kind;
    }

    public static elmevio.odl.intf.types.query.MultiValueExpr create(elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl.intf.types.query.MultiExprKind kind) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new MultiValueExpr(exprs, kind);
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs getExprs() {
      return exprs;
    }

    public virtual elmevio.odl.intf.types.query.MultiExprKind getKind() {
      return kind;
    }

    public virtual elmevio.odl.intf.types.query.MultiValueExpr setExprs(elmevio.odl.intf.types.query.ValueExprs exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new MultiValueExpr(exprs, kind);
    }

    public virtual elmevio.odl.intf.types.query.MultiValueExpr setKind(elmevio.odl.intf.types.query.MultiExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new MultiValueExpr(exprs, kind);
    }

    public override bool Equals(object obj) {
      return obj is MultiValueExpr && eq((MultiValueExpr) obj);
    }

    public virtual bool eq(MultiValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExprs(this, obj) && eqKind(this, obj);
    }

    private static bool eqExprs(elmevio.odl.intf.types.query.MultiValueExpr o1, elmevio.odl.intf.types.query.MultiValueExpr o2) {
      elmevio.odl.intf.types.query.ValueExprs exprs1 = o1.getExprs();
      elmevio.odl.intf.types.query.ValueExprs exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    private static bool eqKind(elmevio.odl.intf.types.query.MultiValueExpr o1, elmevio.odl.intf.types.query.MultiValueExpr o2) {
      elmevio.odl.intf.types.query.MultiExprKind kind1 = o1.getKind();
      elmevio.odl.intf.types.query.MultiExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("exprs=");
      buffer.append((object) getExprs());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= exprs.GetHashCode() + -1608330802;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
