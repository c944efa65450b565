/*
 * Immutable map from package name to PackageIndexEntry, held in an ObjectRecord keyed by each
 * entry's getPackageName result. Instances start from the shared EMPTY value that create returns,
 * and put and remove each return a new index rather than modifying this one. Equality is by
 * content and ignores iteration order: sizes must match and every entry must have an equal partner
 * under the same key in the other index. The hash is computed lazily from the stored entries and
 * cached in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PackageIndex : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.metadata.types.PackageIndex EMPTY = new PackageIndex();

    private const int TYPE_HASH = -1733159860;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; that is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private PackageIndex(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private PackageIndex() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl_sql.metadata.types.PackageIndex create() {
      return EMPTY;
    }

    public virtual bool eq(PackageIndex obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // This check rejects cheaply before any entries are walked. The loop below only looks up
      // this index's keys in obj, so the size match is what keeps an obj with extra keys from
      // comparing equal.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl_sql.metadata.types.PackageIndexEntry elem = PackageIndex.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.odl_sql.metadata.types.PackageIndexEntry other = obj.tryGet(getKey(elem));
        if (other == null || !PackageIndex.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl_sql.metadata.types.PackageIndexEntry o1, elmevio.odl_sql.metadata.types.PackageIndexEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is PackageIndex && eq((PackageIndex) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl_sql.metadata.types.PackageIndexEntry castElem(object obj) {
      return (elmevio.odl_sql.metadata.types.PackageIndexEntry) obj;
    }

    /// <summary>
    /// Casts whatever the record stores under key; eq treats a null result as a missing partner.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.PackageIndexEntry tryGet(string key) {
      return (elmevio.odl_sql.metadata.types.PackageIndexEntry) map.get(key);
    }

    /// <summary>
    /// Copies the entries into a new array sized from map.size(), in the record's iteration order.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.PackageIndexEntry[] getAll() {
      elmevio.odl_sql.metadata.types.PackageIndexEntry[] arr = new elmevio.odl_sql.metadata.types.PackageIndexEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = PackageIndex.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// The key is taken from the entry itself, so an entry whose package name is null is refused
    /// along with a null entry.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.PackageIndex put(elmevio.odl_sql.metadata.types.PackageIndexEntry elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new PackageIndex(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl_sql.metadata.types.PackageIndexEntry elem) {
      return elem.getPackageName();
    }

    public virtual elmevio.odl_sql.metadata.types.PackageIndex remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new PackageIndex(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl_sql.metadata.types.PackageIndexEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          // The hash is the XOR of the stored values' hashes, so it does not depend on iteration
          // order, matching eq. An empty index leaves h at 0, which is then stored as TYPE_HASH
          // instead.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
