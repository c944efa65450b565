using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityItemPosFixerMsg : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1001822077;

    private int hash;

    private readonly string entity;

    private readonly elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos;

    private EntityItemPosFixerMsg(string entity, elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      hash = 0;
      this.entity = entity;
      this.pos = pos;
    }

    public static elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg create(string entity, elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new EntityItemPosFixerMsg(entity, pos);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg getPos() {
      return pos;
    }

    public virtual elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new EntityItemPosFixerMsg(entity, pos);
    }

    public virtual elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg setPos(elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new EntityItemPosFixerMsg(entity, pos);
    }

    public override bool Equals(object obj) {
      return obj is EntityItemPosFixerMsg && eq((EntityItemPosFixerMsg) obj);
    }

    public virtual bool eq(EntityItemPosFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqPos(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o1, elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqPos(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o1, elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o2) {
      elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos1 = o1.getPos();
      elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= pos.GetHashCode() + 1227385604;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
