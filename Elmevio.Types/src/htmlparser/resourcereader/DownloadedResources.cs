/*
 * Maps string keys to DownloadedResource elements, each stored under its own getKey, on top of an
 * ObjectRecord. Instances start from the shared EMPTY, which create also returns, and are derived
 * only through put and remove. Each of these returns a new DownloadedResources around the record
 * that ObjectRecord yields. tryGet and hasKey look entries up by key, and getAll copies the
 * elements into an array in iterator order. eq and GetHashCode ignore that order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.resourcereader {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DownloadedResources : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.htmlparser.resourcereader.DownloadedResources EMPTY = new DownloadedResources();

    private const int TYPE_HASH = -1391104354;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash. 0 means not yet computed.
    /// </summary>
    private int hash;

    private DownloadedResources(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Private, so callers start from EMPTY or create rather than building another empty instance.
    /// </summary>
    private DownloadedResources() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.htmlparser.resourcereader.DownloadedResources create() {
      return EMPTY;
    }

    public virtual bool eq(DownloadedResources obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size check comes first. With equal sizes and one entry per key, finding an equal
      // element in obj for every key here means both maps hold the same entries, so the loop
      // checks only one direction.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.htmlparser.resourcereader.DownloadedResource elem = DownloadedResources.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // Looks up obj by this element's own key. A null result, or an element that fails eqElem,
        // makes the maps unequal.
        elmevio.htmlparser.resourcereader.DownloadedResource other = obj.tryGet(getKey(elem));
        if (other == null || !DownloadedResources.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.htmlparser.resourcereader.DownloadedResource o1, elmevio.htmlparser.resourcereader.DownloadedResource o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is DownloadedResources && eq((DownloadedResources) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.htmlparser.resourcereader.DownloadedResource castElem(object obj) {
      return (elmevio.htmlparser.resourcereader.DownloadedResource) obj;
    }

    public virtual elmevio.htmlparser.resourcereader.DownloadedResource tryGet(string key) {
      return (elmevio.htmlparser.resourcereader.DownloadedResource) map.get(key);
    }

    public virtual elmevio.htmlparser.resourcereader.DownloadedResource[] getAll() {
      elmevio.htmlparser.resourcereader.DownloadedResource[] arr = new elmevio.htmlparser.resourcereader.DownloadedResource[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = DownloadedResources.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.htmlparser.resourcereader.DownloadedResources put(elmevio.htmlparser.resourcereader.DownloadedResource elem) {
      // Both the element and its key must be non-null. The element is stored under elem.getKey(),
      // so the key can't disagree with the element.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new DownloadedResources(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.htmlparser.resourcereader.DownloadedResource elem) {
      return elem.getKey();
    }

    /// <summary>
    /// Key must be non-null. The result wraps the record returned by map.removeKey.
    /// </summary>
    public virtual elmevio.htmlparser.resourcereader.DownloadedResources remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new DownloadedResources(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.htmlparser.resourcereader.DownloadedResource[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // all.Length equals size() here, so the separator is left out only after the last element.
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // XOR of every entry's hash, so the result doesn't depend on the order the iterator visits
      // entries, matching eq, which ignores order. An empty map leaves h at 0, which is stored as
      // TYPE_HASH so that 0 stays reserved as the not-computed marker.
      if (hash == 0) {
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
