/*
 * Maps string keys to UFExprNds values in an immutable wrapper over an ObjectRecord. Changes come
 * only from put and remove, which build a new instance around the record returned by map.put or
 * map.removeKey; EMPTY wraps ObjectRecord.ZERO. Lookups go through hasKey, tryGet and tryGetEntry,
 * and getAll and getAllValues copy everything out in the record's iteration order. eq and
 * GetHashCode compare and hash the key set together with each value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserDefExprIndex : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex EMPTY = new UFUserDefExprIndex();

    /// <summary>
    /// Stored as the hash when the computed mix is 0, keeping 0 free as the not-computed marker.
    /// </summary>
    private const int TYPE_HASH = -1696418444;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private UFUserDefExprIndex(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public UFUserDefExprIndex() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(UFUserDefExprIndex obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Unequal sizes settle the answer before any lookup is done.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // Each key of this index is looked up in obj; with sizes already equal, finding all of
        // them means the key sets match.
        elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex.Entry other = obj.tryGetEntry(entry.key);
        // Values compare with UFExprNds.eq through eqElem, and the loop returns false at the first
        // missing key or differing value.
        if (other == null || !UFUserDefExprIndex.eqElem(UFUserDefExprIndex.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(UFExprNds o1, UFExprNds o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefExprIndex && eq((UFUserDefExprIndex) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static UFExprNds castElem(object obj) {
      return (UFExprNds) obj;
    }

    public virtual UFExprNds tryGet(string key) {
      return (UFExprNds) map.get(key);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex.Entry tryGetEntry(string key) {
      // hasKey is checked first, so an absent key yields null instead of an Entry holding whatever
      // map.get returns.
      return hasKey(key) ? new UFUserDefExprIndex.Entry(key, UFUserDefExprIndex.castElem(map.get(key))) : null;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex.Entry[] getAll() {
      elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex.Entry[] arr = new elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new UFUserDefExprIndex.Entry(entry.key, UFUserDefExprIndex.castElem(entry.value));
      }
      return arr;
    }

    public virtual UFExprNds[] getAllValues() {
      // One slot per key, filled from the iterator; the keys are dropped and only the values are
      // kept.
      UFExprNds[] arr = new UFExprNds[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = UFUserDefExprIndex.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex put(string key, UFExprNds elem) {
      // SchemaException.ensure guards against null keys and null values, so GetHashCode can call
      // value.GetHashCode() on every stored value.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new UFUserDefExprIndex(map.put(key, (object) elem));
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex remove(string key) {
      // Only a null key is rejected here; what happens for an absent key is up to map.removeKey.
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UFUserDefExprIndex(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.ui.appLogic.ufscomp.types.UFUserDefExprIndex.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each entry prints as key = value, so two entries print as [k1 = v1, k2 = v2].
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
        // Starts from 1, so an empty index hashes to 1.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // The value hash is ORed with the inverted key hash and the result is XORed into h; XOR
          // does not depend on order, so iteration order does not change the result. Example:
          // keyHash -1 gives ~keyHash 0, so the term is just valueHash and h becomes 1 ^
          // valueHash.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Read-only key/value pair returned by tryGetEntry and getAll.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly UFExprNds value;

      public Entry(string key, UFExprNds value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
