/*
 * Keeps an immutable map from string keys to UFTFunNd values, backed by an ObjectRecord. put and
 * remove pass the record returned by map.put or map.removeKey to the private constructor and
 * return that new wrapper, and EMPTY wraps ObjectRecord.ZERO. eq compares sizes and then looks
 * each key up in the other map. getAll and getAllValues copy the record into fresh arrays in
 * iterator order, and GetHashCode computes its value once and caches it in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTFunNds : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map. No member reassigns map, so one EMPTY can serve as the start value for
    /// every caller.
    /// </summary>
    public static readonly elmevio.ui.appLogic.ufscomp.types.UFTFunNds EMPTY = new UFTFunNds();

    /// <summary>
    /// Stored in hash when the computed value is 0, because 0 marks the cache as not yet filled.
    /// </summary>
    private const int TYPE_HASH = 2079178049;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Filled lazily by GetHashCode; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private UFTFunNds(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public UFTFunNds() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(UFTFunNds obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // With equal sizes, finding every key of this map in obj means both hold the same key set,
      // so only one direction needs checking.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry other = obj.tryGetEntry(entry.key);
        // A missing key, or a value that differs by UFTFunNd.eq, ends the comparison at the first
        // mismatch.
        if (other == null || !UFTFunNds.eqElem(UFTFunNds.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Two nulls count as equal; a null and a non-null do not.
    /// </summary>
    private static bool eqElem(elmevio.ui.appLogic.ufscomp.types.UFTFunNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFunNd o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is UFTFunNds && eq((UFTFunNds) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ui.appLogic.ufscomp.types.UFTFunNd castElem(object obj) {
      return (elmevio.ui.appLogic.ufscomp.types.UFTFunNd) obj;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNd tryGet(string key) {
      return (elmevio.ui.appLogic.ufscomp.types.UFTFunNd) map.get(key);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry tryGetEntry(string key) {
      // Returns null for an absent key, unlike tryGet, which casts whatever map.get yields.
      return hasKey(key) ? new UFTFunNds.Entry(key, UFTFunNds.castElem(map.get(key))) : null;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry[] getAll() {
      // The array is sized from map.size() and filled in the record's iteration order, one Entry
      // per key.
      elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry[] arr = new elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new UFTFunNds.Entry(entry.key, UFTFunNds.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNd[] getAllValues() {
      elmevio.ui.appLogic.ufscomp.types.UFTFunNd[] arr = new elmevio.ui.appLogic.ufscomp.types.UFTFunNd[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = UFTFunNds.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNds put(string key, elmevio.ui.appLogic.ufscomp.types.UFTFunNd elem) {
      // SchemaException.ensure rejects a null key or value before the record is touched, so stored
      // values are non-null, which GetHashCode needs when it calls value.GetHashCode().
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      // The new instance starts with hash 0 and computes its own hash on demand; this instance
      // keeps its map.
      return new UFTFunNds(map.put(key, (object) elem));
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNds remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UFTFunNds(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each entry renders as key = value, so a map holding a→x and b→y prints as [a = x, b =
        // y].
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // For an empty map the loop never runs and h stays 1, so the hash is 1.
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // XOR makes the result independent of iteration order. Example: keyHash 0 gives ~keyHash
          // = -1, so valueHash | -1 = -1 and h goes from 1 to 1 ^ -1 = -2, whatever the value
          // hashes to.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Immutable key/value pair copied out of the record by getAll and tryGetEntry.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.ui.appLogic.ufscomp.types.UFTFunNd value;

      public Entry(string key, elmevio.ui.appLogic.ufscomp.types.UFTFunNd value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
