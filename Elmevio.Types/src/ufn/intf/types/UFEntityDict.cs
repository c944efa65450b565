/*
 * Immutable map from string keys to UFEntityName values, built on an ObjectRecord. put and remove
 * wrap the record those calls return in a new dictionary and leave the receiver unchanged. eq
 * compares by content regardless of iteration order, and GetHashCode caches an order-independent
 * XOR over the entries.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFEntityDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty dictionary over ObjectRecord.ZERO.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.UFEntityDict EMPTY = new UFEntityDict();

    private const int TYPE_HASH = 1659527082;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private UFEntityDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public UFEntityDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Returns early for null or the same instance, then checks sizes and looks up each of this
    /// dictionary's keys in the other; equal sizes plus every key found means the key sets are
    /// equal.
    /// </summary>
    public virtual bool eq(UFEntityDict obj) {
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
        elmevio.ufn.intf.types.UFEntityDict.Entry other = obj.tryGetEntry(entry.key);
        // Ends at the first key that is missing on the other side or whose UFEntityName differs
        // under eqElem.
        if (other == null || !UFEntityDict.eqElem(UFEntityDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.ufn.intf.types.UFEntityName o1, elmevio.ufn.intf.types.UFEntityName o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is UFEntityDict && eq((UFEntityDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ufn.intf.types.UFEntityName castElem(object obj) {
      return (elmevio.ufn.intf.types.UFEntityName) obj;
    }

    /// <summary>
    /// Casts the raw map.get result; tryGetEntry is the variant that checks hasKey and returns null
    /// for an absent key.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityName tryGet(string key) {
      return (elmevio.ufn.intf.types.UFEntityName) map.get(key);
    }

    /// <summary>
    /// Returns a new Entry on each call, or null when the key is absent.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityDict.Entry tryGetEntry(string key) {
      return hasKey(key) ? new UFEntityDict.Entry(key, UFEntityDict.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Array length is size(), filled in the record's iteration order, so entries of this array and
    /// of getAllValues line up position by position on the same instance.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityDict.Entry[] getAll() {
      elmevio.ufn.intf.types.UFEntityDict.Entry[] arr = new elmevio.ufn.intf.types.UFEntityDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new UFEntityDict.Entry(entry.key, UFEntityDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.ufn.intf.types.UFEntityName[] getAllValues() {
      elmevio.ufn.intf.types.UFEntityName[] arr = new elmevio.ufn.intf.types.UFEntityName[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = UFEntityDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Rejects a null key or null value, so every stored value is a non-null UFEntityName and the
    /// hash loop can call GetHashCode on it.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityDict put(string key, elmevio.ufn.intf.types.UFEntityName elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new UFEntityDict(map.put(key, (object) elem));
    }

    /// <summary>
    /// Precondition: key must not be null.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UFEntityDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.ufn.intf.types.UFEntityDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Writes key = value pairs with ", " only between them, so an empty dictionary prints as [].
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts at 1 and XORs in (valueHash | ~keyHash) for each entry, so the order the record
    /// yields entries does not matter. Example: with no entries the loop never runs, h stays 1, and
    /// 1 is stored.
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
        // A result of 0 is replaced by TYPE_HASH so the cache never stays at its not-computed
        // value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Key and value pair handed out by tryGetEntry and getAll; it holds references only and does
    /// not change the dictionary.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.ufn.intf.types.UFEntityName value;

      public Entry(string key, elmevio.ufn.intf.types.UFEntityName value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
