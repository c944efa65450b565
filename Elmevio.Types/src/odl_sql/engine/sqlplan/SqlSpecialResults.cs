/*
 * Maps string keys to SqlSpecialResult values as a value object over an ObjectRecord. Changes go
 * through put and remove, which build a new SqlSpecialResults around the record's result and leave
 * the receiver's field untouched. Lookups cast stored values back to SqlSpecialResult, and getAll
 * and getAllValues copy the record in its iteration order. eq and the cached GetHashCode ignore
 * that order, so two maps with the same pairs compare equal and hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SqlSpecialResults : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map built on ObjectRecord.ZERO, the same record the public constructor starts
    /// from.
    /// </summary>
    public static readonly elmevio.odl_sql.engine.sqlplan.SqlSpecialResults EMPTY = new SqlSpecialResults();

    private const int TYPE_HASH = -1434875317;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached result of GetHashCode; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private SqlSpecialResults(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public SqlSpecialResults() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(SqlSpecialResults obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A size mismatch ends the check early. With equal sizes, finding every key of this map in
      // obj is enough to match the key sets.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.odl_sql.engine.sqlplan.SqlSpecialResults.Entry other = obj.tryGetEntry(entry.key);
        // Values are compared with SqlSpecialResult.eq, which matches both tag and payload.
        if (other == null || !SqlSpecialResults.eqElem(SqlSpecialResults.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl_sql.engine.sqlplan.SqlSpecialResult o1, elmevio.odl_sql.engine.sqlplan.SqlSpecialResult o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is SqlSpecialResults && eq((SqlSpecialResults) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl_sql.engine.sqlplan.SqlSpecialResult castElem(object obj) {
      return (elmevio.odl_sql.engine.sqlplan.SqlSpecialResult) obj;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlSpecialResult tryGet(string key) {
      return (elmevio.odl_sql.engine.sqlplan.SqlSpecialResult) map.get(key);
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlSpecialResults.Entry tryGetEntry(string key) {
      // Returns null when the key is absent, and eq relies on that to detect missing keys.
      return hasKey(key) ? new SqlSpecialResults.Entry(key, SqlSpecialResults.castElem(map.get(key))) : null;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlSpecialResults.Entry[] getAll() {
      elmevio.odl_sql.engine.sqlplan.SqlSpecialResults.Entry[] arr = new elmevio.odl_sql.engine.sqlplan.SqlSpecialResults.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new SqlSpecialResults.Entry(entry.key, SqlSpecialResults.castElem(entry.value));
      }
      return arr;
    }

    /// <summary>
    /// Same walk as getAll but keeps only the values, in the same order.
    /// </summary>
    public virtual elmevio.odl_sql.engine.sqlplan.SqlSpecialResult[] getAllValues() {
      elmevio.odl_sql.engine.sqlplan.SqlSpecialResult[] arr = new elmevio.odl_sql.engine.sqlplan.SqlSpecialResult[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = SqlSpecialResults.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlSpecialResults put(string key, elmevio.odl_sql.engine.sqlplan.SqlSpecialResult elem) {
      // Both arguments must be non-null; the record's put decides what happens to an existing key.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new SqlSpecialResults(map.put(key, (object) elem));
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlSpecialResults remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new SqlSpecialResults(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.odl_sql.engine.sqlplan.SqlSpecialResults.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The comma test uses size(), which equals all.Length, so no separator follows the last pair
      // and an empty map prints [].
      for (int i = 0; i < all.Length; i++) {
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
        // h starts at 1, so an empty map hashes to 1. TYPE_HASH is used only when the XOR of the
        // entries happens to cancel to 0.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // For each entry the value hash is ORed with the inverted key hash and XORed into h,
          // which makes the total independent of iteration order.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Immutable key/value pair produced by getAll and tryGetEntry; building one does not touch the
    /// map.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.odl_sql.engine.sqlplan.SqlSpecialResult value;

      public Entry(string key, elmevio.odl_sql.engine.sqlplan.SqlSpecialResult value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
