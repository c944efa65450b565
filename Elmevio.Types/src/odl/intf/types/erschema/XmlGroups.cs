/*
 * Holds an immutable collection of XmlGroupEntry values, keyed by each entry's own key and held in
 * an ObjectRecord. create returns the shared EMPTY instance. put and remove each return a new
 * XmlGroups around the record that ObjectRecord returns, so changes are seen only through the
 * returned value. eq matches entries between two collections by key and compares them with
 * XmlGroupEntry.eq. The hash XORs entry hashes, so iteration order does not affect it.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlGroups : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.XmlGroups EMPTY = new XmlGroups();

    private const int TYPE_HASH = 53086379;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private XmlGroups(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private XmlGroups() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.intf.types.erschema.XmlGroups create() {
      return EMPTY;
    }

    public virtual bool eq(XmlGroups obj) {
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
        elmevio.odl.intf.types.erschema.XmlGroupEntry elem = XmlGroups.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // Looks up the partner by this entry's key. With sizes already equal, finding an equal
        // partner for every entry means both collections hold the same entries.
        elmevio.odl.intf.types.erschema.XmlGroupEntry other = obj.tryGet(getKey(elem));
        if (other == null || !XmlGroups.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.intf.types.erschema.XmlGroupEntry o1, elmevio.odl.intf.types.erschema.XmlGroupEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is XmlGroups && eq((XmlGroups) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.erschema.XmlGroupEntry castElem(object obj) {
      return (elmevio.odl.intf.types.erschema.XmlGroupEntry) obj;
    }

    /// <summary>
    /// Returns whatever the record holds for the key, cast to XmlGroupEntry. The cast holds because
    /// values enter the private map only through put.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XmlGroupEntry tryGet(string key) {
      return (elmevio.odl.intf.types.erschema.XmlGroupEntry) map.get(key);
    }

    public virtual elmevio.odl.intf.types.erschema.XmlGroupEntry[] getAll() {
      elmevio.odl.intf.types.erschema.XmlGroupEntry[] arr = new elmevio.odl.intf.types.erschema.XmlGroupEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = XmlGroups.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl.intf.types.erschema.XmlGroups put(elmevio.odl.intf.types.erschema.XmlGroupEntry elem) {
      // Refuses null entries and entries whose key is null, because the entry's key is what the
      // record is indexed by.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new XmlGroups(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.intf.types.erschema.XmlGroupEntry elem) {
      return elem.getKey();
    }

    public virtual elmevio.odl.intf.types.erschema.XmlGroups remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      // Key must be non-null; it is passed to ObjectRecord.removeKey, and the returned record is
      // wrapped in a new collection.
      return new XmlGroups(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.intf.types.erschema.XmlGroupEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // Comma only between entries: one entry prints as [x], two as [x, y].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Folds entry hashes with XOR from 0. An empty collection, or entries whose hashes cancel,
      // gives 0, which is swapped for TYPE_HASH to keep the not-computed marker distinct.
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
