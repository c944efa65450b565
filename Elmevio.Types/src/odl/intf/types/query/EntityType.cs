/*
 * Immutable record that pairs an EntityRefOption with an iterate flag. New values come from create
 * or from the setEntity/setIterate copies, and in both paths the entity must be non-null. Equality
 * requires EntityRefOption.eq on the entity and the same flag value. The hash combines both fields
 * and is cached on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 510466525;

    private int hash;

    private readonly elmevio.odl.intf.types.query.EntityRefOption entity;

    /// <summary>
    /// Any bool is accepted, so the ensure(true) checks beside it never fail.
    /// </summary>
    private readonly bool iterate;

    private EntityType(elmevio.odl.intf.types.query.EntityRefOption entity, bool iterate) {
      hash = 0;
      this.entity = entity;
      this.iterate = iterate;
    }

    public static elmevio.odl.intf.types.query.EntityType create(elmevio.odl.intf.types.query.EntityRefOption entity, bool iterate) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityType(entity, iterate);
    }

    public virtual elmevio.odl.intf.types.query.EntityRefOption getEntity() {
      return entity;
    }

    public virtual bool getIterate() {
      return iterate;
    }

    /// <summary>
    /// Keeps iterate unchanged and swaps in the new entity option, leaving the receiver untouched.
    /// setIterate does the reverse.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.EntityType setEntity(elmevio.odl.intf.types.query.EntityRefOption entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new EntityType(entity, iterate);
    }

    public virtual elmevio.odl.intf.types.query.EntityType setIterate(bool iterate) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityType(entity, iterate);
    }

    public override bool Equals(object obj) {
      return obj is EntityType && eq((EntityType) obj);
    }

    public virtual bool eq(EntityType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqIterate(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.query.EntityType o1, elmevio.odl.intf.types.query.EntityType o2) {
      elmevio.odl.intf.types.query.EntityRefOption entity1 = o1.getEntity();
      elmevio.odl.intf.types.query.EntityRefOption entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqIterate(elmevio.odl.intf.types.query.EntityType o1, elmevio.odl.intf.types.query.EntityType o2) {
      return o1.getIterate() == o2.getIterate();
    }

    /// <summary>
    /// Prints the form {entity=..., iterate=...}, with the entity option's own text and the flag
    /// appended through StringBuffer's boolean append.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("iterate=");
      buffer.append(getIterate());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The flag contributes 287315669 when false and its bitwise complement, -287315670, when true.
    /// The two settings of the same entity therefore XOR to different hashes, and this holds even
    /// when the zero-to-TYPE_HASH substitution applies.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= !iterate ? 287315669 : -287315670;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
