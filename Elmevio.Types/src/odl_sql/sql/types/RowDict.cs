/*
 * Maps string keys to SqlScalar values in an immutable ObjectRecord wrapper. put and remove check
 * their arguments and return a new RowDict around the record that the map operation yields, so the
 * receiver and EMPTY stay unchanged. Two dictionaries are equal when they have the same size and
 * each key of one maps to a value that SqlScalar.eq accepts in the other, regardless of entry
 * order. The hash is an order-independent XOR over entries, cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RowDict : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.sql.types.RowDict EMPTY = new RowDict();

    private const int TYPE_HASH = -1244244848;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Zero stands for "not yet computed"; GetHashCode never leaves a computed zero in it.
    /// </summary>
    private int hash;

    private RowDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public RowDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(RowDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size test lets the loop check only this map's keys: with equal counts, finding every
      // key of this map in obj with an equal scalar is enough for a match.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.odl_sql.sql.types.RowDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RowDict.eqElem(RowDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Values are compared with SqlScalar.eq rather than Equals, and a pair of nulls counts as
    /// equal.
    /// </summary>
    private static bool eqElem(SqlScalar o1, SqlScalar o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RowDict && eq((RowDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static SqlScalar castElem(object obj) {
      return (SqlScalar) obj;
    }

    /// <summary>
    /// Returns map.get's result for the key with no presence check; use hasKey or tryGetEntry to
    /// tell an absent key apart.
    /// </summary>
    public virtual SqlScalar tryGet(string key) {
      return (SqlScalar) map.get(key);
    }

    public virtual elmevio.odl_sql.sql.types.RowDict.Entry tryGetEntry(string key) {
      return hasKey(key) ? new RowDict.Entry(key, RowDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.odl_sql.sql.types.RowDict.Entry[] getAll() {
      elmevio.odl_sql.sql.types.RowDict.Entry[] arr = new elmevio.odl_sql.sql.types.RowDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RowDict.Entry(entry.key, RowDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual SqlScalar[] getAllValues() {
      SqlScalar[] arr = new SqlScalar[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RowDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Both key and value must be non-null, so castElem and the hash loop get a value for every
    /// entry added here.
    /// </summary>
    public virtual elmevio.odl_sql.sql.types.RowDict put(string key, SqlScalar elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RowDict(map.put(key, (object) elem));
    }

    public virtual elmevio.odl_sql.sql.types.RowDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RowDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.odl_sql.sql.types.RowDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each entry prints as "key = scalar", for example "[a = s1, b = s2]".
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
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // OR-ing each value hash with the complemented key hash and XOR-ing the results across
          // entries makes the result independent of iteration order, consistent with eq. An empty
          // dictionary hashes to 1.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// A detached key/value pair produced by getAll and tryGetEntry.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly SqlScalar value;

      public Entry(string key, SqlScalar value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
