using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupByForExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1419620760;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private GroupByForExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.GroupByForExpr createForEntity(elmevio.odl.intf.types.query.ForEntity value) {
      return new GroupByForExpr(0, value);
    }

    public static elmevio.odl.intf.types.query.GroupByForExpr createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr value) {
      return new GroupByForExpr(1, value);
    }

    public static elmevio.odl.intf.types.query.GroupByForExpr mkForEntity(elmevio.odl.intf.types.query.DomainExpr domain, elmevio.odl.intf.types.query.ValueExprWithText filter) {
      return createForEntity(elmevio.odl.intf.types.query.ForEntity.create(domain, filter));
    }

    public static elmevio.odl.intf.types.query.GroupByForExpr mkIterGroup(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      return createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr.create(@ref, filter));
    }

    public virtual bool isForEntity() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.ForEntity asForEntity() {
      schema.runtime.err.SchemaException.ensure(isForEntity());
      return (elmevio.odl.intf.types.query.ForEntity) value;
    }

    public virtual bool isIterGroup() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.IterGroupExpr asIterGroup() {
      schema.runtime.err.SchemaException.ensure(isIterGroup());
      return (elmevio.odl.intf.types.query.IterGroupExpr) value;
    }

    public virtual void match() {
      if (!isForEntity() && !isIterGroup()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isForEntity()) {
        asForEntity();
      } else if (isIterGroup()) {
        asIterGroup();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isForEntity()) {
        name = new java.lang.StringBuffer().append("forEntity(").append((object) asForEntity()).append(")").ToString();
      } else if (isIterGroup()) {
        name = new java.lang.StringBuffer().append("iterGroup(").append((object) asIterGroup()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(GroupByForExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is GroupByForExpr && eq((GroupByForExpr) obj);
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
