using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CmpManyWithRefExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 130727837;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExpr valueExpr;

    private readonly elmevio.odl.intf.types.query.ForExprVal iter;

    private readonly elmevio.odl.intf.types.query.ValueExpr expr;

    private readonly elmevio.odl.intf.types.query.CmpExprKind cmpKind;

    private readonly elmevio.odl.intf.types.query.CmpManyKind kind;

    private CmpManyWithRefExpr(elmevio.odl.intf.types.query.ValueExpr valueExpr, elmevio.odl.intf.types.query.ForExprVal iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.CmpExprKind cmpKind, elmevio.odl.intf.types.query.CmpManyKind kind) {
      hash = 0;
      this.valueExpr = valueExpr;
      this.iter = iter;
      this.expr = expr;
      this.cmpKind = cmpKind;
      this.kind = kind;
    }

    public static elmevio.odl.intf.types.query.CmpManyWithRefExpr create(elmevio.odl.intf.types.query.ValueExpr valueExpr, elmevio.odl.intf.types.query.ForExprVal iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.CmpExprKind cmpKind, elmevio.odl.intf.types.query.CmpManyKind kind) {
      schema.runtime.err.SchemaException.ensure(valueExpr != null);
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(cmpKind != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getValueExpr() {
      return valueExpr;
    }

    public virtual elmevio.odl.intf.types.query.ForExprVal getIter() {
      return iter;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.odl.intf.types.query.CmpExprKind getCmpKind() {
      return cmpKind;
    }

    public virtual elmevio.odl.intf.types.query.CmpManyKind getKind() {
      return kind;
    }

    public virtual elmevio.odl.intf.types.query.CmpManyWithRefExpr setValueExpr(elmevio.odl.intf.types.query.ValueExpr valueExpr) {
      schema.runtime.err.SchemaException.ensure(valueExpr != null);
      return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.odl.intf.types.query.CmpManyWithRefExpr setIter(elmevio.odl.intf.types.query.ForExprVal iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.odl.intf.types.query.CmpManyWithRefExpr setExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.odl.intf.types.query.CmpManyWithRefExpr setCmpKind(elmevio.odl.intf.types.query.CmpExprKind cmpKind) {
      schema.runtime.err.SchemaException.ensure(cmpKind != null);
      return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.odl.intf.types.query.CmpManyWithRefExpr setKind(elmevio.odl.intf.types.query.CmpManyKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public override bool Equals(object obj) {
      return obj is CmpManyWithRefExpr && eq((CmpManyWithRefExpr) obj);
    }

    public virtual bool eq(CmpManyWithRefExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValueExpr(this, obj) && eqIter(this, obj) && eqExpr(this, obj) && eqCmpKind(this, obj) && eqKind(this, obj);
    }

    private static bool eqValueExpr(elmevio.odl.intf.types.query.CmpManyWithRefExpr o1, elmevio.odl.intf.types.query.CmpManyWithRefExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr valueExpr1 = o1.getValueExpr();
      elmevio.odl.intf.types.query.ValueExpr valueExpr2 = o2.getValueExpr();
      if (valueExpr1 == null) {
        return valueExpr2 == null;
      }
      return valueExpr2 != null && valueExpr1.eq(valueExpr2);
    }

    private static bool eqIter(elmevio.odl.intf.types.query.CmpManyWithRefExpr o1, elmevio.odl.intf.types.query.CmpManyWithRefExpr o2) {
      elmevio.odl.intf.types.query.ForExprVal iter1 = o1.getIter();
      elmevio.odl.intf.types.query.ForExprVal iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.CmpManyWithRefExpr o1, elmevio.odl.intf.types.query.CmpManyWithRefExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqCmpKind(elmevio.odl.intf.types.query.CmpManyWithRefExpr o1, elmevio.odl.intf.types.query.CmpManyWithRefExpr o2) {
      elmevio.odl.intf.types.query.CmpExprKind cmpKind1 = o1.getCmpKind();
      elmevio.odl.intf.types.query.CmpExprKind cmpKind2 = o2.getCmpKind();
      if (cmpKind1 == null) {
        return cmpKind2 == null;
      }
      return cmpKind2 != null && cmpKind1.eq(cmpKind2);
    }

    private static bool eqKind(elmevio.odl.intf.types.query.CmpManyWithRefExpr o1, elmevio.odl.intf.types.query.CmpManyWithRefExpr o2) {
      elmevio.odl.intf.types.query.CmpManyKind kind1 = o1.getKind();
      elmevio.odl.intf.types.query.CmpManyKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("valueExpr=");
      buffer.append((object) getValueExpr());
      buffer.append(", ");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("cmpKind=");
      buffer.append((object) getCmpKind());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= valueExpr.GetHashCode() + -2419786;
        h ^= iter.GetHashCode() + -605955992;
        h ^= expr.GetHashCode() + -606070971;
        h ^= cmpKind.GetHashCode() + -1508770134;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
