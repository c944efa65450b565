/*
 * Immutable pair of an EntityRef and an AttrRef. create and both set methods reject null before
 * calling the private constructor, so every instance holds two non-null parts. A set method
 * returns a new pair with one part replaced and leaves the receiver unchanged. Equality compares
 * the parts with their own eq, and the hash is computed on first request and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttributeClipboard : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 382353018;

    /// <summary>
    /// Cached hash, where 0 means not computed yet; GetHashCode never stores 0, so it computes the
    /// value once at most.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntityRef entity;

    private readonly elmevio.odl.intf.types.erschema.AttrRef attribute;

    /// <summary>
    /// Does no checks of its own; every caller runs SchemaException.ensure on both arguments first.
    /// </summary>
    private AttributeClipboard(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.AttrRef attribute) {
      hash = 0;
      this.entity = entity;
      this.attribute = attribute;
    }

    public static elmevio.reportschema.clipboard.AttributeClipboard create(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.AttrRef attribute) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboard(entity, attribute);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRef getAttribute() {
      return attribute;
    }

    /// <summary>
    /// Returns a new pair with this entity and the current attribute.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.AttributeClipboard setEntity(elmevio.odl.intf.types.erschema.EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new AttributeClipboard(entity, attribute);
    }

    public virtual elmevio.reportschema.clipboard.AttributeClipboard setAttribute(elmevio.odl.intf.types.erschema.AttrRef attribute) {
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboard(entity, attribute);
    }

    public override bool Equals(object obj) {
      return obj is AttributeClipboard && eq((AttributeClipboard) obj);
    }

    public virtual bool eq(AttributeClipboard obj) {
      if (obj == null) {
        return false;
      }
      // Same reference means equal without comparing the parts.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqAttribute(this, obj);
    }

    private static bool eqEntity(elmevio.reportschema.clipboard.AttributeClipboard o1, elmevio.reportschema.clipboard.AttributeClipboard o2) {
      elmevio.odl.intf.types.erschema.EntityRef entity1 = o1.getEntity();
      elmevio.odl.intf.types.erschema.EntityRef entity2 = o2.getEntity();
      // The null branches cannot be reached for instances from create, because both fields are
      // checked there; they keep the comparison total anyway.
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqAttribute(elmevio.reportschema.clipboard.AttributeClipboard o1, elmevio.reportschema.clipboard.AttributeClipboard o2) {
      elmevio.odl.intf.types.erschema.AttrRef attribute1 = o1.getAttribute();
      elmevio.odl.intf.types.erschema.AttrRef attribute2 = o2.getAttribute();
      if (attribute1 == null) {
        return attribute2 == null;
      }
      return attribute2 != null && attribute1.eq(attribute2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("attribute=");
      buffer.append((object) getAttribute());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The seed is XORed with each part's hash plus a fixed offset. If the result were 0, the seed
    /// is stored instead, so a later call does not mistake the cache for empty and recompute every
    /// time.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= attribute.GetHashCode() + 776806220;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
