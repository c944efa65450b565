/*
 * An immutable map from key to XmlEntity, where each entity supplies its own key through getKey.
 * put stores an element under that key, and remove drops a key. Both return a new wrapper around
 * the ObjectRecord that the backing map hands back. eq compares sizes and then looks up every
 * entity of this map in the other by key, so iteration order does not matter. GetHashCode XORs the
 * value hashes, which is also order-independent, and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlRecordPositions : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map; create returns this same instance on every call.
    /// </summary>
    public static readonly elmevio.odl_xml.types.XmlRecordPositions EMPTY = new XmlRecordPositions();

    private const int TYPE_HASH = 590880290;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash; 0 means not computed.
    /// </summary>
    private int hash;

    private XmlRecordPositions(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Private, so EMPTY, initialised through this constructor, is the starting point for every map
    /// built from outside.
    /// </summary>
    private XmlRecordPositions() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl_xml.types.XmlRecordPositions create() {
      return EMPTY;
    }

    public virtual bool eq(XmlRecordPositions obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Maps of different sizes can never be equal, so this check lets the loop compare only this
      // map's entries against obj.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl_xml.types.XmlEntity elem = XmlRecordPositions.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // The lookup uses the element's own key; put stores each element under getKey(elem), so
        // for entries added through put this matches the entry key.
        elmevio.odl_xml.types.XmlEntity other = obj.tryGet(getKey(elem));
        if (other == null || !XmlRecordPositions.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl_xml.types.XmlEntity o1, elmevio.odl_xml.types.XmlEntity o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is XmlRecordPositions && eq((XmlRecordPositions) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl_xml.types.XmlEntity castElem(object obj) {
      return (elmevio.odl_xml.types.XmlEntity) obj;
    }

    public virtual elmevio.odl_xml.types.XmlEntity tryGet(string key) {
      return (elmevio.odl_xml.types.XmlEntity) map.get(key);
    }

    /// <summary>
    /// Fills an array of length size() in the map's iteration order.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlEntity[] getAll() {
      elmevio.odl_xml.types.XmlEntity[] arr = new elmevio.odl_xml.types.XmlEntity[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = XmlRecordPositions.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl_xml.types.XmlRecordPositions put(elmevio.odl_xml.types.XmlEntity elem) {
      // An element whose getKey() returns null is rejected, because it could not be stored or
      // looked up by key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new XmlRecordPositions(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl_xml.types.XmlEntity elem) {
      return elem.getKey();
    }

    public virtual elmevio.odl_xml.types.XmlRecordPositions remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XmlRecordPositions(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl_xml.types.XmlEntity[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // size() equals all.Length here because both come from the same map, so the last element
        // gets no trailing separator.
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XOR makes the hash independent of iteration order, matching eq: entity hashes 5 and 3 give
    /// 5^3 = 6 in either order. An empty map, or hashes that cancel out, yield 0, and TYPE_HASH is
    /// stored instead.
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
