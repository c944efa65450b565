/*
 * Holds an immutable collection of RSEntityWithParams values, keyed by the entity name each value
 * returns from getEntity. put and remove wrap the ObjectRecord that the record call returns in a
 * new instance; the readonly map field means an existing instance keeps its own record reference.
 * eq compares sizes, then looks up every element of this collection by key in the other one and
 * compares the pair with RSEntityWithParams.eq. GetHashCode XORs the element hashes, so the result
 * does not depend on iteration order, and caches it.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSEntitiesWithParams : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance. Both constructors are private, so callers get a collection only
    /// through create(), which hands out this object, and then through put and remove.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSEntitiesWithParams EMPTY = new RSEntitiesWithParams();

    private const int TYPE_HASH = -1607358290;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not yet computed. GetHashCode never stores 0, so once a value is
    /// cached it is not recomputed.
    /// </summary>
    private int hash;

    private RSEntitiesWithParams(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private RSEntitiesWithParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.reportschema.document.RSEntitiesWithParams create() {
      return EMPTY;
    }

    public virtual bool eq(RSEntitiesWithParams obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal sizes plus every key of this collection being found in obj with an equal element
      // means the key sets match, so no second pass over obj is needed.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.reportschema.document.RSEntityWithParams elem = RSEntitiesWithParams.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // Looks the element up by its entity name, which is the key put stored it under.
        elmevio.reportschema.document.RSEntityWithParams other = obj.tryGet(getKey(elem));
        if (other == null || !RSEntitiesWithParams.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.reportschema.document.RSEntityWithParams o1, elmevio.reportschema.document.RSEntityWithParams o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RSEntitiesWithParams && eq((RSEntitiesWithParams) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.reportschema.document.RSEntityWithParams castElem(object obj) {
      return (elmevio.reportschema.document.RSEntityWithParams) obj;
    }

    public virtual elmevio.reportschema.document.RSEntityWithParams tryGet(string key) {
      return (elmevio.reportschema.document.RSEntityWithParams) map.get(key);
    }

    public virtual elmevio.reportschema.document.RSEntityWithParams[] getAll() {
      elmevio.reportschema.document.RSEntityWithParams[] arr = new elmevio.reportschema.document.RSEntityWithParams[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RSEntitiesWithParams.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.reportschema.document.RSEntitiesWithParams put(elmevio.reportschema.document.RSEntityWithParams elem) {
      // The key is read from the element itself, so an element whose getEntity returns null is
      // rejected, and two elements with the same entity name map to the same key.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new RSEntitiesWithParams(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.reportschema.document.RSEntityWithParams elem) {
      return elem.getEntity();
    }

    public virtual elmevio.reportschema.document.RSEntitiesWithParams remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RSEntitiesWithParams(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.reportschema.document.RSEntityWithParams[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // A separator follows every element but the last: two elements give "[a, b]" and an empty
      // collection gives "[]".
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
          // XOR is order-independent, so two equal collections whose records iterate in different
          // orders still get the same hash.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        // A computed 0 is replaced by TYPE_HASH so the cache check above does not read it as
        // missing. An empty collection skips the loop and so hashes to TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
