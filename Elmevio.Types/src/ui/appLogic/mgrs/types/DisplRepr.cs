/*
 * Keeps a set of DisplReprEntry values keyed by each entry's name, stored in an ObjectRecord that
 * this object never reassigns. create returns the shared EMPTY instance. put and remove build a
 * new DisplRepr around the record that the ObjectRecord call returns, so every change yields a new
 * object that the caller must keep. eq and GetHashCode both ignore entry order: eq looks each
 * entry up by name in the other set, and the hash is an XOR over entry hashes, cached in the hash
 * field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DisplRepr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance built on ObjectRecord.ZERO; create hands out this same object on every
    /// call.
    /// </summary>
    public static readonly elmevio.ui.appLogic.mgrs.types.DisplRepr EMPTY = new DisplRepr();

    private const int TYPE_HASH = -2043870849;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private DisplRepr(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private DisplRepr() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.ui.appLogic.mgrs.types.DisplRepr create() {
      return EMPTY;
    }

    public virtual bool eq(DisplRepr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two sets match when their sizes are equal and every entry of this set is found by name in
      // obj and is equal to it, so {a, b} equals {b, a}.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.ui.appLogic.mgrs.types.DisplReprEntry elem = DisplRepr.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // A null lookup result is treated as no matching entry, which ends the comparison with
        // false.
        elmevio.ui.appLogic.mgrs.types.DisplReprEntry other = obj.tryGet(getKey(elem));
        if (other == null || !DisplRepr.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.ui.appLogic.mgrs.types.DisplReprEntry o1, elmevio.ui.appLogic.mgrs.types.DisplReprEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is DisplRepr && eq((DisplRepr) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ui.appLogic.mgrs.types.DisplReprEntry castElem(object obj) {
      return (elmevio.ui.appLogic.mgrs.types.DisplReprEntry) obj;
    }

    public virtual elmevio.ui.appLogic.mgrs.types.DisplReprEntry tryGet(string key) {
      return (elmevio.ui.appLogic.mgrs.types.DisplReprEntry) map.get(key);
    }

    public virtual elmevio.ui.appLogic.mgrs.types.DisplReprEntry[] getAll() {
      elmevio.ui.appLogic.mgrs.types.DisplReprEntry[] arr = new elmevio.ui.appLogic.mgrs.types.DisplReprEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = DisplRepr.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.ui.appLogic.mgrs.types.DisplRepr put(elmevio.ui.appLogic.mgrs.types.DisplReprEntry elem) {
      // Both the entry and its name are checked with ensure, because the name becomes the record
      // key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new DisplRepr(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.ui.appLogic.mgrs.types.DisplReprEntry elem) {
      return elem.getName();
    }

    public virtual elmevio.ui.appLogic.mgrs.types.DisplRepr remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new DisplRepr(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.ui.appLogic.mgrs.types.DisplReprEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // The separator goes between entries only: two entries give "[e1, e2]", and no entries
        // give "[]".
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
          // XOR makes the hash independent of iteration order, matching eq. An empty set gives 0
          // and so falls back to TYPE_HASH.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
