/*
 * Holds an immutable map of EntityParamChanges keyed by each element's getName(), stored in an
 * ObjectRecord. put and remove return new dictionaries built from the record that map.put or
 * map.removeKey returns, so an existing dictionary is never changed. Equality is by content: a key
 * lookup is made for every element. The hash is an order-free XOR of the element hashes, cached
 * after the first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityParamChangesDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty dictionary built on ObjectRecord.ZERO, and returned by every call to create.
    /// </summary>
    public static readonly elmevio.logic.intf.types.EntityParamChangesDict EMPTY = new EntityParamChangesDict();

    private const int TYPE_HASH = -185197457;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private EntityParamChangesDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Used only to build EMPTY.
    /// </summary>
    private EntityParamChangesDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.logic.intf.types.EntityParamChangesDict create() {
      return EMPTY;
    }

    public virtual bool eq(EntityParamChangesDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size check comes first. If the sizes are equal and every element of this dictionary
      // finds an equal element under the same name in obj, then the two dictionaries hold the same
      // entries.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.logic.intf.types.EntityParamChanges elem = EntityParamChangesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // Looks up by the element's name, the same key that put used. A null result is treated as
        // a missing key.
        elmevio.logic.intf.types.EntityParamChanges other = obj.tryGet(getKey(elem));
        if (other == null || !EntityParamChangesDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.logic.intf.types.EntityParamChanges o1, elmevio.logic.intf.types.EntityParamChanges o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is EntityParamChangesDict && eq((EntityParamChangesDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.logic.intf.types.EntityParamChanges castElem(object obj) {
      return (elmevio.logic.intf.types.EntityParamChanges) obj;
    }

    public virtual elmevio.logic.intf.types.EntityParamChanges tryGet(string key) {
      return (elmevio.logic.intf.types.EntityParamChanges) map.get(key);
    }

    /// <summary>
    /// The array length is map.size(), and elements appear in the map iterator's order.
    /// </summary>
    public virtual elmevio.logic.intf.types.EntityParamChanges[] getAll() {
      elmevio.logic.intf.types.EntityParamChanges[] arr = new elmevio.logic.intf.types.EntityParamChanges[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EntityParamChangesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.logic.intf.types.EntityParamChangesDict put(elmevio.logic.intf.types.EntityParamChanges elem) {
      // Both the element and its name must be non-null, because the name becomes the key. Putting
      // an element whose name is already a key passes the same key to map.put.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new EntityParamChangesDict(map.put(getKey(elem), (object) elem));
    }

    /// <summary>
    /// The key is always the element's getName(). A dictionary cannot hold two entries under one
    /// name.
    /// </summary>
    private string getKey(elmevio.logic.intf.types.EntityParamChanges elem) {
      return elem.getName();
    }

    /// <summary>
    /// Passes the key to map.removeKey after the non-null check. The result is wrapped in a new
    /// dictionary, so this one still holds the key.
    /// </summary>
    public virtual elmevio.logic.intf.types.EntityParamChangesDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntityParamChangesDict(map.removeKey(key));
    }

    /// <summary>
    /// Produces text such as [a, b, c], with ", " written after every element except the last.
    /// </summary>
    public override string ToString() {
      elmevio.logic.intf.types.EntityParamChanges[] all = getAll();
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
        // The hash starts at 0 and XORs in each element's hash, so the result does not depend on
        // iteration order.
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          // Values are always EntityParamChanges objects put through put, so they are non-null and
          // the string branch does not apply.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        // An empty dictionary, or entries whose hashes cancel out, gives 0, so TYPE_HASH is stored
        // instead to mark the cache as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
