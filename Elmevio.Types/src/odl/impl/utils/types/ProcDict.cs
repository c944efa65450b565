/*
 * An immutable dictionary of ProcEntry values, each stored under its own key, backed by an
 * ObjectRecord. Every change (put, remove) wraps the record returned by the matching ObjectRecord
 * call in a fresh ProcDict, so the receiver's map field is never reassigned and the new instance
 * starts with an uncomputed hash. Equality matches entries by key, regardless of order. The hash
 * is an XOR over the stored values, so it also agrees with that equality whatever the iteration
 * order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.impl.utils.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ProcDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance built on ObjectRecord.ZERO; create returns this same object rather
    /// than allocating.
    /// </summary>
    public static readonly elmevio.odl.impl.utils.types.ProcDict EMPTY = new ProcDict();

    private const int TYPE_HASH = -941495220;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Zero means not yet computed; GetHashCode never stores zero, so a filled cache is never
    /// recomputed.
    /// </summary>
    private int hash;

    private ProcDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private ProcDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.impl.utils.types.ProcDict create() {
      return EMPTY;
    }

    public virtual bool eq(ProcDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // With equal sizes, every entry here must be found under its key in obj and compare equal
      // via ProcEntry.eq; the iteration order plays no part.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl.impl.utils.types.ProcEntry elem = ProcDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.odl.impl.utils.types.ProcEntry other = obj.tryGet(getKey(elem));
        if (other == null || !ProcDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.impl.utils.types.ProcEntry o1, elmevio.odl.impl.utils.types.ProcEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is ProcDict && eq((ProcDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.impl.utils.types.ProcEntry castElem(object obj) {
      return (elmevio.odl.impl.utils.types.ProcEntry) obj;
    }

    public virtual elmevio.odl.impl.utils.types.ProcEntry tryGet(string key) {
      return (elmevio.odl.impl.utils.types.ProcEntry) map.get(key);
    }

    public virtual elmevio.odl.impl.utils.types.ProcEntry[] getAll() {
      elmevio.odl.impl.utils.types.ProcEntry[] arr = new elmevio.odl.impl.utils.types.ProcEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ProcDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl.impl.utils.types.ProcDict put(elmevio.odl.impl.utils.types.ProcEntry elem) {
      // A null entry or an entry with a null key is rejected before getKey supplies the record
      // key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new ProcDict(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.impl.utils.types.ProcEntry elem) {
      return elem.getKey();
    }

    public virtual elmevio.odl.impl.utils.types.ProcDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ProcDict(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.impl.utils.types.ProcEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // Separators go only between entries, so entries a and b print as "[a, b]" and an empty
        // dictionary as "[]".
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        // Values are combined with XOR, so two stored entries with equal hashes (and nothing else)
        // cancel to 0; that result is replaced by TYPE_HASH to keep zero meaning uncomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
