using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WhereDomain : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -234709909;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntityRef entity;

    private readonly elmevio.odl.intf.types.query.ValueExpr condition;

    private WhereDomain(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.ValueExpr condition) {
      hash = 0;
      this.entity = entity;
      this.condition = condition;
    }

    public static elmevio.odl.intf.types.query.WhereDomain create(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.ValueExpr condition) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new WhereDomain(entity, condition);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getCondition() {
      return condition;
    }

    public virtual elmevio.odl.intf.types.query.WhereDomain setEntity(elmevio.odl.intf.types.erschema.EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new WhereDomain(entity, condition);
    }

    public virtual elmevio.odl.intf.types.query.WhereDomain setCondition(elmevio.odl.intf.types.query.ValueExpr condition) {
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new WhereDomain(entity, condition);
    }

    public override bool Equals(object obj) {
      return obj is WhereDomain && eq((WhereDomain) obj);
    }

    public virtual bool eq(WhereDomain obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqCondition(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.query.WhereDomain o1, elmevio.odl.intf.types.query.WhereDomain o2) {
      elmevio.odl.intf.types.erschema.EntityRef entity1 = o1.getEntity();
      elmevio.odl.intf.types.erschema.EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqCondition(elmevio.odl.intf.types.query.WhereDomain o1, elmevio.odl.intf.types.query.WhereDomain o2) {
      elmevio.odl.intf.types.query.ValueExpr condition1 = o1.getCondition();
      elmevio.odl.intf.types.query.ValueExpr condition2 = o2.getCondition();
      if (condition1 == null) {
        return condition2 == null;
      }
      return condition2 != null && condition1.eq(condition2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("condition=");
      buffer.append((object) getCondition());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= condition.GetHashCode() + -97590837;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
