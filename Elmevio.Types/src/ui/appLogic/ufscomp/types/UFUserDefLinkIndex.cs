/*
 * Indexes UFTUserLinkNds lists by string key as an immutable wrapper around an ObjectRecord. put
 * and remove return a new index built on the record that map.put or map.removeKey gives back, and
 * EMPTY wraps ObjectRecord.ZERO. eq checks sizes, then finds each key in the other index and
 * compares the lists with UFTUserLinkNds.eq, which in turn defers to ObjectArray.Equals.
 * GetHashCode folds key and value hashes together once and keeps the result in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserDefLinkIndex : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex EMPTY = new UFUserDefLinkIndex();

    /// <summary>
    /// Fallback stored when the folded hash is 0.
    /// </summary>
    private const int TYPE_HASH = 483506831;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazy cache for GetHashCode; 0 means not computed, and a new index made by put or remove
    /// starts at 0.
    /// </summary>
    private int hash;

    private UFUserDefLinkIndex(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public UFUserDefLinkIndex() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(UFUserDefLinkIndex obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size check comes first: it is cheap and, together with the key lookups below, ensures
      // the two key sets are identical.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex.Entry other = obj.tryGetEntry(entry.key);
        // A key missing from obj, or a list that fails eqElem, returns false immediately.
        if (other == null || !UFUserDefLinkIndex.eqElem(UFUserDefLinkIndex.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Two null lists are equal, and a null and a non-null are not; otherwise UFTUserLinkNds.eq
    /// decides.
    /// </summary>
    private static bool eqElem(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds o1, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefLinkIndex && eq((UFUserDefLinkIndex) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds castElem(object obj) {
      return (elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds) obj;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds tryGet(string key) {
      // Casts whatever map.get returns for the key; hasKey or tryGetEntry tells an absent key
      // apart.
      return (elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds) map.get(key);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex.Entry tryGetEntry(string key) {
      return hasKey(key) ? new UFUserDefLinkIndex.Entry(key, UFUserDefLinkIndex.castElem(map.get(key))) : null;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex.Entry[] getAll() {
      // Entries come out in the record's iteration order, one per key, in an array exactly
      // map.size() long.
      elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex.Entry[] arr = new elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new UFUserDefLinkIndex.Entry(entry.key, UFUserDefLinkIndex.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds[] getAllValues() {
      elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds[] arr = new elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = UFUserDefLinkIndex.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex put(string key, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds elem) {
      // Rejects a null key or a null list, which keeps value.GetHashCode() in GetHashCode from
      // meeting a null.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new UFUserDefLinkIndex(map.put(key, (object) elem));
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      // Requires a non-null key; the record does the actual removal.
      return new UFUserDefLinkIndex(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.ui.appLogic.ufscomp.types.UFUserDefLinkIndex.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // A key and its list print as key = [link1, link2], since UFTUserLinkNds.ToString brackets
        // its own elements.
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
        // An empty index leaves h at 1, which becomes the stored hash.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // Example: keyHash 5 gives ~keyHash -6 (every bit set except bits 0 and 2). With
          // valueHash 2 the term is 2 | -6 = -6, and h = 1 ^ -6 = -5.
          h ^= valueHash | ~keyHash;
        }
        // Zero would read as not computed, so TYPE_HASH takes its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Immutable pair handed out by getAll and tryGetEntry.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds value;

      public Entry(string key, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
