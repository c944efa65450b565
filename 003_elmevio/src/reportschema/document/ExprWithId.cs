using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprWithId : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -212003082;

    private int hash;

    private readonly string id;

    private readonly elmevio.reportschema.document.ExprKind expr;

    private ExprWithId(string id, elmevio.reportschema.document.ExprKind expr) {
      hash = 0;
      this.id = id;
      this.expr = expr;
    }

    public static elmevio.reportschema.document.ExprWithId create(string id, elmevio.reportschema.document.ExprKind expr) {
      schema.runtime.err.SchemaException.ensure(id != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprWithId(id, expr);
    }

    public virtual string getId() {
      return id;
    }

    public virtual elmevio.reportschema.document.ExprKind getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.ExprWithId setId(string id) {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new ExprWithId(id, expr);
    }

    public virtual elmevio.reportschema.document.ExprWithId setExpr(elmevio.reportschema.document.ExprKind expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprWithId(id, expr);
    }

    public override bool Equals(object obj) {
      return obj is ExprWithId && eq((ExprWithId) obj);
    }

    public virtual bool eq(ExprWithId obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqId(this, obj) && eqExpr(this, obj);
    }

    private static bool eqId(elmevio.reportschema.document.ExprWithId o1, elmevio.reportschema.document.ExprWithId o2) {
      string id1 = o1.getId();
      string id2 = o2.getId();
      if (id1 == null) {
        return id2 == null;
      }
      return id2 != null && com.ms.vjsharp.lang.StringImpl.equals(id1, (object) id2);
    }

    private static bool eqExpr(elmevio.reportschema.document.ExprWithId o1, elmevio.reportschema.document.ExprWithId o2) {
      elmevio.reportschema.document.ExprKind expr1 = o1.getExpr();
      elmevio.reportschema.document.ExprKind expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("id=");
      buffer.append(getId());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
