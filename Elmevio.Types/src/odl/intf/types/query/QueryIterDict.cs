/*
 * Immutable map from string keys to QueryIterItem values, where each item's key is read from the
 * item itself through getKey. It wraps an ObjectRecord. put and remove return a new dictionary
 * around the record returned by the record's own put or removeKey, and the empty dictionary is the
 * shared EMPTY instance. Equality and hashing depend only on which items are present, not on
 * iteration order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryIterDict : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.query.QueryIterDict EMPTY = new QueryIterDict();

    private const int TYPE_HASH = -516549706;

    /// <summary>
    /// Backing record, in which each entry's value is a QueryIterItem stored under that item's key.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private QueryIterDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private QueryIterDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.intf.types.query.QueryIterDict create() {
      return EMPTY;
    }

    public virtual bool eq(QueryIterDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Different sizes rule out equality before any lookups are made.
      if (map.size() != obj.map.size()) {
        return false;
      }
      // With sizes equal, finding an equal item in the other dictionary under each item's key
      // shows that both hold the same items. Looking up by key makes the result independent of
      // iteration order.
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl.intf.types.query.QueryIterItem elem = QueryIterDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.odl.intf.types.query.QueryIterItem other = obj.tryGet(getKey(elem));
        if (other == null || !QueryIterDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.intf.types.query.QueryIterItem o1, elmevio.odl.intf.types.query.QueryIterItem o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is QueryIterDict && eq((QueryIterDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.query.QueryIterItem castElem(object obj) {
      return (elmevio.odl.intf.types.query.QueryIterItem) obj;
    }

    public virtual elmevio.odl.intf.types.query.QueryIterItem tryGet(string key) {
      // eq treats a null result from this lookup as a missing entry.
      return (elmevio.odl.intf.types.query.QueryIterItem) map.get(key);
    }

    public virtual elmevio.odl.intf.types.query.QueryIterItem[] getAll() {
      // The array is sized from the record and then filled in the record's iteration order.
      elmevio.odl.intf.types.query.QueryIterItem[] arr = new elmevio.odl.intf.types.query.QueryIterItem[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = QueryIterDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl.intf.types.query.QueryIterDict put(elmevio.odl.intf.types.query.QueryIterItem elem) {
      // The item and its key must both be non-null, and the key comes from the item rather than
      // from a separate argument.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new QueryIterDict(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.intf.types.query.QueryIterItem elem) {
      return elem.getKey();
    }

    public virtual elmevio.odl.intf.types.query.QueryIterDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new QueryIterDict(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.intf.types.query.QueryIterItem[] all = getAll();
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
        // XOR of all item hashes, which does not depend on order. For example, items with hashes 5
        // and 3 give 6 in either order, and an empty dictionary gives 0, which is stored as
        // TYPE_HASH.
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
