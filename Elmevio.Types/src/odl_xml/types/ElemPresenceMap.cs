/*
 * An immutable map of ElemPresence records keyed by each record's name and backed by an
 * ObjectRecord. put and remove wrap the record returned by the matching ObjectRecord call in a new
 * map, so the receiver is unchanged and callers must keep the result. create always returns the
 * shared EMPTY instance. Equality and hash both ignore iteration order: eq looks up each entry by
 * key in the other map, and the hash XORs the entries' hashes together.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ElemPresenceMap : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map over ObjectRecord.ZERO, and the result of every create call.
    /// </summary>
    public static readonly elmevio.odl_xml.types.ElemPresenceMap EMPTY = new ElemPresenceMap();

    private const int TYPE_HASH = -74875086;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private ElemPresenceMap(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Private, and used only to build EMPTY.
    /// </summary>
    private ElemPresenceMap() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl_xml.types.ElemPresenceMap create() {
      return EMPTY;
    }

    public virtual bool eq(ElemPresenceMap obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // With equal sizes, finding every entry of this map under the same key in obj with an equal
      // record is enough for equality.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl_xml.types.ElemPresence elem = ElemPresenceMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // The lookup uses this element's name. A null result counts as a missing key and makes the
        // maps unequal.
        elmevio.odl_xml.types.ElemPresence other = obj.tryGet(getKey(elem));
        if (other == null || !ElemPresenceMap.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl_xml.types.ElemPresence o1, elmevio.odl_xml.types.ElemPresence o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is ElemPresenceMap && eq((ElemPresenceMap) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl_xml.types.ElemPresence castElem(object obj) {
      return (elmevio.odl_xml.types.ElemPresence) obj;
    }

    public virtual elmevio.odl_xml.types.ElemPresence tryGet(string key) {
      // The cast lets a null result through, which callers such as eq treat as absent.
      return (elmevio.odl_xml.types.ElemPresence) map.get(key);
    }

    public virtual elmevio.odl_xml.types.ElemPresence[] getAll() {
      // The array is sized to the map and filled in the backing record's iteration order.
      elmevio.odl_xml.types.ElemPresence[] arr = new elmevio.odl_xml.types.ElemPresence[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ElemPresenceMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl_xml.types.ElemPresenceMap put(elmevio.odl_xml.types.ElemPresence elem) {
      // Both the element and its name must be non-null, since the name serves as the key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new ElemPresenceMap(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl_xml.types.ElemPresence elem) {
      return elem.getName();
    }

    public virtual elmevio.odl_xml.types.ElemPresenceMap remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      // Returns a new map, so the receiver keeps the entry.
      return new ElemPresenceMap(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl_xml.types.ElemPresence[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // No separator follows the last record, so two records print as [{...}, {...}].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts at 0 and XORs each entry's hash, so the order of iteration does not matter. Maps
        // equal under eq hold equal ElemPresence records, which hash alike.
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        // An empty map XORs nothing and gets TYPE_HASH, and any other zero result is replaced the
        // same way so the cache holds.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
