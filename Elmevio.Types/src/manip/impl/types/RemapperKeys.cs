/*
 * Keeps an immutable string-keyed map of ReqRemapperKey values backed by an ObjectRecord; put and
 * remove return a new RemapperKeys around whatever record the underlying call returns. hasKey and
 * tryGetEntry let callers tell an absent key from a present one. eq relies on that to compare maps
 * entry by entry after a size check. getAll and getAllValues copy entries into new arrays, and the
 * hash is cached and independent of entry order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.manip.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RemapperKeys : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance built on ObjectRecord.ZERO; the public constructor yields an equal
    /// map.
    /// </summary>
    public static readonly elmevio.manip.impl.types.RemapperKeys EMPTY = new RemapperKeys();

    private const int TYPE_HASH = -1336551832;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazily filled hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private RemapperKeys(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public RemapperKeys() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(RemapperKeys obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Differing sizes settle inequality at once, before any per-key lookup.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // A null Entry marks a key missing from obj, which makes the maps unequal.
        elmevio.manip.impl.types.RemapperKeys.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RemapperKeys.eqElem(RemapperKeys.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(ReqRemapperKey o1, ReqRemapperKey o2) {
      if (o1 == null) {
        return o2 == null;
      }
      // Values are compared through ReqRemapperKey.eq; two nulls match and one null does not.
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RemapperKeys && eq((RemapperKeys) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static ReqRemapperKey castElem(object obj) {
      return (ReqRemapperKey) obj;
    }

    public virtual ReqRemapperKey tryGet(string key) {
      // Unlike tryGetEntry this skips the hasKey check, so the result for an absent key is
      // whatever ObjectRecord.get returns.
      return (ReqRemapperKey) map.get(key);
    }

    public virtual elmevio.manip.impl.types.RemapperKeys.Entry tryGetEntry(string key) {
      return hasKey(key) ? new RemapperKeys.Entry(key, RemapperKeys.castElem(map.get(key))) : null;
    }

    public virtual elmevio.manip.impl.types.RemapperKeys.Entry[] getAll() {
      elmevio.manip.impl.types.RemapperKeys.Entry[] arr = new elmevio.manip.impl.types.RemapperKeys.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RemapperKeys.Entry(entry.key, RemapperKeys.castElem(entry.value));
      }
      return arr;
    }

    public virtual ReqRemapperKey[] getAllValues() {
      // Values only, in the record's iteration order, in a fresh array sized by map.size().
      ReqRemapperKey[] arr = new ReqRemapperKey[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RemapperKeys.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.manip.impl.types.RemapperKeys put(string key, ReqRemapperKey elem) {
      // Null keys and null values are refused before the record is touched.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RemapperKeys(map.put(key, (object) elem));
    }

    public virtual elmevio.manip.impl.types.RemapperKeys remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RemapperKeys(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.manip.impl.types.RemapperKeys.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Example: one entry k mapped to v prints as [k = v], using the value's ToString.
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
          // valueHash | ~keyHash sets every bit that is clear in keyHash, so each term leans on
          // its key; XOR-ing the terms keeps the result independent of entry order.
          h ^= valueHash | ~keyHash;
        }
        // 0 is swapped for TYPE_HASH so a cached value is never mistaken for not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Key/value pair returned by tryGetEntry and getAll.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly ReqRemapperKey value;

      public Entry(string key, ReqRemapperKey value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
