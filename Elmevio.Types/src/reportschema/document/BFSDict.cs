/*
 * Holds an immutable dictionary from string keys to BFSEntry values, backed by an ObjectRecord.
 * put and remove wrap whatever record ObjectRecord returns in a new BFSDict, so callers must keep
 * the returned dictionary. Reads either cast the stored value directly (tryGet) or pair it with
 * its key in a BFSDict.Entry (tryGetEntry, getAll). Equality, ToString and GetHashCode all walk
 * the record through its iterator, and the hash is cached in a field after the first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BFSDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty dictionary, wrapping ObjectRecord.ZERO just as the public constructor does.
    /// </summary>
    public static readonly elmevio.reportschema.document.BFSDict EMPTY = new BFSDict();

    private const int TYPE_HASH = 528523493;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private BFSDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public BFSDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(BFSDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal sizes plus every key of this dictionary found in obj with an equal value means both
      // hold the same pairs, so obj needs no second pass.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null for a missing key, so an absent key fails the comparison; put
        // rejects null values, so a null Entry can only mean a missing key.
        elmevio.reportschema.document.BFSDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !BFSDict.eqElem(BFSDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Null-aware comparison: two nulls match, a single null does not, otherwise BFSEntry.eq
    /// decides.
    /// </summary>
    private static bool eqElem(elmevio.reportschema.document.BFSEntry o1, elmevio.reportschema.document.BFSEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is BFSDict && eq((BFSDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.reportschema.document.BFSEntry castElem(object obj) {
      return (elmevio.reportschema.document.BFSEntry) obj;
    }

    public virtual elmevio.reportschema.document.BFSEntry tryGet(string key) {
      return (elmevio.reportschema.document.BFSEntry) map.get(key);
    }

    public virtual elmevio.reportschema.document.BFSDict.Entry tryGetEntry(string key) {
      // hasKey is checked first so a missing key yields null rather than an Entry carrying a null
      // value.
      return hasKey(key) ? new BFSDict.Entry(key, BFSDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.reportschema.document.BFSDict.Entry[] getAll() {
      // The array is sized from size() and filled in iterator order, so it relies on the iterator
      // yielding exactly size() entries.
      elmevio.reportschema.document.BFSDict.Entry[] arr = new elmevio.reportschema.document.BFSDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new BFSDict.Entry(entry.key, BFSDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.reportschema.document.BFSEntry[] getAllValues() {
      elmevio.reportschema.document.BFSEntry[] arr = new elmevio.reportschema.document.BFSEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = BFSDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.reportschema.document.BFSDict put(string key, elmevio.reportschema.document.BFSEntry elem) {
      // Rejecting null keys and values here is what lets the rest of the class treat stored values
      // as non-null.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new BFSDict(map.put(key, (object) elem));
    }

    public virtual elmevio.reportschema.document.BFSDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new BFSDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.reportschema.document.BFSDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Pairs render as key = value in iterator order, e.g. entries a -> onPath and b ->
        // notVisited print as [a = onPath, b = notVisited].
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        // The comma is skipped after the last pair, so the output has no trailing separator.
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
          // String values use the Java-style hash from StringImpl; other values use their own
          // GetHashCode.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // XOR is order-independent, so the hash does not depend on the order in which the record
          // iterates its entries.
          h ^= valueHash | ~keyHash;
        }
        // A computed 0 is stored as TYPE_HASH so the cache never keeps its not-computed value and
        // the walk runs only once.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.reportschema.document.BFSEntry value;

      public Entry(string key, elmevio.reportschema.document.BFSEntry value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
