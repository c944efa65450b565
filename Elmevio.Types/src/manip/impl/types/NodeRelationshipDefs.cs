/*
 * Maps string keys to NodeRelationship lists on top of an ObjectRecord, with put and remove
 * returning new instances around the record the map hands back. Lookups come in two forms. tryGet
 * returns what the record gives for the key, while tryGetEntry checks hasKey first and returns
 * null for an absent key, which lets eq tell a missing key from a stored value. getAll and
 * getAllValues copy entries into fresh arrays in the record's iteration order. The hash is cached
 * and built so that entry order does not change it.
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
  public class NodeRelationshipDefs : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty map over ObjectRecord.ZERO.
    /// </summary>
    public static readonly elmevio.manip.impl.types.NodeRelationshipDefs EMPTY = new NodeRelationshipDefs();

    private const int TYPE_HASH = -899420760;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash; 0 means not computed yet.
    /// </summary>
    private int hash;

    private NodeRelationshipDefs(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public NodeRelationshipDefs() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(NodeRelationshipDefs obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The size check lets a one-way walk decide equality: every key here must then exist in obj
      // with an equal value.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        // tryGetEntry is used rather than tryGet, so a key missing from obj yields null and ends
        // the comparison with false.
        elmevio.manip.impl.types.NodeRelationshipDefs.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !NodeRelationshipDefs.eqElem(NodeRelationshipDefs.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.manip.impl.types.NodeRelationship o1, elmevio.manip.impl.types.NodeRelationship o2) {
      // Two null values count as equal and one null as unequal, so NodeRelationship.eq only ever
      // sees non-null arguments.
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is NodeRelationshipDefs && eq((NodeRelationshipDefs) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.manip.impl.types.NodeRelationship castElem(object obj) {
      return (elmevio.manip.impl.types.NodeRelationship) obj;
    }

    public virtual elmevio.manip.impl.types.NodeRelationship tryGet(string key) {
      return (elmevio.manip.impl.types.NodeRelationship) map.get(key);
    }

    public virtual elmevio.manip.impl.types.NodeRelationshipDefs.Entry tryGetEntry(string key) {
      // Example: for a map holding only "a", tryGetEntry("a") returns an Entry for "a" and
      // tryGetEntry("b") returns null.
      return hasKey(key) ? new NodeRelationshipDefs.Entry(key, NodeRelationshipDefs.castElem(map.get(key))) : null;
    }

    public virtual elmevio.manip.impl.types.NodeRelationshipDefs.Entry[] getAll() {
      // Sized from map.size() and filled in iteration order; the array is new on each call, so
      // changing it does not affect the map.
      elmevio.manip.impl.types.NodeRelationshipDefs.Entry[] arr = new elmevio.manip.impl.types.NodeRelationshipDefs.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new NodeRelationshipDefs.Entry(entry.key, NodeRelationshipDefs.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.manip.impl.types.NodeRelationship[] getAllValues() {
      elmevio.manip.impl.types.NodeRelationship[] arr = new elmevio.manip.impl.types.NodeRelationship[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = NodeRelationshipDefs.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.manip.impl.types.NodeRelationshipDefs put(string key, elmevio.manip.impl.types.NodeRelationship elem) {
      // Both key and value must be non-null; the result wraps whatever ObjectRecord.put returns.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new NodeRelationshipDefs(map.put(key, (object) elem));
    }

    public virtual elmevio.manip.impl.types.NodeRelationshipDefs remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new NodeRelationshipDefs(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.manip.impl.types.NodeRelationshipDefs.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Entries print as key = value, e.g. [a = [x], b = []]; size() equals all.Length, so no
        // separator follows the last entry.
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
        // Starts at 1 and XORs in one term per entry; XOR is order-independent, so two maps with
        // the same entries hash alike whatever order the record iterates in.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // Example: a keyHash of -1 makes ~keyHash 0, so the term is just valueHash; a keyHash of
          // 0 makes ~keyHash -1 and the term -1 whatever the value.
          h ^= valueHash | ~keyHash;
        }
        // A total of 0 is stored as TYPE_HASH so the cache test stays valid.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Key/value pair handed out by tryGetEntry and getAll, holding just the two references.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.manip.impl.types.NodeRelationship value;

      public Entry(string key, elmevio.manip.impl.types.NodeRelationship value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
