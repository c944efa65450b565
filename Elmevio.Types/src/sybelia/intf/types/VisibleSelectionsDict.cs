/*
 * Holds an immutable collection of VisibleSelections, indexed by each element's user id and stored
 * in an ObjectRecord. Callers start from create, which hands back the shared EMPTY, and then use
 * put and remove, each of which returns a new dictionary. put derives the key from the element
 * itself, so no caller-supplied key can disagree with the stored user id. eq, getAll, ToString and
 * GetHashCode walk the record through its iterator, and the hash is cached after its first
 * computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VisibleSelectionsDict : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.sybelia.intf.types.VisibleSelectionsDict EMPTY = new VisibleSelectionsDict();

    private const int TYPE_HASH = 80548271;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private VisibleSelectionsDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Private, so outside callers go through create() and get the shared EMPTY instance.
    /// </summary>
    private VisibleSelectionsDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.sybelia.intf.types.VisibleSelectionsDict create() {
      return EMPTY;
    }

    /// <summary>
    /// With equal sizes, each element of this dictionary is looked up in obj by its own user id and
    /// compared with VisibleSelections.eq. This relies on put having stored every element under
    /// getKey(elem).
    /// </summary>
    public virtual bool eq(VisibleSelectionsDict obj) {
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
        elmevio.sybelia.intf.types.VisibleSelections elem = VisibleSelectionsDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.sybelia.intf.types.VisibleSelections other = obj.tryGet(getKey(elem));
        if (other == null || !VisibleSelectionsDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.sybelia.intf.types.VisibleSelections o1, elmevio.sybelia.intf.types.VisibleSelections o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is VisibleSelectionsDict && eq((VisibleSelectionsDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.sybelia.intf.types.VisibleSelections castElem(object obj) {
      return (elmevio.sybelia.intf.types.VisibleSelections) obj;
    }

    public virtual elmevio.sybelia.intf.types.VisibleSelections tryGet(string key) {
      return (elmevio.sybelia.intf.types.VisibleSelections) map.get(key);
    }

    /// <summary>
    /// Returns only the values, in the record's iteration order; each key can be read back with
    /// getUserId.
    /// </summary>
    public virtual elmevio.sybelia.intf.types.VisibleSelections[] getAll() {
      elmevio.sybelia.intf.types.VisibleSelections[] arr = new elmevio.sybelia.intf.types.VisibleSelections[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = VisibleSelectionsDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.sybelia.intf.types.VisibleSelectionsDict put(elmevio.sybelia.intf.types.VisibleSelections elem) {
      // The element and its user id must both be non-null. getKey is called again to supply the
      // key for the put itself.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new VisibleSelectionsDict(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.sybelia.intf.types.VisibleSelections elem) {
      return elem.getUserId();
    }

    /// <summary>
    /// Removes by user id, the same key that put used.
    /// </summary>
    public virtual elmevio.sybelia.intf.types.VisibleSelectionsDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new VisibleSelectionsDict(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.sybelia.intf.types.VisibleSelections[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each element prints with its own ToString, which already shows its userId.
        buffer.append((object) all[i]);
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Only values are hashed, because each key is the value's own user id and adds nothing new.
    /// Starting from 0, an empty dictionary leaves h at 0, which is replaced by TYPE_HASH. A
    /// dictionary whose one element hashes to H gets H, or TYPE_HASH if H is 0.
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
