/*
 * Immutable dictionary of ValueParamChanges records, keyed by each record's name and wrapping an
 * ObjectRecord. put and remove return a new dictionary around the record that the matching
 * ObjectRecord call returns. create hands back the shared EMPTY instance, which is built on
 * ObjectRecord.ZERO. Lookups go straight to the map, while eq, getAll, ToString and GetHashCode
 * walk its entries through the iterator.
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
  public class ValueParamChangesDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty dictionary; create returns this same object, so two dictionaries from create
    /// are equal through the identity shortcut in eq.
    /// </summary>
    public static readonly elmevio.logic.intf.types.ValueParamChangesDict EMPTY = new ValueParamChangesDict();

    private const int TYPE_HASH = 870093245;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private ValueParamChangesDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private ValueParamChangesDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.logic.intf.types.ValueParamChangesDict create() {
      return EMPTY;
    }

    /// <summary>
    /// After the identity shortcut, the sizes must match; then each element of this map is looked
    /// up by name in obj and compared with eq. For example, {a,b} against {a,c} passes the size
    /// check but fails when b is not found in the second map.
    /// </summary>
    public virtual bool eq(ValueParamChangesDict obj) {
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
        elmevio.logic.intf.types.ValueParamChanges elem = ValueParamChangesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.logic.intf.types.ValueParamChanges other = obj.tryGet(getKey(elem));
        if (other == null || !ValueParamChangesDict.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.logic.intf.types.ValueParamChanges o1, elmevio.logic.intf.types.ValueParamChanges o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is ValueParamChangesDict && eq((ValueParamChangesDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.logic.intf.types.ValueParamChanges castElem(object obj) {
      return (elmevio.logic.intf.types.ValueParamChanges) obj;
    }

    public virtual elmevio.logic.intf.types.ValueParamChanges tryGet(string key) {
      return (elmevio.logic.intf.types.ValueParamChanges) map.get(key);
    }

    /// <summary>
    /// The array is sized from map.size() and filled in the map's iteration order.
    /// </summary>
    public virtual elmevio.logic.intf.types.ValueParamChanges[] getAll() {
      elmevio.logic.intf.types.ValueParamChanges[] arr = new elmevio.logic.intf.types.ValueParamChanges[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ValueParamChangesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.logic.intf.types.ValueParamChangesDict put(elmevio.logic.intf.types.ValueParamChanges elem) {
      // The element and its name must both be non-null, because the name becomes the map key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new ValueParamChangesDict(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.logic.intf.types.ValueParamChanges elem) {
      return elem.getName();
    }

    /// <summary>
    /// Requires a non-null key; the result wraps the record that removeKey returns for it.
    /// </summary>
    public virtual elmevio.logic.intf.types.ValueParamChangesDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ValueParamChangesDict(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.logic.intf.types.ValueParamChanges[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // A separator follows every element but the last, so three elements print as a, b, c and an
      // empty dictionary prints [].
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from 0 and XORs in every element hash, so the result does not depend on iteration
    /// order. An empty map yields 0, which is replaced by TYPE_HASH so that 0 keeps meaning not yet
    /// computed.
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
