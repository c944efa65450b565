/*
 * Implements an immutable string-keyed map of UFTEntityNd values on top of ObjectRecord. put and
 * remove return a new collection that wraps the record the underlying map produces. EMPTY and the
 * public constructor both start from ObjectRecord.ZERO. Equality is by content: same size, and
 * every key of this map present in the other with an equal value. The hash is built over all
 * entries with XOR, so it does not depend on iteration order, and it is cached like the
 * single-value types.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTEntityNds : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared starting point wrapping ObjectRecord.ZERO; the public constructor gives an equal but
    /// separate instance.
    /// </summary>
    public static readonly elmevio.ui.appLogic.ufscomp.types.UFTEntityNds EMPTY = new UFTEntityNds();

    private const int TYPE_HASH = -1209293321;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached content hash, 0 until first computed.
    /// </summary>
    private int hash;

    private UFTEntityNds(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public UFTEntityNds() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(UFTEntityNds obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A size mismatch ends the comparison early. With equal sizes, finding every key of this map
      // in the other is enough to show that both hold the same keys.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null when the other map lacks the key, and that counts as a
        // difference.
        elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !UFTEntityNds.eqElem(UFTEntityNds.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(UFTEntityNd o1, UFTEntityNd o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is UFTEntityNds && eq((UFTEntityNds) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    /// <summary>
    /// Values are stored as object, so every read casts back to UFTEntityNd.
    /// </summary>
    private static UFTEntityNd castElem(object obj) {
      return (UFTEntityNd) obj;
    }

    public virtual UFTEntityNd tryGet(string key) {
      return (UFTEntityNd) map.get(key);
    }

    /// <summary>
    /// Checks hasKey before reading, so an absent key gives null rather than an entry.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.Entry tryGetEntry(string key) {
      return hasKey(key) ? new UFTEntityNds.Entry(key, UFTEntityNds.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Snapshot of all pairs in the record's iteration order, in an array sized from map.size()
    /// before iterating.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.Entry[] getAll() {
      elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.Entry[] arr = new elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new UFTEntityNds.Entry(entry.key, UFTEntityNds.castElem(entry.value));
      }
      return arr;
    }

    public virtual UFTEntityNd[] getAllValues() {
      UFTEntityNd[] arr = new UFTEntityNd[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = UFTEntityNds.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Both key and value must be non-null; the receiver keeps its old contents and the result
    /// wraps the record returned by map.put.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTEntityNds put(string key, UFTEntityNd elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new UFTEntityNds(map.put(key, (object) elem));
    }

    /// <summary>
    /// Only the key is checked; what happens for a key that is not present depends on
    /// ObjectRecord.removeKey.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTEntityNds remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UFTEntityNds(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Produces [key = value, ...]; for example, two entries a and b give [a = ..., b = ...], with
    /// a comma only between entries.
    /// </summary>
    public override string ToString() {
      elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.Entry[] all = getAll();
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
        // Starts at 1 rather than TYPE_HASH; TYPE_HASH is used only when the final mix is 0.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // Each entry adds valueHash | ~keyHash by XOR, and because XOR is order-independent, two
          // maps with the same pairs hash alike whatever their iteration order. Example: keyHash 0
          // makes ~keyHash all ones, so that entry contributes -1 whatever its value.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Read-only key and value pair handed out by tryGetEntry and getAll, separate from
    /// ObjectRecord.Entry.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly UFTEntityNd value;

      public Entry(string key, UFTEntityNd value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
