/*
 * Holds an immutable pairing of an entity name with its AttrPrivileges, with value equality,
 * hashing and a brace-delimited text form. Instances come only from create or from the two
 * setters. Each of these checks its argument with SchemaException.ensure and returns a new object
 * instead of changing this one. Equals, eq and GetHashCode all use both fields, so two instances
 * built from equal values behave alike as map keys.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityPrivilege : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and also the value stored when the mixed fields cancel to 0, so a
    /// computed hash is never left at 0.
    /// </summary>
    private const int TYPE_HASH = -2005886482;

    /// <summary>
    /// Lazily cached hash code, where 0 means not yet computed. The fields are readonly, so once a
    /// value is cached it stays valid for the life of the object.
    /// </summary>
    private int hash;

    private readonly string entityName;

    private readonly elmevio.odl.intf.types.erschema.AttrPrivileges attrs;

    /// <summary>
    /// Private, so every instance goes through create or a setter, where the null checks happen.
    /// </summary>
    private EntityPrivilege(string entityName, elmevio.odl.intf.types.erschema.AttrPrivileges attrs) {
      hash = 0;
      this.entityName = entityName;
      this.attrs = attrs;
    }

    public static elmevio.odl.intf.types.erschema.EntityPrivilege create(string entityName, elmevio.odl.intf.types.erschema.AttrPrivileges attrs) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityPrivilege(entityName, attrs);
    }

    public virtual string getEntityName() {
      return entityName;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrPrivileges getAttrs() {
      return attrs;
    }

    /// <summary>
    /// Returns a copy with only the name replaced; this instance is left as it was and the same
    /// attrs reference is passed on.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EntityPrivilege setEntityName(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityPrivilege(entityName, attrs);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityPrivilege setAttrs(elmevio.odl.intf.types.erschema.AttrPrivileges attrs) {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityPrivilege(entityName, attrs);
    }

    public override bool Equals(object obj) {
      return obj is EntityPrivilege && eq((EntityPrivilege) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares the name as a
    /// string, then the privileges through AttrPrivileges.eq, and skips attrs when the names
    /// already differ.
    /// </summary>
    public virtual bool eq(EntityPrivilege obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntityName(this, obj) && eqAttrs(this, obj);
    }

    /// <summary>
    /// Treats two nulls as equal and a single null as unequal before comparing contents, so a null
    /// name is never dereferenced here.
    /// </summary>
    private static bool eqEntityName(elmevio.odl.intf.types.erschema.EntityPrivilege o1, elmevio.odl.intf.types.erschema.EntityPrivilege o2) {
      string entityName1 = o1.getEntityName();
      string entityName2 = o2.getEntityName();
      if (entityName1 == null) {
        return entityName2 == null;
      }
      return entityName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entityName1, (object) entityName2);
    }

    private static bool eqAttrs(elmevio.odl.intf.types.erschema.EntityPrivilege o1, elmevio.odl.intf.types.erschema.EntityPrivilege o2) {
      elmevio.odl.intf.types.erschema.AttrPrivileges attrs1 = o1.getAttrs();
      elmevio.odl.intf.types.erschema.AttrPrivileges attrs2 = o2.getAttrs();
      if (attrs1 == null) {
        return attrs2 == null;
      }
      return attrs2 != null && attrs1.eq(attrs2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entityName=");
      buffer.append(getEntityName());
      buffer.append(", ");
      buffer.append("attrs=");
      buffer.append((object) getAttrs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is offset by its own constant before the XOR, so the same hash in a different
        // field contributes a different amount.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
        h ^= attrs.GetHashCode() + -1612140206;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
