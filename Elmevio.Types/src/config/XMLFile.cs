/*
 * Holds an immutable pair of a uri and an xsd string, built through create, which rejects null for
 * either. setUri and setXsd return a new XMLFile and leave the receiver unchanged. Equality
 * compares both strings with StringImpl.equals, and GetHashCode combines their StringImpl hashes
 * and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLFile : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1227232749;

    /// <summary>
    /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string uri;

    private readonly string xsd;

    /// <summary>
    /// Private, so every instance comes from create, setUri or setXsd, and each of these checks its
    /// argument for null first.
    /// </summary>
    private XMLFile(string uri, string xsd) {
      hash = 0;
      this.uri = uri;
      this.xsd = xsd;
    }

    public static elmevio.config.XMLFile create(string uri, string xsd) {
      schema.runtime.err.SchemaException.ensure(uri != null);
      schema.runtime.err.SchemaException.ensure(xsd != null);
      return new XMLFile(uri, xsd);
    }

    public virtual string getUri() {
      return uri;
    }

    public virtual string getXsd() {
      return xsd;
    }

    public virtual elmevio.config.XMLFile setUri(string uri) {
      schema.runtime.err.SchemaException.ensure(uri != null);
      return new XMLFile(uri, xsd);
    }

    public virtual elmevio.config.XMLFile setXsd(string xsd) {
      schema.runtime.err.SchemaException.ensure(xsd != null);
      return new XMLFile(uri, xsd);
    }

    public override bool Equals(object obj) {
      return obj is XMLFile && eq((XMLFile) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true before the two strings are
    /// compared.
    /// </summary>
    public virtual bool eq(XMLFile obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUri(this, obj) && eqXsd(this, obj);
    }

    private static bool eqUri(elmevio.config.XMLFile o1, elmevio.config.XMLFile o2) {
      string uri1 = o1.getUri();
      string uri2 = o2.getUri();
      if (uri1 == null) {
        return uri2 == null;
      }
      return uri2 != null && com.ms.vjsharp.lang.StringImpl.equals(uri1, (object) uri2);
    }

    private static bool eqXsd(elmevio.config.XMLFile o1, elmevio.config.XMLFile o2) {
      string xsd1 = o1.getXsd();
      string xsd2 = o2.getXsd();
      if (xsd1 == null) {
        return xsd2 == null;
      }
      return xsd2 != null && com.ms.vjsharp.lang.StringImpl.equals(xsd1, (object) xsd2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("uri=");
      buffer.append(getUri());
      buffer.append(", ");
      buffer.append("xsd=");
      buffer.append(getXsd());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(uri) + 1227390492;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(xsd) + 1227393401;
        // A combined value of 0 is replaced by TYPE_HASH so the cache test above does not
        // recompute on every call; two threads racing here store the same number.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
