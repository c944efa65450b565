/*
 * Maps string keys to UFRelArray lists, kept in an ObjectRecord, and never changes in place. put
 * and remove wrap the record returned by the backing put or removeKey in a new dictionary. Two
 * dictionaries are equal when they have the same size and each key here maps, in the other, to a
 * UFRelArray that is eq-equal, so iteration order plays no part. The hash is an XOR over the
 * entries and is cached after the first call. getAll and getAllValues copy the entries into new
 * arrays.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFRelArrayDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty dictionary over ObjectRecord.ZERO, a starting point for put.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.UFRelArrayDict EMPTY = new UFRelArrayDict();

    private const int TYPE_HASH = -1659818425;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, 0 until computed.
    /// </summary>
    private int hash;

    private UFRelArrayDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public UFRelArrayDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Quick exits come first: null, then the same reference, then a size mismatch, before any
    /// entry is looked at.
    /// </summary>
    public virtual bool eq(UFRelArrayDict obj) {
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
        // A key missing from obj gives a null entry, which makes the dictionaries unequal.
        elmevio.ufn.intf.types.UFRelArrayDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !UFRelArrayDict.eqElem(UFRelArrayDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Two null lists count as equal; otherwise the lists are compared with UFRelArray.eq.
    /// </summary>
    private static bool eqElem(elmevio.ufn.intf.types.UFRelArray o1, elmevio.ufn.intf.types.UFRelArray o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is UFRelArrayDict && eq((UFRelArrayDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ufn.intf.types.UFRelArray castElem(object obj) {
      return (elmevio.ufn.intf.types.UFRelArray) obj;
    }

    /// <summary>
    /// Casts the result of map.get without asking hasKey first; tryGetEntry is the version that
    /// checks.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelArray tryGet(string key) {
      return (elmevio.ufn.intf.types.UFRelArray) map.get(key);
    }

    public virtual elmevio.ufn.intf.types.UFRelArrayDict.Entry tryGetEntry(string key) {
      return hasKey(key) ? new UFRelArrayDict.Entry(key, UFRelArrayDict.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Builds a new array on each call, in the record's iteration order; changing it does not touch
    /// the dictionary.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelArrayDict.Entry[] getAll() {
      elmevio.ufn.intf.types.UFRelArrayDict.Entry[] arr = new elmevio.ufn.intf.types.UFRelArrayDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new UFRelArrayDict.Entry(entry.key, UFRelArrayDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.ufn.intf.types.UFRelArray[] getAllValues() {
      elmevio.ufn.intf.types.UFRelArray[] arr = new elmevio.ufn.intf.types.UFRelArray[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = UFRelArrayDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Rejects a null key or value; non-null values let GetHashCode call value.GetHashCode without
    /// a check.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelArrayDict put(string key, elmevio.ufn.intf.types.UFRelArray elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new UFRelArrayDict(map.put(key, (object) elem));
    }

    /// <summary>
    /// Requires only a non-null key; what happens for an absent key is left to
    /// ObjectRecord.removeKey.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFRelArrayDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UFRelArrayDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Writes each pair as key = value, separated by commas, inside brackets.
    /// </summary>
    public override string ToString() {
      elmevio.ufn.intf.types.UFRelArrayDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: one entry with valueHash 0 and keyHash 0 gives 0 | ~0 = -1, so h = 1 ^ -1 = -2.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        // An empty dictionary yields 1; a result of 0 is swapped for TYPE_HASH so the cache test
        // works.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// An immutable key/value pair created by tryGetEntry and getAll.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.ufn.intf.types.UFRelArray value;

      public Entry(string key, elmevio.ufn.intf.types.UFRelArray value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
