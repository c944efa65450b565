using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectedAttrOrExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 761832676;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private SelectedAttrOrExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.SelectedAttrOrExpr createAttr(elmevio.odl.intf.types.erschema.AttrRef value) {
      return new SelectedAttrOrExpr(0, value);
    }

    public static elmevio.reportschema.clipboard.SelectedAttrOrExpr createExpr(elmevio.odl.intf.types.query.ValueExpr value) {
      return new SelectedAttrOrExpr(1, value);
    }

    public virtual bool isAttr() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRef asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (elmevio.odl.intf.types.erschema.AttrRef) value;
    }

    public virtual bool isExpr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.odl.intf.types.query.ValueExpr) value;
    }

    public virtual void match() {
      if (!isAttr() && !isExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isAttr()) {
        asAttr();
      } else if (isExpr()) {
        asExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SelectedAttrOrExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SelectedAttrOrExpr && eq((SelectedAttrOrExpr) obj);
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
