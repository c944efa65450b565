using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelationshipFixerMsg : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1054234391;

    private int hash;

    private readonly string entity;

    private readonly string relationship;

    private RelationshipFixerMsg(string entity, string relationship) {
      hash = 0;
      this.entity = entity;
      this.relationship = relationship;
    }

    public static elmevio.odl.intf.types.fixer.RelationshipFixerMsg create(string entity, string relationship) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(relationship != null);
      return new RelationshipFixerMsg(entity, relationship);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual string getRelationship() {
      return relationship;
    }

    public virtual elmevio.odl.intf.types.fixer.RelationshipFixerMsg setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new RelationshipFixerMsg(entity, relationship);
    }

    public virtual elmevio.odl.intf.types.fixer.RelationshipFixerMsg setRelationship(string relationship) {
      schema.runtime.err.SchemaException.ensure(relationship != null);
      return new RelationshipFixerMsg(entity, relationship);
    }

    public override bool Equals(object obj) {
      return obj is RelationshipFixerMsg && eq((RelationshipFixerMsg) obj);
    }

    public virtual bool eq(RelationshipFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqRelationship(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.fixer.RelationshipFixerMsg o1, elmevio.odl.intf.types.fixer.RelationshipFixerMsg o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqRelationship(elmevio.odl.intf.types.fixer.RelationshipFixerMsg o1, elmevio.odl.intf.types.fixer.RelationshipFixerMsg o2) {
      string relationship1 = o1.getRelationship();
      string relationship2 = o2.getRelationship();
      if (relationship1 == null) {
        return relationship2 == null;
      }
      return relationship2 != null && com.ms.vjsharp.lang.StringImpl.equals(relationship1, (object) relationship2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("relationship=");
      buffer.append(getRelationship());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(relationship) + 1305117576;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
