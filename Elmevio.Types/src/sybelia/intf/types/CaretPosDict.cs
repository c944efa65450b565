/*
 * Holds an immutable map from string keys to CaretPos values, stored in an ObjectRecord. put and
 * remove return new maps and leave the receiver unchanged. tryGet reads the record directly, while
 * tryGetEntry, getAll and getAllValues wrap results as Entry objects or arrays in the record's
 * iteration order. eq, GetHashCode and ToString all walk the record with its iterator, and the
 * hash is cached after the first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CaretPosDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map over ObjectRecord.ZERO, equal in content to one from the public
    /// constructor.
    /// </summary>
    public static readonly elmevio.sybelia.intf.types.CaretPosDict EMPTY = new CaretPosDict();

    private const int TYPE_HASH = 330564423;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private CaretPosDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public CaretPosDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Two maps match when their sizes agree and every key of this map is found in obj with a value
    /// equal by CaretPos.eq. The size check rejects maps with different counts before any lookup is
    /// done.
    /// </summary>
    public virtual bool eq(CaretPosDict obj) {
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
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null for a key missing from obj, which ends the comparison with
        // false.
        elmevio.sybelia.intf.types.CaretPosDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !CaretPosDict.eqElem(CaretPosDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.sybelia.intf.types.CaretPos o1, elmevio.sybelia.intf.types.CaretPos o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is CaretPosDict && eq((CaretPosDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.sybelia.intf.types.CaretPos castElem(object obj) {
      return (elmevio.sybelia.intf.types.CaretPos) obj;
    }

    public virtual elmevio.sybelia.intf.types.CaretPos tryGet(string key) {
      return (elmevio.sybelia.intf.types.CaretPos) map.get(key);
    }

    public virtual elmevio.sybelia.intf.types.CaretPosDict.Entry tryGetEntry(string key) {
      // hasKey is checked first, so a missing key yields null rather than an Entry built from an
      // absent value.
      return hasKey(key) ? new CaretPosDict.Entry(key, CaretPosDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.sybelia.intf.types.CaretPosDict.Entry[] getAll() {
      // The array is sized to map.size() and filled while iterating, so its order follows the
      // record's iterator.
      elmevio.sybelia.intf.types.CaretPosDict.Entry[] arr = new elmevio.sybelia.intf.types.CaretPosDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new CaretPosDict.Entry(entry.key, CaretPosDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.sybelia.intf.types.CaretPos[] getAllValues() {
      elmevio.sybelia.intf.types.CaretPos[] arr = new elmevio.sybelia.intf.types.CaretPos[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = CaretPosDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Both key and element are checked for null before the record is copied with the new pair.
    /// </summary>
    public virtual elmevio.sybelia.intf.types.CaretPosDict put(string key, elmevio.sybelia.intf.types.CaretPos elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new CaretPosDict(map.put(key, (object) elem));
    }

    public virtual elmevio.sybelia.intf.types.CaretPosDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new CaretPosDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.sybelia.intf.types.CaretPosDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each pair prints as "key = value", giving text such as "[a = {beg=..., end=...}, b =
        // ...]".
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from 1 and XORs in one term per entry. Because XOR is order-independent, equal maps
    /// iterated in different orders still hash alike. Each term is valueHash | ~keyHash. For
    /// example, a keyHash of 0xFFFFFFF0 gives ~keyHash 0x0000000F, and with a valueHash of
    /// 0x00000030 the term is 0x0000003F. A total of 0 is replaced by TYPE_HASH so the cache stays
    /// filled.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          // Keys are hashed with StringImpl.hashCode rather than string.GetHashCode.
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// A key/value pair handed out by tryGetEntry and getAll. It does not change when later puts or
    /// removes produce new maps.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.sybelia.intf.types.CaretPos value;

      public Entry(string key, elmevio.sybelia.intf.types.CaretPos value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
