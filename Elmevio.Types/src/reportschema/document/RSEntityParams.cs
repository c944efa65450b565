/*
 * Maps caller-supplied string keys to RSEntityParam values as an immutable collection over an
 * ObjectRecord. Because RSEntityParam carries no key of its own, lookups return either the bare
 * value (tryGet, getAllValues) or a key/value Entry (tryGetEntry, getAll). put and remove build
 * new instances around the record returned by map.put or map.removeKey. eq matches the entries key
 * by key. GetHashCode folds key and value hashes together with XOR, so iteration order does not
 * change the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSEntityParams : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.reportschema.document.RSEntityParams EMPTY = new RSEntityParams();

    private const int TYPE_HASH = -588310486;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not computed.
    /// </summary>
    private int hash;

    private RSEntityParams(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Unlike the map constructor, this one is public. It gives a collection with the same empty
    /// contents as EMPTY, but as a separate object.
    /// </summary>
    public RSEntityParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(RSEntityParams obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal sizes plus every key of this collection being present in obj with an equal value
      // means the key sets are identical, so obj is not walked separately.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null only when obj lacks the key, which is how a missing key is
        // detected here.
        elmevio.reportschema.document.RSEntityParams.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RSEntityParams.eqElem(RSEntityParams.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.reportschema.document.RSEntityParam o1, elmevio.reportschema.document.RSEntityParam o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RSEntityParams && eq((RSEntityParams) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.reportschema.document.RSEntityParam castElem(object obj) {
      return (elmevio.reportschema.document.RSEntityParam) obj;
    }

    public virtual elmevio.reportschema.document.RSEntityParam tryGet(string key) {
      return (elmevio.reportschema.document.RSEntityParam) map.get(key);
    }

    public virtual elmevio.reportschema.document.RSEntityParams.Entry tryGetEntry(string key) {
      // hasKey is checked first, so an absent key yields null rather than an Entry that wraps a
      // null value.
      return hasKey(key) ? new RSEntityParams.Entry(key, RSEntityParams.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Entries come out in the order map.iterator yields them. getAllValues walks the same iterator
    /// and drops the keys.
    /// </summary>
    public virtual elmevio.reportschema.document.RSEntityParams.Entry[] getAll() {
      elmevio.reportschema.document.RSEntityParams.Entry[] arr = new elmevio.reportschema.document.RSEntityParams.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RSEntityParams.Entry(entry.key, RSEntityParams.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.reportschema.document.RSEntityParam[] getAllValues() {
      elmevio.reportschema.document.RSEntityParam[] arr = new elmevio.reportschema.document.RSEntityParam[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RSEntityParams.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.reportschema.document.RSEntityParams put(string key, elmevio.reportschema.document.RSEntityParam elem) {
      // Both the key and the element must be non-null. The result wraps whatever record map.put
      // returns, while this instance keeps its own readonly map.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RSEntityParams(map.put(key, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSEntityParams remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RSEntityParams(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.reportschema.document.RSEntityParams.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        // A separator goes after every entry but the last, giving for example "[a = x, b = y]".
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // Each entry contributes valueHash OR the complement of keyHash, so every 0 bit of the
          // key hash forces that bit of the term to 1. Example: keyHash -2 gives ~keyHash 1; with
          // valueHash 4 the term is 4 | 1 = 5, and from the start value 1 the result is 1 ^ 5 = 4.
          // XOR keeps the total independent of iteration order.
          h ^= valueHash | ~keyHash;
        }
        // An empty collection keeps the start value and hashes to 1. A computed 0 is replaced by
        // TYPE_HASH so the cache check keeps its meaning.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Plain key/value pair handed out by tryGetEntry and getAll. It holds the key next to the
    /// value because RSEntityParam has no key field.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.reportschema.document.RSEntityParam value;

      public Entry(string key, elmevio.reportschema.document.RSEntityParam value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
