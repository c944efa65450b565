/*
 * Stores Relationship values by string key in an immutable ObjectRecord. put and remove reject
 * null arguments and return a new RelationshipDefs over the record that map.put or map.removeKey
 * yields, leaving the receiver unchanged. Reads go through tryGet, tryGetEntry, getAll and
 * getAllValues. eq compares keys and values whatever the iteration order, and GetHashCode folds
 * all entries with XOR, so it also ignores order, then caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelationshipDefs : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl.intf.types.erschema.RelationshipDefs EMPTY = new RelationshipDefs();

    private const int TYPE_HASH = 1848856454;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash code, 0 until computed; GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private RelationshipDefs(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public RelationshipDefs() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(RelationshipDefs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size check comes first, so the loop below only has to look in one direction. With
      // equal sizes, finding every key of this in obj with an equal value leaves no room for an
      // extra key in obj.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry returns null for a missing key, and that ends the comparison as unequal.
        elmevio.odl.intf.types.erschema.RelationshipDefs.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !RelationshipDefs.eqElem(RelationshipDefs.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.odl.intf.types.erschema.Relationship o1, elmevio.odl.intf.types.erschema.Relationship o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is RelationshipDefs && eq((RelationshipDefs) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.odl.intf.types.erschema.Relationship castElem(object obj) {
      return (elmevio.odl.intf.types.erschema.Relationship) obj;
    }

    /// <summary>
    /// Returns the result of map.get cast to Relationship; unlike tryGetEntry, it does not test
    /// hasKey first.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.Relationship tryGet(string key) {
      return (elmevio.odl.intf.types.erschema.Relationship) map.get(key);
    }

    public virtual elmevio.odl.intf.types.erschema.RelationshipDefs.Entry tryGetEntry(string key) {
      // hasKey is tested before map.get, so an absent key yields null rather than an Entry.
      return hasKey(key) ? new RelationshipDefs.Entry(key, RelationshipDefs.castElem(map.get(key))) : null;
    }

    public virtual elmevio.odl.intf.types.erschema.RelationshipDefs.Entry[] getAll() {
      // The array is sized from map.size() and filled in the record's iteration order; eq and
      // GetHashCode do not depend on that order.
      elmevio.odl.intf.types.erschema.RelationshipDefs.Entry[] arr = new elmevio.odl.intf.types.erschema.RelationshipDefs.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new RelationshipDefs.Entry(entry.key, RelationshipDefs.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.odl.intf.types.erschema.Relationship[] getAllValues() {
      elmevio.odl.intf.types.erschema.Relationship[] arr = new elmevio.odl.intf.types.erschema.Relationship[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = RelationshipDefs.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.odl.intf.types.erschema.RelationshipDefs put(string key, elmevio.odl.intf.types.erschema.Relationship elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new RelationshipDefs(map.put(key, (object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.RelationshipDefs remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new RelationshipDefs(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.odl.intf.types.erschema.RelationshipDefs.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((object) all[i].value).ToString());
        // all.Length equals size() here, so the separator falls only between entries: two entries
        // print as "[a = x, b = y]".
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Each entry contributes valueHash | ~keyHash, which is XORed into h starting from 1. Any
        // bit that is 0 in keyHash is forced to 1 in the term, so a key hash of 0 makes the term
        // -1 whatever the value. XOR does not depend on order, which matches eq.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          // Values added through put are Relationship objects, so they take the GetHashCode
          // branch; strings would be hashed by StringImpl.hashCode instead.
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Key and value pair returned by tryGetEntry and getAll, built anew on each call rather than
    /// held in map.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.odl.intf.types.erschema.Relationship value;

      public Entry(string key, elmevio.odl.intf.types.erschema.Relationship value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
