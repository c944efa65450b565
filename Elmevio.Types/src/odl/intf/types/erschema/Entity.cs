/*
 * Immutable pair of a required RecAttrType and an isReturnEntity flag. create and the two set
 * methods each build a new Entity, with create and setAttr refusing a null attr. eq compares attr
 * with RecAttrType.eq and the flags directly. The hash is computed on first request and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Entity : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value of the hash mix, and its replacement when the mix comes out 0, which keeps
    /// the cached value non-zero.
    /// </summary>
    private const int TYPE_HASH = 2080559107;

    /// <summary>
    /// 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.RecAttrType attr;

    private readonly bool isReturnEntity;

    private Entity(elmevio.odl.intf.types.erschema.RecAttrType attr, bool isReturnEntity) {
      hash = 0;
      this.attr = attr;
      this.isReturnEntity = isReturnEntity;
    }

    public static elmevio.odl.intf.types.erschema.Entity create(elmevio.odl.intf.types.erschema.RecAttrType attr, bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new Entity(attr, isReturnEntity);
    }

    public virtual elmevio.odl.intf.types.erschema.RecAttrType getAttr() {
      return attr;
    }

    public virtual bool getIsReturnEntity() {
      return isReturnEntity;
    }

    public virtual elmevio.odl.intf.types.erschema.Entity setAttr(elmevio.odl.intf.types.erschema.RecAttrType attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new Entity(attr, isReturnEntity);
    }

    /// <summary>
    /// Returns a new instance even when the flag is unchanged; the receiver keeps its old value.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.Entity setIsReturnEntity(bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Entity(attr, isReturnEntity);
    }

    public override bool Equals(object obj) {
      return obj is Entity && eq((Entity) obj);
    }

    public virtual bool eq(Entity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && stops after attr when the attributes differ.
      return eqAttr(this, obj) && eqIsReturnEntity(this, obj);
    }

    private static bool eqAttr(elmevio.odl.intf.types.erschema.Entity o1, elmevio.odl.intf.types.erschema.Entity o2) {
      elmevio.odl.intf.types.erschema.RecAttrType attr1 = o1.getAttr();
      elmevio.odl.intf.types.erschema.RecAttrType attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqIsReturnEntity(elmevio.odl.intf.types.erschema.Entity o1, elmevio.odl.intf.types.erschema.Entity o2) {
      return o1.getIsReturnEntity() == o2.getIsReturnEntity();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("isReturnEntity=");
      buffer.append(getIsReturnEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // attr is dereferenced without a check, relying on create and setAttr having refused null.
        h ^= attr.GetHashCode() + -606193855;
        // The two flag constants are bitwise complements (~2016324402 is -2016324403), so before
        // the zero check, entities with the same attr but opposite flags get mixes that are exact
        // bitwise complements of each other.
        h ^= !isReturnEntity ? 2016324402 : -2016324403;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
