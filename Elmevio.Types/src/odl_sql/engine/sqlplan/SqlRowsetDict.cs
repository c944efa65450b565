/*
 * Maps string keys to LimitedSqlRowset values as a value object over an ObjectRecord. put and
 * remove pass the record's put or removeKey result to a new SqlRowsetDict instead of changing this
 * one, and reads cast stored values back to LimitedSqlRowset. getAll and getAllValues copy entries
 * into fresh arrays in the record's iteration order. Equality and the cached hash are both
 * independent of that order, so two dictionaries holding the same pairs compare and hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.sqlplan {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SqlRowsetDict : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.sqlplan.SqlRowsetDict EMPTY = new SqlRowsetDict();

    private const int TYPE_HASH = -746063764;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private SqlRowsetDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public SqlRowsetDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(SqlRowsetDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size check lets the loop look up keys in one direction only, because any extra key in
      // obj already shows up as a size mismatch.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null for a missing key, and that ends the comparison as unequal.
        elmevio.odl_sql.engine.sqlplan.SqlRowsetDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !SqlRowsetDict.eqElem(SqlRowsetDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(LimitedSqlRowset o1, LimitedSqlRowset o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is SqlRowsetDict && eq((SqlRowsetDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static LimitedSqlRowset castElem(object obj) {
      return (LimitedSqlRowset) obj;
    }

    public virtual LimitedSqlRowset tryGet(string key) {
      return (LimitedSqlRowset) map.get(key);
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlRowsetDict.Entry tryGetEntry(string key) {
      // hasKey is checked first, so a missing key gives null instead of an Entry wrapping whatever
      // get returns.
      return hasKey(key) ? new SqlRowsetDict.Entry(key, SqlRowsetDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlRowsetDict.Entry[] getAll() {
      // The array is sized from map.size() and filled by iteration, so its order is the record's
      // iteration order.
      elmevio.odl_sql.engine.sqlplan.SqlRowsetDict.Entry[] arr = new elmevio.odl_sql.engine.sqlplan.SqlRowsetDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new SqlRowsetDict.Entry(entry.key, SqlRowsetDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual LimitedSqlRowset[] getAllValues() {
      LimitedSqlRowset[] arr = new LimitedSqlRowset[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = SqlRowsetDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlRowsetDict put(string key, LimitedSqlRowset elem) {
      // Null keys and null rowsets are both passed to ensure as a failed precondition before the
      // record is touched.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new SqlRowsetDict(map.put(key, (object) elem));
    }

    public virtual elmevio.odl_sql.engine.sqlplan.SqlRowsetDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new SqlRowsetDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.odl_sql.engine.sqlplan.SqlRowsetDict.Entry[] all = getAll();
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

    public override int GetHashCode() {
      if (hash == 0) {
        // Each entry is folded in with XOR, so the result does not depend on iteration order. An
        // empty dictionary leaves h at 1, which is cached as is.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // The value hash is ORed with the complement of the key hash before the XOR, so each
          // entry's share depends on both its key and its value.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Immutable key/value pair returned by getAll and tryGetEntry.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly LimitedSqlRowset value;

      public Entry(string key, LimitedSqlRowset value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
