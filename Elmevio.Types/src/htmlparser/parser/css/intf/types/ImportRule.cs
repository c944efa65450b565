/*
 * Holds an import's uri string and its MediaList as an immutable pair; create and the setters
 * require both to be non-null. The setters return new instances. Equality compares the uri as a
 * string and the media lists through MediaList.eq, and the hash mixes both and is cached on first
 * use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ImportRule : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -176291743;

    /// <summary>
    /// Cached hash value; zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly string uri;

    private readonly elmevio.htmlparser.parser.css.intf.types.MediaList mediaList;

    private ImportRule(string uri, elmevio.htmlparser.parser.css.intf.types.MediaList mediaList) {
      hash = 0;
      this.uri = uri;
      this.mediaList = mediaList;
    }

    /// <summary>
    /// Both arguments are checked through SchemaException.ensure, and each setter repeats the check
    /// for the field it replaces.
    /// </summary>
    public static elmevio.htmlparser.parser.css.intf.types.ImportRule create(string uri, elmevio.htmlparser.parser.css.intf.types.MediaList mediaList) {
      schema.runtime.err.SchemaException.ensure(uri != null);
      schema.runtime.err.SchemaException.ensure(mediaList != null);
      return new ImportRule(uri, mediaList);
    }

    public virtual string getUri() {
      return uri;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.MediaList getMediaList() {
      return mediaList;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.ImportRule setUri(string uri) {
      schema.runtime.err.SchemaException.ensure(uri != null);
      return new ImportRule(uri, mediaList);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.ImportRule setMediaList(elmevio.htmlparser.parser.css.intf.types.MediaList mediaList) {
      schema.runtime.err.SchemaException.ensure(mediaList != null);
      return new ImportRule(uri, mediaList);
    }

    public override bool Equals(object obj) {
      return obj is ImportRule && eq((ImportRule) obj);
    }

    /// <summary>
    /// Reference equality short-circuits. Otherwise the uri is compared first with
    /// StringImpl.equals, and the media list comparison runs only when the uris match.
    /// </summary>
    public virtual bool eq(ImportRule obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUri(this, obj) && eqMediaList(this, obj);
    }

    private static bool eqUri(elmevio.htmlparser.parser.css.intf.types.ImportRule o1, elmevio.htmlparser.parser.css.intf.types.ImportRule o2) {
      string uri1 = o1.getUri();
      string uri2 = o2.getUri();
      if (uri1 == null) {
        return uri2 == null;
      }
      return uri2 != null && com.ms.vjsharp.lang.StringImpl.equals(uri1, (object) uri2);
    }

    private static bool eqMediaList(elmevio.htmlparser.parser.css.intf.types.ImportRule o1, elmevio.htmlparser.parser.css.intf.types.ImportRule o2) {
      elmevio.htmlparser.parser.css.intf.types.MediaList mediaList1 = o1.getMediaList();
      elmevio.htmlparser.parser.css.intf.types.MediaList mediaList2 = o2.getMediaList();
      if (mediaList1 == null) {
        return mediaList2 == null;
      }
      return mediaList2 != null && mediaList1.eq(mediaList2);
    }

    /// <summary>
    /// Produces {uri=..., mediaList=...}, with the uri inserted as a string and the media list
    /// rendered through its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("uri=");
      buffer.append(getUri());
      buffer.append(", ");
      buffer.append("mediaList=");
      buffer.append((object) getMediaList());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the type seed with the uri's string hash and the media list hash, each offset by its
    /// own constant. MediaList's GetHashCode must agree with MediaList.eq for this hash to stay
    /// consistent with eq. A zero result is replaced by TYPE_HASH so the cache test does not treat
    /// it as unset.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(uri) + 1227390492;
        h ^= mediaList.GetHashCode() + -1391036590;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
