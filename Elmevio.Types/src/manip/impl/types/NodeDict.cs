/*
 * An immutable string-keyed dictionary of int values, stored in an ObjectRecord as boxed
 * java.lang.Integer objects. put boxes the int and remove drops a key, and both return a new
 * NodeDict wrapping the record the map operation returns. tryGet hands back the boxed Integer, so
 * its result can be null. Entry, getAll and getAllValues instead unbox through castElem. Equality
 * is by content with plain int comparison, and the hash is an order-independent XOR over the
 * entries, cached after first use.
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
  public class NodeDict : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared instance built by the parameterless constructor over ObjectRecord.ZERO.
    /// </summary>
    public static readonly elmevio.manip.impl.types.NodeDict EMPTY = new NodeDict();

    private const int TYPE_HASH = 1187234040;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private NodeDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    public NodeDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public virtual bool eq(NodeDict obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal sizes, plus every key of this dictionary present in obj with the same int value,
      // means the two key sets match, so one pass suffices.
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        elmevio.manip.impl.types.NodeDict.Entry other = obj.tryGetEntry(entry.key);
        if (other == null || !NodeDict.eqElem(NodeDict.castElem(entry.value), other.value)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(int o1, int o2) {
      return o1 == o2;
    }

    public override bool Equals(object obj) {
      return obj is NodeDict && eq((NodeDict) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    /// <summary>
    /// Unboxes a stored value and assumes it is an Integer, which holds for everything put stores.
    /// </summary>
    private static int castElem(object obj) {
      return ((java.lang.Integer) obj).intValue();
    }

    /// <summary>
    /// Returns the boxed Integer rather than an int, so unlike Entry.value the result can be null.
    /// </summary>
    public virtual java.lang.Integer tryGet(string key) {
      return (java.lang.Integer) map.get(key);
    }

    /// <summary>
    /// hasKey guards the unboxing, so a missing key yields a null Entry instead of reaching
    /// castElem.
    /// </summary>
    public virtual elmevio.manip.impl.types.NodeDict.Entry tryGetEntry(string key) {
      return hasKey(key) ? new NodeDict.Entry(key, NodeDict.castElem(map.get(key))) : null;
    }

    public virtual elmevio.manip.impl.types.NodeDict.Entry[] getAll() {
      elmevio.manip.impl.types.NodeDict.Entry[] arr = new elmevio.manip.impl.types.NodeDict.Entry[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
        arr[i++] = new NodeDict.Entry(entry.key, NodeDict.castElem(entry.value));
      }
      return arr;
    }

    public virtual int[] getAllValues() {
      int[] arr = new int[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = NodeDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    /// <summary>
    /// Only the key is checked; the int is boxed into a new Integer before storing, so every stored
    /// value is an Integer.
    /// </summary>
    public virtual elmevio.manip.impl.types.NodeDict put(string key, int elem) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new NodeDict(map.put(key, new java.lang.Integer(elem)));
    }

    public virtual elmevio.manip.impl.types.NodeDict remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new NodeDict(map.removeKey(key));
    }

    public virtual int size() {
      return map.size();
    }

    public override string ToString() {
      elmevio.manip.impl.types.NodeDict.Entry[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append(all[i].value).ToString());
        // Adds ", " after each entry except the last; with two entries the output looks like [a =
        // 1, b = 2].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Values are boxed Integers, so valueHash comes from their GetHashCode. Each entry XORs in
    /// valueHash | ~keyHash, an empty dictionary hashes to 1, and a zero result is replaced by
    /// TYPE_HASH.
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

    public sealed class Entry {
      public readonly string key;

      public readonly int value;

      public Entry(string key, int value) {
        this.key = key;
        this.value = value;
      }
    }
  }
}
