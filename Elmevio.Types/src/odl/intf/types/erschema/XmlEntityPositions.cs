/*
 * Keeps an immutable collection of XmlEntityPosition values, keyed by each element's entity name
 * and held in an ObjectRecord. put and remove return new collections wrapping the record that
 * ObjectRecord hands back, so callers must use the return value; create always hands out the
 * shared EMPTY instance. eq uses the same key lookup as tryGet to pair each element with the other
 * collection's element of the same name. The hash combines element hashes with XOR, so it does not
 * depend on iteration order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlEntityPositions : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared starting point built on ObjectRecord.ZERO; collections are grown from here with put,
    /// since the constructors are private.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.XmlEntityPositions EMPTY = new XmlEntityPositions();

    private const int TYPE_HASH = 1614351056;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private XmlEntityPositions(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private XmlEntityPositions() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.intf.types.erschema.XmlEntityPositions create() {
      return EMPTY;
    }

    public virtual bool eq(XmlEntityPositions obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Once the sizes are equal, finding an equal element in obj for each key of this one is
      // enough to prove equality. That is why the size check must stay ahead of the loop.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl.intf.types.erschema.XmlEntityPosition elem = XmlEntityPositions.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // The key is recomputed from the element's entity name rather than read from the map
        // entry. The lookup therefore relies on elements being stored under their own name, which
        // put ensures.
        elmevio.odl.intf.types.erschema.XmlEntityPosition other = obj.tryGet(getKey(elem));
        if (other == null || !XmlEntityPositions.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.intf.types.erschema.XmlEntityPosition o1, elmevio.odl.intf.types.erschema.XmlEntityPosition o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is XmlEntityPositions && eq((XmlEntityPositions) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.erschema.XmlEntityPosition castElem(object obj) {
      return (elmevio.odl.intf.types.erschema.XmlEntityPosition) obj;
    }

    public virtual elmevio.odl.intf.types.erschema.XmlEntityPosition tryGet(string key) {
      return (elmevio.odl.intf.types.erschema.XmlEntityPosition) map.get(key);
    }

    public virtual elmevio.odl.intf.types.erschema.XmlEntityPosition[] getAll() {
      elmevio.odl.intf.types.erschema.XmlEntityPosition[] arr = new elmevio.odl.intf.types.erschema.XmlEntityPosition[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = XmlEntityPositions.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl.intf.types.erschema.XmlEntityPositions put(elmevio.odl.intf.types.erschema.XmlEntityPosition elem) {
      // Rejects null elements and elements without an entity name. The name becomes the map key,
      // so an element whose name is already present goes under that same key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new XmlEntityPositions(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.intf.types.erschema.XmlEntityPosition elem) {
      return elem.getEntity();
    }

    public virtual elmevio.odl.intf.types.erschema.XmlEntityPositions remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XmlEntityPositions(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.intf.types.erschema.XmlEntityPosition[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // Adds a separator after every element but the last; three elements print as [a, b, c].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XOR over the element hashes: elements hashing to 6 and 3 give 5 in either order. An empty
    /// collection gives 0, which is replaced by TYPE_HASH so the cached value is never 0.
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
