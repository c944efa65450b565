/*
 * Keeps an immutable collection of CachedProcQuery values keyed by their query text, held in an
 * ObjectRecord. put and remove each return a new CachedProcQueries wrapping the record that the
 * ObjectRecord operation hands back, and create returns the shared EMPTY instance. Reads go
 * through hasKey, tryGet and getAll. eq looks entries up by key and GetHashCode XORs element
 * hashes, so neither depends on the order in which entries are iterated.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CachedProcQueries : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty instance on ObjectRecord.ZERO; create returns it, so starting empty needs no
    /// allocation.
    /// </summary>
    public static readonly elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQueries EMPTY = new CachedProcQueries();

    private const int TYPE_HASH = -2114618226;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// The cached hash stays 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private CachedProcQueries(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private CachedProcQueries() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQueries create() {
      return EMPTY;
    }

    public virtual bool eq(CachedProcQueries obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Unequal sizes cannot match; with equal sizes it is enough to find each of this instance's
      // keys in obj holding an equal element.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery elem = CachedProcQueries.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // The key is taken from the element itself, and a null from tryGet is treated as the key
        // missing in obj.
        elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery other = obj.tryGet(getKey(elem));
        if (other == null || !CachedProcQueries.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery o1, elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is CachedProcQueries && eq((CachedProcQueries) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery castElem(object obj) {
      return (elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery) obj;
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery tryGet(string key) {
      return (elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery) map.get(key);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery[] getAll() {
      // The array is sized from size() and filled in the record's iteration order.
      elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery[] arr = new elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = CachedProcQueries.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQueries put(elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery elem) {
      // The key is the element's query, so an element whose query is null is refused along with a
      // null element.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new CachedProcQueries(map.put(getKey(elem), (object) elem));
    }

    /// <summary>
    /// Keys are the query string, so two CachedProcQuery values with the same query text map to the
    /// same key.
    /// </summary>
    private string getKey(elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery elem) {
      return elem.getQuery();
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQueries remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new CachedProcQueries(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // A separator follows every element but the last, giving "[a, b]" for two entries.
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
          // XOR makes the result independent of entry order; for example, element hashes 5 and 3
          // give 6, while two equal element hashes cancel to 0.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        // A total of 0, from an empty collection or cancelling hashes, becomes TYPE_HASH so the
        // cache does not keep its not-computed value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
