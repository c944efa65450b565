/*
 * Holds an immutable map of TableIdxChange values, each keyed by its getSrcidx() string and stored
 * in an ObjectRecord. put and remove return new maps around the record the ObjectRecord call gives
 * back. create returns the shared EMPTY instance, which starts from ObjectRecord.ZERO. Lookups go
 * through tryGet and hasKey, while getAll and ToString list the values in the record's iteration
 * order. Equality and hashing do not depend on that order: eq matches entries by key, and
 * GetHashCode XORs the values' hashes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SpecialTableChangeMap : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Single empty instance; create hands out this same object rather than a new one each time.
    /// </summary>
    public static readonly elmevio.odl_sql.engine.planner.types.SpecialTableChangeMap EMPTY = new SpecialTableChangeMap();

    private const int TYPE_HASH = 2040245335;

    /// <summary>
    /// Keys are element source-index strings, set by put through getKey.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private SpecialTableChangeMap(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private SpecialTableChangeMap() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.odl_sql.engine.planner.types.SpecialTableChangeMap create() {
      return EMPTY;
    }

    /// <summary>
    /// The sizes must match first. After that, each entry here must be found under the same key in
    /// obj and be eq to it. With equal sizes, this one-way check covers both directions: for
    /// example, {a, b} against {a, c} fails when b's key is looked up in the other map.
    /// </summary>
    public virtual bool eq(SpecialTableChangeMap obj) {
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
        elmevio.odl_sql.engine.planner.types.TableIdxChange elem = SpecialTableChangeMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.odl_sql.engine.planner.types.TableIdxChange other = obj.tryGet(getKey(elem));
        if (other == null || !SpecialTableChangeMap.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl_sql.engine.planner.types.TableIdxChange o1, elmevio.odl_sql.engine.planner.types.TableIdxChange o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is SpecialTableChangeMap && eq((SpecialTableChangeMap) obj);
    }

    /// <summary>
    /// Checks only for the key; the value stored under it is not read.
    /// </summary>
    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl_sql.engine.planner.types.TableIdxChange castElem(object obj) {
      return (elmevio.odl_sql.engine.planner.types.TableIdxChange) obj;
    }

    /// <summary>
    /// Casts whatever the record returns for key; eq treats a null result as a missing entry.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.TableIdxChange tryGet(string key) {
      return (elmevio.odl_sql.engine.planner.types.TableIdxChange) map.get(key);
    }

    /// <summary>
    /// Fills an array sized by size() in iteration order, which relies on the iterator yielding
    /// exactly size() entries.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.TableIdxChange[] getAll() {
      elmevio.odl_sql.engine.planner.types.TableIdxChange[] arr = new elmevio.odl_sql.engine.planner.types.TableIdxChange[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = SpecialTableChangeMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Rejects a null element or one whose getSrcidx() is null, and stores the element under that
    /// source index.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.SpecialTableChangeMap put(elmevio.odl_sql.engine.planner.types.TableIdxChange elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new SpecialTableChangeMap(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.odl_sql.engine.planner.types.TableIdxChange elem) {
      return elem.getSrcidx();
    }

    /// <summary>
    /// Only a null key is rejected.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.SpecialTableChangeMap remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new SpecialTableChangeMap(map.removeKey(key));
    }

    /// <summary>
    /// Builds [v1, v2, ...] from getAll(), with no separator after the last element.
    /// </summary>
    public override string ToString() {
      elmevio.odl_sql.engine.planner.types.TableIdxChange[] all = getAll();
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
    /// Unlike the other types here, this starts from 0 rather than TYPE_HASH and XORs in each
    /// value's hash, so the result does not depend on iteration order. String values are hashed
    /// through StringImpl.hashCode and all other values through GetHashCode. An empty map XORs to 0
    /// and therefore caches 2040245335 (TYPE_HASH).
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
