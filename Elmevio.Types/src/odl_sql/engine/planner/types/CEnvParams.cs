/*
 * Immutable map from string keys to CoreTblRef values, stored in an ObjectRecord. put and remove
 * return a new map wrapping the record produced by ObjectRecord.put or removeKey, so the caller
 * must keep the result. Equality is by content, with values compared through CoreTblRef.eq. The
 * hash is an order-independent XOR over the entries, computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CEnvParams : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.planner.types.CEnvParams EMPTY = new CEnvParams();

    private const int TYPE_HASH = 2023424976;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private CEnvParams(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public CEnvParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Sizes are compared first; since keys are unique, finding every entry of this map in obj with
    /// an equal CoreTblRef then proves that the maps hold the same entries.
    /// </summary>
    public virtual bool eq(CEnvParams obj) {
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
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry calls hasKey, so a key that obj lacks gives null and ends the comparison
        // with false.
        elmevio.odl_sql.engine.planner.types.CEnvParams.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !CEnvParams.eqElem(CEnvParams.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(CoreTblRef o1, CoreTblRef o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is CEnvParams && eq((CEnvParams) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static CoreTblRef castElem(object obj) {
      return (CoreTblRef) obj;
    }

    /// <summary>
    /// Reads without a hasKey check, so an absent key returns whatever ObjectRecord.get gives back.
    /// </summary>
    public virtual CoreTblRef tryGet(string key) {
      return (CoreTblRef) map.get(key);
    }

    /// <summary>
    /// Checks hasKey first, so an absent key yields null without depending on ObjectRecord.get.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.CEnvParams.Entry tryGetEntry(string key) {
      return hasKey(key) ? new CEnvParams.Entry(key, CEnvParams.castElem(map.get(key))) : null;
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvParams.Entry[] getAll() {
      elmevio.odl_sql.engine.planner.types.CEnvParams.Entry[] arr = new elmevio.odl_sql.engine.planner.types.CEnvParams.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new CEnvParams.Entry(entry.key, CEnvParams.castElem(entry.value));
      }
      return arr;
    }

    /// <summary>
    /// Values only, in the record's iteration order, written into an array sized from map.size().
    /// </summary>
    public virtual CoreTblRef[] getAllValues() {
      CoreTblRef[] arr = new CoreTblRef[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = CEnvParams.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Both key and value must be non-null; the new map wraps whatever record map.put returns.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.CEnvParams put(string key, CoreTblRef elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new CEnvParams(map.put(key, (object) elem));
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvParams remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new CEnvParams(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Each entry prints as key = value using CoreTblRef's ToString, with separators only between
    /// entries.
    /// </summary>
    public override string ToString() {
      elmevio.odl_sql.engine.planner.types.CEnvParams.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts at 1 and XORs in valueHash | ~keyHash for each entry. Values are CoreTblRef objects,
    /// so value.GetHashCode() is the branch taken. With no entries, h stays 1, so the empty map's
    /// hash is 1, not TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Key/value pair built fresh by tryGetEntry and getAll from a record entry.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly CoreTblRef value;

      public Entry(string key, CoreTblRef value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
