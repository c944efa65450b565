using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttributeFixerMsg : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -327158981;

    private int hash;

    private readonly string entity;

    private readonly string attribute;

    private AttributeFixerMsg(string entity, string attribute) {
      hash = 0;
      this.entity = entity;
      this.attribute = attribute;
    }

    public static elmevio.odl.intf.types.fixer.AttributeFixerMsg create(string entity, string attribute) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeFixerMsg(entity, attribute);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual string getAttribute() {
      return attribute;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new AttributeFixerMsg(entity, attribute);
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg setAttribute(string attribute) {
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeFixerMsg(entity, attribute);
    }

    public override bool Equals(object obj) {
      return obj is AttributeFixerMsg && eq((AttributeFixerMsg) obj);
    }

    public virtual bool eq(AttributeFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqAttribute(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.fixer.AttributeFixerMsg o1, elmevio.odl.intf.types.fixer.AttributeFixerMsg o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqAttribute(elmevio.odl.intf.types.fixer.AttributeFixerMsg o1, elmevio.odl.intf.types.fixer.AttributeFixerMsg o2) {
      string attribute1 = o1.getAttribute();
      string attribute2 = o2.getAttribute();
      if (attribute1 == null) {
        return attribute2 == null;
      }
      return attribute2 != null && com.ms.vjsharp.lang.StringImpl.equals(attribute1, (object) attribute2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("attribute=");
      buffer.append(getAttribute());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(attribute) + 776806220;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
