/*
 * Immutable map from string keys to string values kept in an ObjectRecord. put and remove return a
 * new instance around the record that ObjectRecord hands back, and reads go through hasKey,
 * tryGet, tryGetEntry, getAll and getAllValues. Equality compares sizes and then looks each key up
 * in the other map, and the hash is cached after its first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LinkParams : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map on ObjectRecord.ZERO.
    /// </summary>
    public static readonly elmevio.reportschema.LinkParams EMPTY = new LinkParams();

    private const int TYPE_HASH = -1561653696;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private LinkParams(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public LinkParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// After the null, reference and size checks, each key of this map must be present in obj with
    /// an equal value, so for example {a=x} and {a=y} pass the size check but differ at the value
    /// check.
    /// </summary>
    public virtual bool eq(LinkParams obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.reportschema.LinkParams.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !LinkParams.eqElem(LinkParams.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Null values are equal only to null; otherwise strings compare by content.
    /// </summary>
    private static bool eqElem(string o1, string o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && com.ms.vjsharp.lang.StringImpl.equals(o1, (object) o2);
    }

    public override bool Equals(object obj) {
      return obj is LinkParams && eq((LinkParams) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static string castElem(object obj) {
      return (string) obj;
    }

    public virtual string tryGet(string key) {
      return (string) map.get(key);
    }

    /// <summary>
    /// Returns null when the key is absent instead of an entry.
    /// </summary>
    public virtual elmevio.reportschema.LinkParams.Entry tryGetEntry(string key) {
      return hasKey(key) ? new LinkParams.Entry(key, LinkParams.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Fills an array sized to the map in the record's iteration order; getAllValues uses the same
    /// order for the values alone.
    /// </summary>
    public virtual elmevio.reportschema.LinkParams.Entry[] getAll() {
      elmevio.reportschema.LinkParams.Entry[] arr = new elmevio.reportschema.LinkParams.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new LinkParams.Entry(entry.key, LinkParams.castElem(entry.value));
      }
      return arr;
    }

    public virtual string[] getAllValues() {
      string[] arr = new string[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = LinkParams.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Both key and value must be non-null; the result is a new map, and this one keeps its old
    /// contents.
    /// </summary>
    public virtual elmevio.reportschema.LinkParams put(string key, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new LinkParams(map.put(key, (object) elem));
    }

    /// <summary>
    /// Only a null key fails the check here.
    /// </summary>
    public virtual elmevio.reportschema.LinkParams remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new LinkParams(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Prints each pair as "key = value", so a map of a to x and b to y prints as "[a = x, b = y]".
    /// </summary>
    public override string ToString() {
      elmevio.reportschema.LinkParams.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append(all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts at 1 and XORs in valueHash | ~keyHash for each entry; XOR does not depend on order,
    /// so equal maps hash alike whatever order the record iterates in. A 0 result is stored as
    /// TYPE_HASH so the cache never stays at its not-computed value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Read-only key and value pair returned by tryGetEntry and getAll, and used by eq to compare
    /// values.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly string value;

      public Entry(string key, string value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
