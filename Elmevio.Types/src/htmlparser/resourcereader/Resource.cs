/*
 * Immutable wrapper around one non-null string key. create and setKey check the key and return new
 * instances. eq compares key text, and the hash is derived from the key once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.resourcereader {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Resource : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -276420562;

    private int hash;

    private readonly string key;

    /// <summary>
    /// Private. create and setKey perform the null check before calling here.
    /// </summary>
    private Resource(string key) {
      hash = 0;
      this.key = key;
    }

    public static elmevio.htmlparser.resourcereader.Resource create(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new Resource(key);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.htmlparser.resourcereader.Resource setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new Resource(key);
    }

    public override bool Equals(object obj) {
      return obj is Resource && eq((Resource) obj);
    }

    public virtual bool eq(Resource obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj);
    }

    private static bool eqKey(elmevio.htmlparser.resourcereader.Resource o1, elmevio.htmlparser.resourcereader.Resource o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      // Compares content through StringImpl.equals, so two Resources built from separate but equal
      // strings are equal.
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // TYPE_HASH XOR (StringImpl.hashCode(key) plus a constant), cached after the first call. A
      // result of 0 is stored as TYPE_HASH so the sentinel is not reused. The key term uses the
      // same string hash and offset as the key term in DownloadedResource.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
