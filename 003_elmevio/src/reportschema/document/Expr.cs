using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Expr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2174485;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private Expr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.Expr createGlobal(elmevio.reportschema.document.VarRef value) {
      return new Expr(0, value);
    }

    public static elmevio.reportschema.document.Expr createLocal(elmevio.reportschema.document.LocalExpr value) {
      return new Expr(1, value);
    }

    public static elmevio.reportschema.document.Expr createError(string value) {
      return new Expr(2, value);
    }

    public static elmevio.reportschema.document.Expr createExprWithId(elmevio.reportschema.document.ExprWithId value) {
      return new Expr(3, value);
    }

    public static elmevio.reportschema.document.Expr mkExprWithId(string id, elmevio.reportschema.document.ExprKind expr) {
      return createExprWithId(elmevio.reportschema.document.ExprWithId.create(id, expr));
    }

    public virtual bool isGlobal() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.document.VarRef asGlobal() {
      schema.runtime.err.SchemaException.ensure(isGlobal());
      return (elmevio.reportschema.document.VarRef) value;
    }

    public virtual bool isLocal() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.LocalExpr asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.reportschema.document.LocalExpr) value;
    }

    public virtual bool isError() {
      return variant == 2;
    }

    public virtual string asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (string) value;
    }

    public virtual bool isExprWithId() {
      return variant == 3;
    }

    public virtual elmevio.reportschema.document.ExprWithId asExprWithId() {
      schema.runtime.err.SchemaException.ensure(isExprWithId());
      return (elmevio.reportschema.document.ExprWithId) value;
    }

    public virtual void match() {
      if (!isGlobal() && !isLocal() && !isError() && !isExprWithId()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isGlobal()) {
        asGlobal();
      } else if (isLocal()) {
        asLocal();
      } else if (isError()) {
        asError();
      } else if (isExprWithId()) {
        asExprWithId();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isGlobal()) {
        name = new java.lang.StringBuffer().append("global(").append((object) asGlobal()).append(")").ToString();
      } else if (isLocal()) {
        name = new java.lang.StringBuffer().append("local(").append((object) asLocal()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
      } else if (isExprWithId()) {
        name = new java.lang.StringBuffer().append("exprWithId(").append((object) asExprWithId()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Expr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Expr && eq((Expr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
