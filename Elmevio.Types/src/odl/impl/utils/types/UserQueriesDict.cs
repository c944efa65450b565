/*
 * Immutable dictionary mapping each UserQueryEntry's key to that entry, stored in an ObjectRecord.
 * put and remove return a new UserQueriesDict around the record produced by ObjectRecord.put or
 * removeKey. This leaves the receiver's map field unchanged and gives the new instance an
 * uncomputed hash. eq and GetHashCode do not depend on iteration order: eq matches entries by key
 * and the hash XORs all stored values. getAll and ToString list entries in the record's iteration
 * order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.impl.utils.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserQueriesDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Single empty dictionary over ObjectRecord.ZERO, handed out by create.
    /// </summary>
    public static readonly elmevio.odl.impl.utils.types.UserQueriesDict EMPTY = new UserQueriesDict();

    private const int TYPE_HASH = -1145509039;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazily computed hash; zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private UserQueriesDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private UserQueriesDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.impl.utils.types.UserQueriesDict create() {
      return EMPTY;
    }

    public virtual bool eq(UserQueriesDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A size mismatch settles inequality at once. Otherwise each local entry is looked up in obj
      // by its key and must be present and equal under UserQueryEntry.eq.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl.impl.utils.types.UserQueryEntry elem = UserQueriesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.odl.impl.utils.types.UserQueryEntry other = obj.tryGet(getKey(elem));
        if (other == null || !UserQueriesDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.impl.utils.types.UserQueryEntry o1, elmevio.odl.impl.utils.types.UserQueryEntry o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is UserQueriesDict && eq((UserQueriesDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.impl.utils.types.UserQueryEntry castElem(object obj) {
      return (elmevio.odl.impl.utils.types.UserQueryEntry) obj;
    }

    public virtual elmevio.odl.impl.utils.types.UserQueryEntry tryGet(string key) {
      return (elmevio.odl.impl.utils.types.UserQueryEntry) map.get(key);
    }

    public virtual elmevio.odl.impl.utils.types.UserQueryEntry[] getAll() {
      // The array is sized from map.size() and filled in iteration order, one slot per stored
      // entry.
      elmevio.odl.impl.utils.types.UserQueryEntry[] arr = new elmevio.odl.impl.utils.types.UserQueryEntry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = UserQueriesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl.impl.utils.types.UserQueriesDict put(elmevio.odl.impl.utils.types.UserQueryEntry elem) {
      // Both a null entry and an entry without a key are refused, since the key becomes the record
      // key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new UserQueriesDict(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.impl.utils.types.UserQueryEntry elem) {
      return elem.getKey();
    }

    public virtual elmevio.odl.impl.utils.types.UserQueriesDict remove(string key) {
      // A null key is refused before removeKey is called.
      schema.runtime.err.SchemaException.ensure(key != null);
      return new UserQueriesDict(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.impl.utils.types.UserQueryEntry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // The separator is skipped after the last entry: two entries print as "[x, y]", none as
        // "[]".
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
        // The XOR of the entries' hashes can come out as zero, for instance when nothing is
        // stored; TYPE_HASH is stored instead so the cache check still works.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
