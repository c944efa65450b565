/*
 * Immutable reference made of a required EntityRef and a required AttrRef. create, setEntity and
 * setAttr each check their argument for null and return a new object, leaving the receiver as it
 * was. eq compares the two parts with their own eq methods, and Equals adds the type check.
 * GetHashCode mixes both parts' hashes with per-field offsets and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityAttrRef : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed of the hash mix, and the fallback when the mix is 0, so hash stays non-zero once set.
    /// </summary>
    private const int TYPE_HASH = -992631969;

    /// <summary>
    /// 0 means not computed; GetHashCode fills it on first call.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntityRef entity;

    private readonly elmevio.odl.intf.types.erschema.AttrRef attr;

    private EntityAttrRef(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.AttrRef attr) {
      hash = 0;
      this.entity = entity;
      this.attr = attr;
    }

    public static elmevio.odl.intf.types.erschema.EntityAttrRef create(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new EntityAttrRef(entity, attr);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRef getAttr() {
      return attr;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityAttrRef setEntity(elmevio.odl.intf.types.erschema.EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new EntityAttrRef(entity, attr);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityAttrRef setAttr(elmevio.odl.intf.types.erschema.AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new EntityAttrRef(entity, attr);
    }

    public override bool Equals(object obj) {
      return obj is EntityAttrRef && eq((EntityAttrRef) obj);
    }

    public virtual bool eq(EntityAttrRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits: attr is compared only once the entities match.
      return eqEntity(this, obj) && eqAttr(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.erschema.EntityAttrRef o1, elmevio.odl.intf.types.erschema.EntityAttrRef o2) {
      elmevio.odl.intf.types.erschema.EntityRef entity1 = o1.getEntity();
      elmevio.odl.intf.types.erschema.EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqAttr(elmevio.odl.intf.types.erschema.EntityAttrRef o1, elmevio.odl.intf.types.erschema.EntityAttrRef o2) {
      elmevio.odl.intf.types.erschema.AttrRef attr1 = o1.getAttr();
      elmevio.odl.intf.types.erschema.AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    /// <summary>
    /// Prints as {entity=..., attr=...}, using each part's ToString through
    /// StringBuffer.append(Object).
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash gets its own offset before the XOR, so two parts with the same hash do
        // not cancel out; e.g. if both hash to 0, h is TYPE_HASH ^ 1672228147 ^ -606193855 rather
        // than TYPE_HASH.
        h ^= entity.GetHashCode() + 1672228147;
        h ^= attr.GetHashCode() + -606193855;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
