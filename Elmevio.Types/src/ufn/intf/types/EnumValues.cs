/*
 * Keeps an immutable collection of EnumValue entries in an ObjectRecord, with each entry stored
 * under its own key. Every collection starts from the shared EMPTY instance, and put and remove
 * wrap the record returned by map.put or map.removeKey in a new EnumValues. The receiver is never
 * changed. Equality checks sizes first, then looks up each entry of this collection in the other
 * by key and compares with EnumValue.eq. The hash XORs the entry hashes and is cached lazily.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnumValues : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A single shared empty instance; create returns it, so every freshly created collection is
    /// the same object.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.EnumValues EMPTY = new EnumValues();

    private const int TYPE_HASH = 627996067;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    /// <summary>
    /// The caller supplies the record; this constructor does not copy it.
    /// </summary>
    private EnumValues(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Wraps ObjectRecord.ZERO and is only used to build EMPTY.
    /// </summary>
    private EnumValues() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.ufn.intf.types.EnumValues create() {
      return EMPTY;
    }

    public virtual bool eq(EnumValues obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A size mismatch rejects the pair at once, without scanning any entries.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.ufn.intf.types.EnumValue elem = EnumValues.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // The lookup uses the entry's own key. A null result, meaning no entry under that key,
        // counts as a mismatch in the next check.
        elmevio.ufn.intf.types.EnumValue other = obj.tryGet(getKey(elem));
        if (other == null || !EnumValues.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.ufn.intf.types.EnumValue o1, elmevio.ufn.intf.types.EnumValue o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is EnumValues && eq((EnumValues) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ufn.intf.types.EnumValue castElem(object obj) {
      return (elmevio.ufn.intf.types.EnumValue) obj;
    }

    public virtual elmevio.ufn.intf.types.EnumValue tryGet(string key) {
      return (elmevio.ufn.intf.types.EnumValue) map.get(key);
    }

    public virtual elmevio.ufn.intf.types.EnumValue[] getAll() {
      // The array is sized from map.size() and filled in the record's iteration order.
      elmevio.ufn.intf.types.EnumValue[] arr = new elmevio.ufn.intf.types.EnumValue[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EnumValues.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.ufn.intf.types.EnumValues put(elmevio.ufn.intf.types.EnumValue elem) {
      // The entry's own key becomes the map key, so the stored key and the entry can never
      // disagree. A null entry, or one with a null key, is rejected here.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new EnumValues(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.ufn.intf.types.EnumValue elem) {
      return elem.getKey();
    }

    public virtual elmevio.ufn.intf.types.EnumValues remove(string key) {
      // A null key is rejected before the record is touched.
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EnumValues(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.ufn.intf.types.EnumValue[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // The comparison with size() - 1 puts ", " between entries but not after the last one. For
        // example, two entries give "[{key=a, value=x}, {key=b, value=y}]".
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // XOR combines the entry hashes regardless of iteration order. An empty collection leaves
        // h at 0, so it stores TYPE_HASH.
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
