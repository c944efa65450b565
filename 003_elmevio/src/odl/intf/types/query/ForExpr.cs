using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ForExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 986039870;

    private int hash;

    private readonly int variant;

    private readonly object value;

    protected ForExpr() {
      variant = -1;
    }

    private ForExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.ForExpr createForEntity(elmevio.odl.intf.types.query.ForEntity value) {
      return new ForExpr(0, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createForJoin(elmevio.odl.intf.types.query.ForEntities value) {
      return new ForExpr(1, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createGroupBy(elmevio.odl.intf.types.query.GroupByExpr value) {
      return new ForExpr(2, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr value) {
      return new ForExpr(3, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr createError(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new ForExpr(4, value);
    }

    public static elmevio.odl.intf.types.query.ForExpr mkForEntity(elmevio.odl.intf.types.query.DomainExpr domain, elmevio.odl.intf.types.query.ValueExprWithText filter) {
      return createForEntity(elmevio.odl.intf.types.query.ForEntity.create(domain, filter));
    }

    public static elmevio.odl.intf.types.query.ForExpr mkGroupBy(elmevio.odl.intf.types.query.GroupByForExpr iter, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.odl.intf.types.query.ValueExpr filter) {
      return createGroupBy(elmevio.odl.intf.types.query.GroupByExpr.create(iter, groupItems, filter));
    }

    public static elmevio.odl.intf.types.query.ForExpr mkIterGroup(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      return createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr.create(@ref, filter));
    }

    public virtual bool isForEntity() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.ForEntity asForEntity() {
      schema.runtime.err.SchemaException.ensure(isForEntity());
      return (elmevio.odl.intf.types.query.ForEntity) value;
    }

    public virtual bool isForJoin() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.ForEntities asForJoin() {
      schema.runtime.err.SchemaException.ensure(isForJoin());
      return (elmevio.odl.intf.types.query.ForEntities) value;
    }

    public virtual bool isGroupBy() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.query.GroupByExpr asGroupBy() {
      schema.runtime.err.SchemaException.ensure(isGroupBy());
      return (elmevio.odl.intf.types.query.GroupByExpr) value;
    }

    public virtual bool isIterGroup() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.query.IterGroupExpr asIterGroup() {
      schema.runtime.err.SchemaException.ensure(isIterGroup());
      return (elmevio.odl.intf.types.query.IterGroupExpr) value;
    }

    public virtual bool isError() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    public virtual void match() {
      if (!isForEntity() && !isForJoin() && !isGroupBy() && !isIterGroup() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isForEntity()) {
        asForEntity();
      } else if (isForJoin()) {
        asForJoin();
      } else if (isGroupBy()) {
        asGroupBy();
      } else if (isIterGroup()) {
        asIterGroup();
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isForEntity()) {
        name = new java.lang.StringBuffer().append("forEntity(").append((object) asForEntity()).append(")").ToString();
      } else if (isForJoin()) {
        name = new java.lang.StringBuffer().append("forJoin(").append((object) asForJoin()).append(")").ToString();
      } else if (isGroupBy()) {
        name = new java.lang.StringBuffer().append("groupBy(").append((object) asGroupBy()).append(")").ToString();
      } else if (isIterGroup()) {
        name = new java.lang.StringBuffer().append("iterGroup(").append((object) asIterGroup()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append((object) asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ForExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ForExpr && eq((ForExpr) obj);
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
