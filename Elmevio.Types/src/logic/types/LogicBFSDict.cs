/*
 * An immutable dictionary from string keys to LogicBFSEntry values, stored in an ObjectRecord. put
 * and remove return a new LogicBFSDict around the record that the ObjectRecord call produces, and
 * EMPTY starts from ObjectRecord.ZERO. eq compares sizes, then looks up each key of this
 * dictionary in the other and compares the values. getAll, getAllValues, ToString and GetHashCode
 * all walk the record's iterator, and the hash is XOR-combined so that it does not depend on that
 * order. The hash is cached once computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LogicBFSDict : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.logic.types.LogicBFSDict EMPTY = new LogicBFSDict();

    private const int TYPE_HASH = 1025089511;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash; 0 means "not yet computed".
    /// </summary>
    private int hash;

    private LogicBFSDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public LogicBFSDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(LogicBFSDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A size difference fails early, without any lookups.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null when obj lacks the key, which counts as a mismatch.
        elmevio.logic.types.LogicBFSDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !LogicBFSDict.eqElem(LogicBFSDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Compares two values, treating two nulls as equal.
    /// </summary>
    private static bool eqElem(elmevio.logic.types.LogicBFSEntry o1, elmevio.logic.types.LogicBFSEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is LogicBFSDict && eq((LogicBFSDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.logic.types.LogicBFSEntry castElem(object obj) {
      return (elmevio.logic.types.LogicBFSEntry) obj;
    }

    public virtual elmevio.logic.types.LogicBFSEntry tryGet(string key) {
      return (elmevio.logic.types.LogicBFSEntry) map.get(key);
    }

    public virtual elmevio.logic.types.LogicBFSDict.Entry tryGetEntry(string key) {
      // hasKey is checked first, so a missing key gives null rather than an Entry with a null
      // value.
      return hasKey(key) ? new LogicBFSDict.Entry(key, LogicBFSDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.logic.types.LogicBFSDict.Entry[] getAll() {
      // The result is sized to the record and filled in iterator order.
      elmevio.logic.types.LogicBFSDict.Entry[] arr = new elmevio.logic.types.LogicBFSDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new LogicBFSDict.Entry(entry.key, LogicBFSDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.logic.types.LogicBFSEntry[] getAllValues() {
      // Values only, in the same iterator order as getAll.
      elmevio.logic.types.LogicBFSEntry[] arr = new elmevio.logic.types.LogicBFSEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = LogicBFSDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.logic.types.LogicBFSDict put(string key, elmevio.logic.types.LogicBFSEntry elem) {
      // Both key and value must be non-null; the ensure check fails otherwise.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new LogicBFSDict(map.put(key, (object) elem));
    }

    public virtual elmevio.logic.types.LogicBFSDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      // Only the key is checked; the record's removeKey decides what happens when the key is
      // absent.
      return new LogicBFSDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.logic.types.LogicBFSDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each pair prints as "key = value", for example "n1 = onPath".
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
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // XOR is order-independent, so iteration order does not change the result. For example,
          // starting from h = 1, an entry with keyHash k and valueHash v flips h by v | ~k.
          h ^= valueHash | ~keyHash;
        }
        // A result of 0 is replaced with TYPE_HASH, so the cache marker 0 is never stored.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// An immutable key/value pair returned by tryGetEntry and getAll; it is not linked to the
    /// dictionary it came from.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.logic.types.LogicBFSEntry value;

      public Entry(string key, elmevio.logic.types.LogicBFSEntry value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
