/*
 * Immutable set of TableAlias values keyed by their alias string and held in an ObjectRecord. put
 * takes the key from the element itself, so each element sits under its own alias, and a second
 * element with the same alias goes to the same key. Equality looks up each of this set's aliases
 * in the other set. The hash is an order-independent XOR of the element hashes, cached on first
 * use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TablesNames : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames EMPTY = new TablesNames();

    private const int TYPE_HASH = -1482979389;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private TablesNames(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    /// <summary>
    /// Private: outside code gets the empty set through create or EMPTY.
    /// </summary>
    private TablesNames() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Returns the shared EMPTY instance rather than a new object.
    /// </summary>
    public static elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames create() {
      return EMPTY;
    }

    /// <summary>
    /// After the size check, each element of this set is looked up in obj by its alias. Keys are
    /// unique and the sizes match, so finding an equal TableAlias for every element proves that the
    /// sets agree.
    /// </summary>
    public virtual bool eq(TablesNames obj) {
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
        elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias elem = TablesNames.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // getKey is applied to this set's element, which gives the same key that put stored it
        // under.
        elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias other = obj.tryGet(getKey(elem));
        if (other == null || !TablesNames.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias o1, elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is TablesNames && eq((TablesNames) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias castElem(object obj) {
      return (elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias) obj;
    }

    /// <summary>
    /// Reads without a hasKey check, so an absent alias returns whatever ObjectRecord.get gives
    /// back.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias tryGet(string key) {
      return (elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias) map.get(key);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias[] getAll() {
      elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias[] arr = new elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = TablesNames.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Rejects both a null element and an element whose alias is null, because the alias serves as
    /// the record key.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames put(elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new TablesNames(map.put(getKey(elem), (object) elem));
    }

    /// <summary>
    /// The key is always the element's alias, which ties lookups in eq, tryGet and remove to
    /// TableAlias.getAlias.
    /// </summary>
    private string getKey(elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias elem) {
      return elem.getAlias();
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.TablesNames remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new TablesNames(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias[] all = getAll();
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
    /// Starts at 0 and XORs in each element's hash, so iteration order does not matter. The empty
    /// set leaves h = 0, which becomes TYPE_HASH. A set with one alias takes that TableAlias's own
    /// hash, unless that hash is 0.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          // Values are TableAlias objects, so the non-string branch calling TableAlias.GetHashCode
          // is the one used.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
