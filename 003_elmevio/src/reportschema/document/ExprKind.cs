using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1859794103;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private ExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.ExprKind createGlobal(RSQueryVarRef value) {
      return new ExprKind(0, value);
    }

    public static elmevio.reportschema.document.ExprKind createLocal(elmevio.reportschema.document.NewLocalExpr value) {
      return new ExprKind(1, value);
    }

    public static elmevio.reportschema.document.ExprKind createError(string value) {
      return new ExprKind(2, value);
    }

    public static elmevio.reportschema.document.ExprKind mkLocal(string text, elmevio.reportschema.document.NewLocalExprKind kind) {
      return createLocal(elmevio.reportschema.document.NewLocalExpr.create(text, kind));
    }

    public virtual bool isGlobal() {
      return variant == 0;
    }

    public virtual RSQueryVarRef asGlobal() {
      schema.runtime.err.SchemaException.ensure(isGlobal());
      return (RSQueryVarRef) value;
    }

    public virtual bool isLocal() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.NewLocalExpr asLocal() {
      schema.runtime.err.SchemaException.ensure(isLocal());
      return (elmevio.reportschema.document.NewLocalExpr) value;
    }

    public virtual bool isError() {
      return variant == 2;
    }

    public virtual string asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (string) value;
    }

    public virtual void match() {
      if (!isGlobal() && !isLocal() && !isError()) {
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
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExprKind && eq((ExprKind) obj);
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
