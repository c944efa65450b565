/*
 * An immutable value that holds a single EntitiesIndex. It is built through create and changed
 * only by setEntities, which returns a fresh instance and leaves this one as it was. Equality
 * compares the wrapped index through its own eq, and the hash code is computed once on first use
 * and then kept.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ODDLIndex : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -335646283;

    /// <summary>
    /// Cached hash code. A value of 0 means it has not been computed yet, so GetHashCode never
    /// stores 0 here.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntitiesIndex entities;

    private ODDLIndex(elmevio.odl.intf.types.erschema.EntitiesIndex entities) {
      hash = 0;
      this.entities = entities;
    }

    /// <summary>
    /// The constructor is private, so this method and setEntities are the only ways to build an
    /// instance. Both reject null, which means entities is never null afterward.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.ODDLIndex create(elmevio.odl.intf.types.erschema.EntitiesIndex entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new ODDLIndex(entities);
    }

    public virtual elmevio.odl.intf.types.erschema.EntitiesIndex getEntities() {
      return entities;
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLIndex setEntities(elmevio.odl.intf.types.erschema.EntitiesIndex entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new ODDLIndex(entities);
    }

    public override bool Equals(object obj) {
      return obj is ODDLIndex && eq((ODDLIndex) obj);
    }

    public virtual bool eq(ODDLIndex obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntities(this, obj);
    }

    private static bool eqEntities(elmevio.odl.intf.types.erschema.ODDLIndex o1, elmevio.odl.intf.types.erschema.ODDLIndex o2) {
      elmevio.odl.intf.types.erschema.EntitiesIndex entities1 = o1.getEntities();
      elmevio.odl.intf.types.erschema.EntitiesIndex entities2 = o2.getEntities();
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entities=");
      buffer.append((object) getEntities());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Recomputes only while the cache still holds 0. If the entities hash plus its offset
      // equalled TYPE_HASH, the XOR would give 0. The fallback then stores TYPE_HASH, so later
      // calls still find a filled cache.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entities.GetHashCode() + 693468433;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
