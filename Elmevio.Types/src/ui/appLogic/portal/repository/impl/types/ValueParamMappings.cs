/*
 * Holds an immutable collection of ValueParamMapping objects keyed by their parameter name, backed
 * by an ObjectRecord. create returns the shared EMPTY instance over ObjectRecord.ZERO. put and
 * remove wrap the record returned by the ObjectRecord call in a new ValueParamMappings. Reads go
 * through hasKey and tryGet by name. getAll, ToString, eq and GetHashCode walk the record's
 * iterator, taking each mapping from the entry's value field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.portal.repository.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueParamMappings : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty collection and the starting point for building others with put.
    /// </summary>
    public static readonly elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings EMPTY = new ValueParamMappings();

    private const int TYPE_HASH = 1915919169;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazily cached hash, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private ValueParamMappings(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private ValueParamMappings() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings create() {
      return EMPTY;
    }

    /// <summary>
    /// Sizes must match first. Then each mapping of this must be present in obj under its own name
    /// and be eq to the mapping found there. Lookup goes by name, so the order in which mappings
    /// were put does not matter.
    /// </summary>
    public virtual bool eq(ValueParamMappings obj) {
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
        elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping elem = ValueParamMappings.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // tryGet returning null counts as a missing name and makes the result false.
        elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping other = obj.tryGet(getKey(elem));
        if (other == null || !ValueParamMappings.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping o1, elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is ValueParamMappings && eq((ValueParamMappings) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping castElem(object obj) {
      return (elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping) obj;
    }

    /// <summary>
    /// Casts whatever the record holds under key. eq relies on a null result to mean absence.
    /// </summary>
    public virtual elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping tryGet(string key) {
      return (elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping) map.get(key);
    }

    /// <summary>
    /// The array is sized from size() and then filled in iterator order.
    /// </summary>
    public virtual elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping[] getAll() {
      elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping[] arr = new elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ValueParamMappings.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// An element that is null or has no name fails the ensure. Otherwise the element is stored
    /// under its name in the record wrapped by the new collection; this instance's map field is not
    /// reassigned.
    /// </summary>
    public virtual elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings put(elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new ValueParamMappings(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping elem) {
      return elem.getName();
    }

    /// <summary>
    /// A null key fails the ensure; the result wraps the record returned by removeKey.
    /// </summary>
    public virtual elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMappings remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ValueParamMappings(map.removeKey(key));
    }

    /// <summary>
    /// Builds "[m1, m2]", or "[]" when empty, putting ", " only between elements.
    /// </summary>
    public override string ToString() {
      elmevio.ui.appLogic.portal.repository.impl.types.ValueParamMapping[] all = getAll();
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

    /// <summary>
    /// XORing the element hashes makes the result independent of iteration order, which agrees with
    /// eq ignoring order. An empty collection, or elements whose hashes cancel (for example two
    /// elements with equal hashes), gives 0, which is replaced by TYPE_HASH.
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
