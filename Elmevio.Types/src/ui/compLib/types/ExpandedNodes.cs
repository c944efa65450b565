/*
 * Represents a tree of expanded nodes as an immutable map from string keys to child ExpandedNodes,
 * each child being a map of the same kind. Every change through put or remove returns a new
 * instance built from what ObjectRecord returns. Lookups, listings, equality and hashing all walk
 * the same record. eq and GetHashCode recurse into the children, so their cost grows with the
 * whole subtree.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExpandedNodes : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared tree with no keys, built on ObjectRecord.ZERO like the public constructor.
    /// </summary>
    public static readonly elmevio.ui.compLib.types.ExpandedNodes EMPTY = new ExpandedNodes();

    private const int TYPE_HASH = 1875816792;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private ExpandedNodes(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public ExpandedNodes() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(ExpandedNodes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal sizes plus every key of this map being found in the other means both hold the same
      // key set, so one pass over this map is enough.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.ui.compLib.types.ExpandedNodes.Entry other = obj.tryGetEntry(entry.key);
        // A missing key or an unequal child ends the comparison. eqElem calls eq on the children,
        // recursing down the tree.
        if (other == null || !ExpandedNodes.eqElem(ExpandedNodes.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.ui.compLib.types.ExpandedNodes o1, elmevio.ui.compLib.types.ExpandedNodes o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is ExpandedNodes && eq((ExpandedNodes) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.ui.compLib.types.ExpandedNodes castElem(object obj) {
      return (elmevio.ui.compLib.types.ExpandedNodes) obj;
    }

    /// <summary>
    /// Returns the cast result of map.get with no hasKey check; tryGetEntry checks the key first
    /// and returns null when it is absent.
    /// </summary>
    public virtual elmevio.ui.compLib.types.ExpandedNodes tryGet(string key) {
      return (elmevio.ui.compLib.types.ExpandedNodes) map.get(key);
    }

    public virtual elmevio.ui.compLib.types.ExpandedNodes.Entry tryGetEntry(string key) {
      return hasKey(key) ? new ExpandedNodes.Entry(key, ExpandedNodes.castElem(map.get(key))) : null;
    }

    /// <summary>
    /// Sizes the array from map.size before the loop and fills it in iterator order.
    /// </summary>
    public virtual elmevio.ui.compLib.types.ExpandedNodes.Entry[] getAll() {
      elmevio.ui.compLib.types.ExpandedNodes.Entry[] arr = new elmevio.ui.compLib.types.ExpandedNodes.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new ExpandedNodes.Entry(entry.key, ExpandedNodes.castElem(entry.value));
      }
      return arr;
    }

    public virtual elmevio.ui.compLib.types.ExpandedNodes[] getAllValues() {
      elmevio.ui.compLib.types.ExpandedNodes[] arr = new elmevio.ui.compLib.types.ExpandedNodes[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = ExpandedNodes.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual elmevio.ui.compLib.types.ExpandedNodes put(string key, elmevio.ui.compLib.types.ExpandedNodes elem) {
      // Both key and child must be non-null, so a stored value is never null.
      schema.runtime.err.SchemaException.ensure(elem != null && key != null);
      return new ExpandedNodes(map.put(key, (object) elem));
    }

    public virtual elmevio.ui.compLib.types.ExpandedNodes remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new ExpandedNodes(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.ui.compLib.types.ExpandedNodes.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Each entry renders as its key, " = " and the child's own text, so key a with an empty
        // child gives "[a = []]".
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
        // Starts at 1 and XORs in one term per entry, so the result does not depend on iteration
        // order. An empty tree hashes to 1.
        int h = 1;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
          int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
          object value = entry.value;
          int valueHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
          // Each term mixes the key hash with the child's hash, and the child's hash recurses
          // through GetHashCode into its own entries.
          h ^= valueHash | ~keyHash;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Pairs a key with its child for getAll and tryGetEntry; both fields are fixed at
    /// construction.
    /// </summary>
    public sealed class Entry {
      public readonly string key;

      public readonly elmevio.ui.compLib.types.ExpandedNodes value;

      public Entry(string key, elmevio.ui.compLib.types.ExpandedNodes value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
