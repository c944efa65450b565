/*
 * Immutable pairing of a string key with a SchemaBinary value; create and both setters require
 * each supplied field to be non-null. The setters return copies. eq compares the key by string
 * content and the value through SchemaBinary.eq. GetHashCode derives a cached hash from both
 * fields. DownloadedResources stores each element under the string getKey returns.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.resourcereader {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DownloadedResource : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1430347659;

    private int hash;

    private readonly string key;

    private readonly schema.runtime.datatypes.SchemaBinary value;

    /// <summary>
    /// Private. create, setKey and setValue check their inputs before reaching here.
    /// </summary>
    private DownloadedResource(string key, schema.runtime.datatypes.SchemaBinary value) {
      hash = 0;
      this.key = key;
      this.value = value;
    }

    public static elmevio.htmlparser.resourcereader.DownloadedResource create(string key, schema.runtime.datatypes.SchemaBinary value) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new DownloadedResource(key, value);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual schema.runtime.datatypes.SchemaBinary getValue() {
      return value;
    }

    /// <summary>
    /// Returns a copy under a different key with the same value. The receiver keeps its own key.
    /// </summary>
    public virtual elmevio.htmlparser.resourcereader.DownloadedResource setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new DownloadedResource(key, value);
    }

    public virtual elmevio.htmlparser.resourcereader.DownloadedResource setValue(schema.runtime.datatypes.SchemaBinary value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new DownloadedResource(key, value);
    }

    public override bool Equals(object obj) {
      return obj is DownloadedResource && eq((DownloadedResource) obj);
    }

    public virtual bool eq(DownloadedResource obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj) && eqValue(this, obj);
    }

    private static bool eqKey(elmevio.htmlparser.resourcereader.DownloadedResource o1, elmevio.htmlparser.resourcereader.DownloadedResource o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      // Compares key text through StringImpl.equals, so equal strings from different instances
      // match.
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqValue(elmevio.htmlparser.resourcereader.DownloadedResource o1, elmevio.htmlparser.resourcereader.DownloadedResource o2) {
      schema.runtime.datatypes.SchemaBinary value1 = o1.getValue();
      schema.runtime.datatypes.SchemaBinary value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      // Output looks like "{key=..., value=...}", with the value rendered by its own ToString.
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The first call computes TYPE_HASH XOR (StringImpl.hashCode(key) plus a constant) XOR
      // (value hash plus another constant) and caches it. A result of 0 is replaced by TYPE_HASH
      // so the cache is never mistaken for empty. The key term uses the string's content hash,
      // consistent with eqKey comparing content.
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
