/*
 * Maps string keys to ExtSqlRowsetElem values in an immutable ObjectRecord, where put and remove
 * each return a new RowsetDict wrapping the record the ObjectRecord call returns. Values are read
 * through tryGet, or as key and value pairs through tryGetEntry and getAll, which copy into the
 * nested Entry type. eq compares the two maps key by key. GetHashCode folds key and value hashes
 * with XOR, so neither depends on iteration order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RowsetDict : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict EMPTY = new RowsetDict();

    /// <summary>
    /// Used only when the XOR fold in GetHashCode comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 1227322430;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, which stays 0 until first computed.
    /// </summary>
    private int hash;

    private RowsetDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public RowsetDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(RowsetDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // With equal sizes, finding each key of this map in obj with an equal value is enough to
      // prove the maps match.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null for a missing key, so the null check below tells an absent key
        // apart from a present one.
        elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RowsetDict.eqElem(RowsetDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RowsetDict && eq((RowsetDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static ExtSqlRowsetElem castElem(object obj) {
      return (ExtSqlRowsetElem) obj;
    }

    public virtual ExtSqlRowsetElem tryGet(string key) {
      return (ExtSqlRowsetElem) map.get(key);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry tryGetEntry(string key) {
      // hasKey is checked first so that a missing key yields null rather than an Entry holding
      // whatever get returns.
      return hasKey(key) ? new RowsetDict.Entry(key, RowsetDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry[] getAll() {
      // Entries are built fresh in iteration order; the array is a snapshot of pairs, not a view
      // into the map.
      elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry[] arr = new elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RowsetDict.Entry(entry.key, RowsetDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual ExtSqlRowsetElem[] getAllValues() {
      ExtSqlRowsetElem[] arr = new ExtSqlRowsetElem[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RowsetDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict put(string key, ExtSqlRowsetElem elem) {
      // Both the key and the value must be non-null, and the new dictionary wraps the record that
      // put returns.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RowsetDict(map.put(key, (object) elem));
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RowsetDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each pair is rendered as "key = value", giving for example "[a = x, b = y]".
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The fold starts at 1, so an empty map hashes to 1 rather than falling through to
        // TYPE_HASH.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // Per entry, valueHash | ~keyHash is XORed in; for example, keyHash 0 gives ~0 = -1, the
          // OR is then -1 whatever the value, and 1 ^ -1 = -2.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// An immutable key and value pair handed out by tryGetEntry and getAll, detached from the
    /// underlying record.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly ExtSqlRowsetElem value;

      public Entry(string key, ExtSqlRowsetElem value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
