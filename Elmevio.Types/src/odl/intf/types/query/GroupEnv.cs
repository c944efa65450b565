/*
 * Holds an immutable pair of an EntityType and a PrevElem, both required to be non-null when built
 * through create or either set method. The set methods return a new GroupEnv with one field
 * replaced and leave the receiver unchanged. Equality compares both fields through their own eq
 * methods. The hash is computed once, cached, and mixes the hashes of both fields. Unlike the
 * neighbouring query types, it has no schema traversal or builder.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupEnv : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 570980878;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.EntityType entity;

    private readonly elmevio.odl.intf.types.query.PrevElem prevElem;

    /// <summary>
    /// Performs no null checks itself; create and the set methods make them before calling it.
    /// </summary>
    private GroupEnv(elmevio.odl.intf.types.query.EntityType entity, elmevio.odl.intf.types.query.PrevElem prevElem) {
      hash = 0;
      this.entity = entity;
      this.prevElem = prevElem;
    }

    public static elmevio.odl.intf.types.query.GroupEnv create(elmevio.odl.intf.types.query.EntityType entity, elmevio.odl.intf.types.query.PrevElem prevElem) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(prevElem != null);
      return new GroupEnv(entity, prevElem);
    }

    public virtual elmevio.odl.intf.types.query.EntityType getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.query.PrevElem getPrevElem() {
      return prevElem;
    }

    /// <summary>
    /// Returns a copy with entity replaced and prevElem kept; the receiver is not changed.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.GroupEnv setEntity(elmevio.odl.intf.types.query.EntityType entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new GroupEnv(entity, prevElem);
    }

    /// <summary>
    /// Returns a copy with prevElem replaced and entity kept.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.GroupEnv setPrevElem(elmevio.odl.intf.types.query.PrevElem prevElem) {
      schema.runtime.err.SchemaException.ensure(prevElem != null);
      return new GroupEnv(entity, prevElem);
    }

    public override bool Equals(object obj) {
      return obj is GroupEnv && eq((GroupEnv) obj);
    }

    public virtual bool eq(GroupEnv obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both fields must match through their own eq methods, not through Equals.
      return eqEntity(this, obj) && eqPrevElem(this, obj);
    }

    /// <summary>
    /// Treats two nulls as equal and a single null as unequal before calling eq, so eq is never
    /// handed null.
    /// </summary>
    private static bool eqEntity(elmevio.odl.intf.types.query.GroupEnv o1, elmevio.odl.intf.types.query.GroupEnv o2) {
      elmevio.odl.intf.types.query.EntityType entity1 = o1.getEntity();
      elmevio.odl.intf.types.query.EntityType entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqPrevElem(elmevio.odl.intf.types.query.GroupEnv o1, elmevio.odl.intf.types.query.GroupEnv o2) {
      elmevio.odl.intf.types.query.PrevElem prevElem1 = o1.getPrevElem();
      elmevio.odl.intf.types.query.PrevElem prevElem2 = o2.getPrevElem();
      if (prevElem1 == null) {
        return prevElem2 == null;
      }
      return prevElem2 != null && prevElem1.eq(prevElem2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("prevElem=");
      buffer.append((object) getPrevElem());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field hash is offset by its own constant before the XOR, so the two fields do not
    /// contribute symmetrically. A total of 0 becomes TYPE_HASH so that 0 keeps meaning not
    /// computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= prevElem.GetHashCode() + 1520731570;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
