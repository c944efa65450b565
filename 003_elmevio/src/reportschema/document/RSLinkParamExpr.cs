using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSLinkParamExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -87254905;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private RSLinkParamExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSLinkParamExpr createIdentExpr(IdentExpr value) {
      return new RSLinkParamExpr(0, value);
    }

    public static elmevio.reportschema.document.RSLinkParamExpr createValueExpr(elmevio.reportschema.document.ExprKind value) {
      return new RSLinkParamExpr(1, value);
    }

    public virtual bool isIdentExpr() {
      return variant == 0;
    }

    public virtual IdentExpr asIdentExpr() {
      schema.runtime.err.SchemaException.ensure(isIdentExpr());
      return (IdentExpr) value;
    }

    public virtual bool isValueExpr() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.ExprKind asValueExpr() {
      schema.runtime.err.SchemaException.ensure(isValueExpr());
      return (elmevio.reportschema.document.ExprKind) value;
    }

    public virtual void match() {
      if (!isIdentExpr() && !isValueExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isIdentExpr()) {
        asIdentExpr();
      } else if (isValueExpr()) {
        asValueExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isIdentExpr()) {
        name = new java.lang.StringBuffer().append("identExpr(").append((object) asIdentExpr()).append(")").ToString();
      } else if (isValueExpr()) {
        name = new java.lang.StringBuffer().append("valueExpr(").append((object) asValueExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSLinkParamExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSLinkParamExpr && eq((RSLinkParamExpr) obj);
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
