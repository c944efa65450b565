/*
 * Immutable map from key to QueryVarItem, backed by an ObjectRecord whose field names are the
 * items' own keys. put files an item under elem.getKey() and remove drops a key, and each returns
 * a new dictionary while the receiver keeps its entries. Equality ignores entry order: the sizes
 * must match, and every item here must find an equal item under the same key in the other
 * dictionary. The hash is an XOR over the stored items, which is also order-independent, and it is
 * cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryVarDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty dictionary. create returns this same instance, so every empty start is one
    /// object.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.QueryVarDict EMPTY = new QueryVarDict();

    private const int TYPE_HASH = 1843477941;

    /// <summary>
    /// Keyed by each item's getKey(). Because put derives the map key from the item, an item's key
    /// and its map key stay the same.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Hash cache, where zero means not computed.
    /// </summary>
    private int hash;

    private QueryVarDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private QueryVarDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.intf.types.query.QueryVarDict create() {
      return EMPTY;
    }

    /// <summary>
    /// Comparing sizes first lets the loop check in one direction only. With equal counts, and
    /// every key of this present in obj with an equal item, obj cannot hold extra keys. A null from
    /// tryGet counts as a missing key.
    /// </summary>
    public virtual bool eq(QueryVarDict obj) {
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
        elmevio.odl.intf.types.query.QueryVarItem elem = QueryVarDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.odl.intf.types.query.QueryVarItem other = obj.tryGet(getKey(elem));
        if (other == null || !QueryVarDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.intf.types.query.QueryVarItem o1, elmevio.odl.intf.types.query.QueryVarItem o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is QueryVarDict && eq((QueryVarDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.query.QueryVarItem castElem(object obj) {
      return (elmevio.odl.intf.types.query.QueryVarItem) obj;
    }

    public virtual elmevio.odl.intf.types.query.QueryVarItem tryGet(string key) {
      return (elmevio.odl.intf.types.query.QueryVarItem) map.get(key);
    }

    /// <summary>
    /// Fills the array in the map's iteration order, which is the same order GetHashCode and
    /// ToString walk.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryVarItem[] getAll() {
      elmevio.odl.intf.types.query.QueryVarItem[] arr = new elmevio.odl.intf.types.query.QueryVarItem[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = QueryVarDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// The item is stored under its own key, so putting an item whose key is already present
    /// targets that same map key.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.QueryVarDict put(elmevio.odl.intf.types.query.QueryVarItem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new QueryVarDict(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.intf.types.query.QueryVarItem elem) {
      return elem.getKey();
    }

    public virtual elmevio.odl.intf.types.query.QueryVarDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new QueryVarDict(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.intf.types.query.QueryVarItem[] all = getAll();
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

    /// <summary>
    /// Uses an XOR of the item hashes, which gives the same result in any order and so matches the
    /// order-free eq. For an empty map h stays 0, and TYPE_HASH is stored instead.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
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
