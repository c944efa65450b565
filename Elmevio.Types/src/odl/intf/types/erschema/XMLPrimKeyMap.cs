/*
 * Keeps an immutable collection of XMLPrimKeyEntry records, indexed by each entry's name and
 * backed by an ObjectRecord. create hands out the shared EMPTY instance. put and remove return a
 * new map wrapping whatever the ObjectRecord operation returns. tryGet and hasKey look entries up
 * by name, while getAll, eq, ToString and GetHashCode walk the record's iterator and read each
 * Entry's value as an entry. Equality and hash ignore iteration order, so maps holding equal
 * entries compare equal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLPrimKeyMap : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map over ObjectRecord.ZERO; create returns this same instance on every call.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.XMLPrimKeyMap EMPTY = new XMLPrimKeyMap();

    private const int TYPE_HASH = -2047844326;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    /// <summary>
    /// Wraps the given record as is, without copying it.
    /// </summary>
    private XMLPrimKeyMap(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private XMLPrimKeyMap() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.intf.types.erschema.XMLPrimKeyMap create() {
      return EMPTY;
    }

    public virtual bool eq(XMLPrimKeyMap obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size check comes first, so a loop that finds an equal partner for every entry proves
      // the maps match. For example, {a} against {a, b} fails here instead of passing the loop.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl.intf.types.erschema.XMLPrimKeyEntry elem = XMLPrimKeyMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // Looks up the partner by name instead of walking both iterators in step, so iteration
        // order does not matter. A missing name yields null and ends the comparison with false.
        elmevio.odl.intf.types.erschema.XMLPrimKeyEntry other = obj.tryGet(getKey(elem));
        if (other == null || !XMLPrimKeyMap.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.intf.types.erschema.XMLPrimKeyEntry o1, elmevio.odl.intf.types.erschema.XMLPrimKeyEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is XMLPrimKeyMap && eq((XMLPrimKeyMap) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.erschema.XMLPrimKeyEntry castElem(object obj) {
      return (elmevio.odl.intf.types.erschema.XMLPrimKeyEntry) obj;
    }

    public virtual elmevio.odl.intf.types.erschema.XMLPrimKeyEntry tryGet(string key) {
      return (elmevio.odl.intf.types.erschema.XMLPrimKeyEntry) map.get(key);
    }

    public virtual elmevio.odl.intf.types.erschema.XMLPrimKeyEntry[] getAll() {
      // The array length comes from size(), and the loop fills one slot per entry the iterator
      // yields.
      elmevio.odl.intf.types.erschema.XMLPrimKeyEntry[] arr = new elmevio.odl.intf.types.erschema.XMLPrimKeyEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = XMLPrimKeyMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl.intf.types.erschema.XMLPrimKeyMap put(elmevio.odl.intf.types.erschema.XMLPrimKeyEntry elem) {
      // Rejects a null entry and an entry without a name; the entry's name then serves as its key
      // in the record.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new XMLPrimKeyMap(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.intf.types.erschema.XMLPrimKeyEntry elem) {
      return elem.getName();
    }

    public virtual elmevio.odl.intf.types.erschema.XMLPrimKeyMap remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XMLPrimKeyMap(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.intf.types.erschema.XMLPrimKeyEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // Puts the separator only between items, so two entries print as [{name=a, key=none},
        // {name=b, key=none}].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts at zero and XORs the entry hashes, so the result does not depend on iteration
        // order. An empty map gives 0, which becomes TYPE_HASH below.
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
