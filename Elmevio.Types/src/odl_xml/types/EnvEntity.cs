/*
 * Immutable pair of a key string and an entity string, both required to be non-null by create,
 * setKey and setEntity. The setters return a fresh EnvEntity with one field replaced and leave
 * this one unchanged. Equality compares both strings through StringImpl.equals. The hash XORs both
 * string hashes into TYPE_HASH and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvEntity : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2002080528;

    private int hash;

    private readonly string key;

    private readonly string entity;

    /// <summary>
    /// Does no null checks itself: create, setKey and setEntity check their argument first, and the
    /// other field comes from an existing instance.
    /// </summary>
    private EnvEntity(string key, string entity) {
      hash = 0;
      this.key = key;
      this.entity = entity;
    }

    public static elmevio.odl_xml.types.EnvEntity create(string key, string entity) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new EnvEntity(key, entity);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual string getEntity() {
      return entity;
    }

    /// <summary>
    /// Returns a new instance carrying the new key and this instance's entity.
    /// </summary>
    public virtual elmevio.odl_xml.types.EnvEntity setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EnvEntity(key, entity);
    }

    public virtual elmevio.odl_xml.types.EnvEntity setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new EnvEntity(key, entity);
    }

    public override bool Equals(object obj) {
      return obj is EnvEntity && eq((EnvEntity) obj);
    }

    public virtual bool eq(EnvEntity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both helpers must agree, so a matching key with a different entity gives false.
      return eqKey(this, obj) && eqEntity(this, obj);
    }

    /// <summary>
    /// The null branch treats two null keys as equal; a null key against a non-null one is unequal.
    /// </summary>
    private static bool eqKey(elmevio.odl_xml.types.EnvEntity o1, elmevio.odl_xml.types.EnvEntity o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqEntity(elmevio.odl_xml.types.EnvEntity o1, elmevio.odl_xml.types.EnvEntity o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    /// <summary>
    /// Produces text such as {key=k, entity=e}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each string hash gets its own added constant before the XOR, so swapping the key and
        // entity values generally changes the hash.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        // A zero result is replaced by TYPE_HASH, so the cache check does not recompute forever.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
