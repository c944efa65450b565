/*
 * Keeps an immutable set of EntityPKEntry values keyed by each entry's attr string rather than by
 * a name. The ObjectRecord in map is never reassigned. create returns the shared EMPTY instance,
 * and put and remove wrap the record produced by ObjectRecord.put or removeKey in a new
 * EntityPKEntries. Equality matches entries by attr regardless of order and compares each pair
 * with EntityPKEntry.eq. The hash is an XOR over entry hashes, cached in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityPKEntries : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty set over ObjectRecord.ZERO; every create call returns this object.
    /// </summary>
    public static readonly elmevio.ui.appLogic.mgrs.types.EntityPKEntries EMPTY = new EntityPKEntries();

    private const int TYPE_HASH = 2489721;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private EntityPKEntries(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private EntityPKEntries() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.ui.appLogic.mgrs.types.EntityPKEntries create() {
      return EMPTY;
    }

    public virtual bool eq(EntityPKEntries obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A size mismatch ends the check early. Otherwise every entry here must be found by attr in
      // obj and be equal, so {x, y} matches {y, x}.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.ui.appLogic.mgrs.types.EntityPKEntry elem = EntityPKEntries.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // The lookup uses this entry's attr. A null result is taken to mean obj has no entry for
        // that attr.
        elmevio.ui.appLogic.mgrs.types.EntityPKEntry other = obj.tryGet(getKey(elem));
        if (other == null || !EntityPKEntries.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.ui.appLogic.mgrs.types.EntityPKEntry o1, elmevio.ui.appLogic.mgrs.types.EntityPKEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is EntityPKEntries && eq((EntityPKEntries) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ui.appLogic.mgrs.types.EntityPKEntry castElem(object obj) {
      return (elmevio.ui.appLogic.mgrs.types.EntityPKEntry) obj;
    }

    public virtual elmevio.ui.appLogic.mgrs.types.EntityPKEntry tryGet(string key) {
      return (elmevio.ui.appLogic.mgrs.types.EntityPKEntry) map.get(key);
    }

    public virtual elmevio.ui.appLogic.mgrs.types.EntityPKEntry[] getAll() {
      elmevio.ui.appLogic.mgrs.types.EntityPKEntry[] arr = new elmevio.ui.appLogic.mgrs.types.EntityPKEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EntityPKEntries.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.ui.appLogic.mgrs.types.EntityPKEntries put(elmevio.ui.appLogic.mgrs.types.EntityPKEntry elem) {
      // Both the entry and its attr are checked with ensure, because a null attr cannot serve as
      // the record key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new EntityPKEntries(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.ui.appLogic.mgrs.types.EntityPKEntry elem) {
      // This key choice drives put, tryGet, hasKey and remove as well as eq, so all of them
      // address entries by attr.
      return elem.getAttr();
    }

    public virtual elmevio.ui.appLogic.mgrs.types.EntityPKEntries remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      // Checks the key with ensure and wraps whatever removeKey returns in a new set.
      return new EntityPKEntries(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.ui.appLogic.mgrs.types.EntityPKEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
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
          // XOR keeps the hash independent of iteration order, consistent with eq. A zero XOR, as
          // for the empty set, falls back to TYPE_HASH.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
