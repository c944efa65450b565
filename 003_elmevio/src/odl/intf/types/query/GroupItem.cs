using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupItem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 520662546;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private GroupItem(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.GroupItem createExpr(elmevio.odl.intf.types.query.ValueExpr value) {
      return new GroupItem(0, value);
    }

    public static elmevio.odl.intf.types.query.GroupItem createEntity(elmevio.odl.intf.types.query.LinkPath value) {
      return new GroupItem(1, value);
    }

    public virtual bool isExpr() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.odl.intf.types.query.ValueExpr) value;
    }

    public virtual bool isEntity() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.odl.intf.types.query.LinkPath) value;
    }

    public virtual void match() {
      if (!isExpr() && !isEntity()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isExpr()) {
        asExpr();
      } else if (isEntity()) {
        asEntity();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(GroupItem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is GroupItem && eq((GroupItem) obj);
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
