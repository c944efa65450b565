/*
 * Maps string keys to ChangedAttributes maps inside an ObjectRecord, giving two levels: key, then
 * inner key, then string value. Reads go to the record. put and remove return a new
 * ChangedEntities around the record that the record's put or removeKey returns. eq checks the
 * sizes, then looks each of this map's keys up in the other through tryGetEntry and compares the
 * inner maps with ChangedAttributes.eq, so equality reaches down to the inner strings. GetHashCode
 * folds each key's hash together with the inner map's own cached GetHashCode.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChangedEntities : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Built over ObjectRecord.ZERO, the same as the public constructor, so it equals any
    /// ChangedEntities of size zero.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.ChangedEntities EMPTY = new ChangedEntities();

    private const int TYPE_HASH = -1362570635;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Holds the value computed by GetHashCode, with 0 meaning it has not been computed.
    /// </summary>
    private int hash;

    private ChangedEntities(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public ChangedEntities() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(ChangedEntities obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Different sizes are unequal at once. With equal sizes, each key of this must be found in
      // obj with an equal inner map.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.odl.intf.types.erschema.ChangedEntities.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !ChangedEntities.eqElem(ChangedEntities.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Both null counts as equal. Otherwise ChangedAttributes.eq compares the sizes and every inner
    /// key/value pair.
    /// </summary>
    private static bool eqElem(elmevio.odl.intf.types.erschema.ChangedAttributes o1, elmevio.odl.intf.types.erschema.ChangedAttributes o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is ChangedEntities && eq((ChangedEntities) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.erschema.ChangedAttributes castElem(object obj) {
      return (elmevio.odl.intf.types.erschema.ChangedAttributes) obj;
    }

    public virtual elmevio.odl.intf.types.erschema.ChangedAttributes tryGet(string key) {
      return (elmevio.odl.intf.types.erschema.ChangedAttributes) map.get(key);
    }

    public virtual elmevio.odl.intf.types.erschema.ChangedEntities.Entry tryGetEntry(string key) {
      // Returns null when the key is absent, and eq treats that null as a mismatch.
      return hasKey(key) ? new ChangedEntities.Entry(key, ChangedEntities.castElem(map.get(key))) : null;
    }

    public virtual elmevio.odl.intf.types.erschema.ChangedEntities.Entry[] getAll() {
      // The array is filled in iterator order after being sized by map.size(), so the iterator and
      // size must agree on the count.
      elmevio.odl.intf.types.erschema.ChangedEntities.Entry[] arr = new elmevio.odl.intf.types.erschema.ChangedEntities.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new ChangedEntities.Entry(entry.key, ChangedEntities.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.odl.intf.types.erschema.ChangedAttributes[] getAllValues() {
      elmevio.odl.intf.types.erschema.ChangedAttributes[] arr = new elmevio.odl.intf.types.erschema.ChangedAttributes[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ChangedEntities.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.odl.intf.types.erschema.ChangedEntities put(string key, elmevio.odl.intf.types.erschema.ChangedAttributes elem) {
      // Both the key and the inner map must be non-null. An empty inner map such as
      // ChangedAttributes.EMPTY is accepted.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new ChangedEntities(map.put(key, (object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.ChangedEntities remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ChangedEntities(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.odl.intf.types.erschema.ChangedEntities.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each value prints through ChangedAttributes.ToString, so the output nests like [e = [a =
        // x, b = y]].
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
          // The values are ChangedAttributes, not strings, so this takes the GetHashCode branch,
          // which computes and caches the inner hash on first use. Worked case: an empty inner map
          // hashes to 1. Then 1 | ~keyHash always has its low bit set, so the XOR with the
          // starting h of 1 clears that bit.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        // A computed 0 is kept as TYPE_HASH, so the zero check above stays a reliable
        // not-yet-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.odl.intf.types.erschema.ChangedAttributes value;

      public Entry(string key, elmevio.odl.intf.types.erschema.ChangedAttributes value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
