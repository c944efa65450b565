/*
 * Pairs a string key with an RSImage value in an immutable record. create and each setter reject
 * null for the field they take and return a new Resource, leaving the receiver as it was. Equality
 * matches the key by content and the image through RSImage.eq, and the hash is built from both and
 * cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Resource : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -276420562;

    /// <summary>
    /// Zero until GetHashCode has run.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly RSImage value;

    private Resource(string key, RSImage value) {
      hash = 0;
      this.key = key;
      this.value = value;
    }

    public static elmevio.convertschema.Resource create(string key, RSImage value) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new Resource(key, value);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual RSImage getValue() {
      return value;
    }

    public virtual elmevio.convertschema.Resource setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new Resource(key, value);
    }

    /// <summary>
    /// Returns a copy with the new image and this resource's key.
    /// </summary>
    public virtual elmevio.convertschema.Resource setValue(RSImage value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new Resource(key, value);
    }

    public override bool Equals(object obj) {
      return obj is Resource && eq((Resource) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the key and then the value
    /// must match.
    /// </summary>
    public virtual bool eq(Resource obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj) && eqValue(this, obj);
    }

    /// <summary>
    /// Compares keys by content through StringImpl.equals, with two nulls counting as equal.
    /// </summary>
    private static bool eqKey(elmevio.convertschema.Resource o1, elmevio.convertschema.Resource o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqValue(elmevio.convertschema.Resource o1, elmevio.convertschema.Resource o2) {
      RSImage value1 = o1.getValue();
      RSImage value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    /// <summary>
    /// Gives {key=..., value=...}, with the image formatted by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the key's StringImpl.hashCode and the image's GetHashCode, each plus a fixed offset,
    /// into TYPE_HASH. It stores TYPE_HASH instead of a zero result so zero can keep marking the
    /// empty cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= value.GetHashCode() + -1593319903;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
