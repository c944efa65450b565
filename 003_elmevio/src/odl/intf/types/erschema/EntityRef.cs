using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1263390096;

    private int hash;

    private readonly string entityName;

    private EntityRef(string entityName) {
      hash = 0;
      this.entityName = entityName;
    }

    public static elmevio.odl.intf.types.erschema.EntityRef create(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityRef(entityName);
    }

    public virtual string getEntityName() {
      return entityName;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef setEntityName(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityRef(entityName);
    }

    public override bool Equals(object obj) {
      return obj is EntityRef && eq((EntityRef) obj);
    }

    public virtual bool eq(EntityRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntityName(this, obj);
    }

    private static bool eqEntityName(elmevio.odl.intf.types.erschema.EntityRef o1, elmevio.odl.intf.types.erschema.EntityRef o2) {
      string entityName1 = o1.getEntityName();
      string entityName2 = o2.getEntityName();
      if (entityName1 == null) {
        return entityName2 == null;
      }
      return entityName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entityName1, (object) entityName2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entityName=");
      buffer.append(getEntityName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
