/*
 * An immutable collection of PrivilegeGroup values keyed by group name and stored in an
 * ObjectRecord. Instances start from the shared EMPTY that create returns, and put and remove
 * return new wrappers around the record the map hands back. eq matches entries by key rather than
 * by position. GetHashCode combines element hashes so the result does not depend on iteration
 * order, and it caches that result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrivilegeGroups : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.PrivilegeGroups EMPTY = new PrivilegeGroups();

    private const int TYPE_HASH = -758191163;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private PrivilegeGroups(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Private, so outside code reaches an empty collection only through EMPTY or create.
    /// </summary>
    private PrivilegeGroups() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl.intf.types.erschema.PrivilegeGroups create() {
      return EMPTY;
    }

    public virtual bool eq(PrivilegeGroups obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Different sizes fail at once. When the sizes are equal, finding every key of this
      // collection in obj with an equal group means both hold the same groups.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl.intf.types.erschema.PrivilegeGroup elem = PrivilegeGroups.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // obj is looked up by this element's group name, and a null result is treated as the key
        // being absent there.
        elmevio.odl.intf.types.erschema.PrivilegeGroup other = obj.tryGet(getKey(elem));
        if (other == null || !PrivilegeGroups.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.intf.types.erschema.PrivilegeGroup o1, elmevio.odl.intf.types.erschema.PrivilegeGroup o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is PrivilegeGroups && eq((PrivilegeGroups) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.erschema.PrivilegeGroup castElem(object obj) {
      return (elmevio.odl.intf.types.erschema.PrivilegeGroup) obj;
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroup tryGet(string key) {
      return (elmevio.odl.intf.types.erschema.PrivilegeGroup) map.get(key);
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroup[] getAll() {
      // The array is sized from map.size() and filled in iteration order, which is also the order
      // ToString prints.
      elmevio.odl.intf.types.erschema.PrivilegeGroup[] arr = new elmevio.odl.intf.types.erschema.PrivilegeGroup[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = PrivilegeGroups.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroups put(elmevio.odl.intf.types.erschema.PrivilegeGroup elem) {
      // The key is taken from the group itself, so put needs no separate key argument. The check
      // refuses both a null group and a group whose name is null.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new PrivilegeGroups(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl.intf.types.erschema.PrivilegeGroup elem) {
      return elem.getGroupName();
    }

    public virtual elmevio.odl.intf.types.erschema.PrivilegeGroups remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new PrivilegeGroups(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl.intf.types.erschema.PrivilegeGroup[] all = getAll();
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
        // For EMPTY the loop never runs, so h stays 0 and the cached hash becomes TYPE_HASH.
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          // XOR does not depend on order, so two collections with the same groups hash alike
          // however the record iterates them.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
