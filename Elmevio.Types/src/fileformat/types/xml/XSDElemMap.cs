/*
 * Holds an immutable collection of XSDElem records indexed by each record's own key and stored in
 * an ObjectRecord. put and remove return new maps rather than changing this one, and create
 * returns the shared EMPTY instance. For the schema runtime the map reads as an array.
 * ElemTraverser walks a snapshot taken from getAll. Constr rebuilds a map by running one
 * XSDElem.Constr per element and putting each finished element into a growing map. Equality and
 * hashing do not depend on iteration order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDElemMap : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDElemMap";

    static XSDElemMap() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty map built on ObjectRecord.ZERO; create and every new Constr start from it.
    /// </summary>
    public static readonly elmevio.fileformat.types.xml.XSDElemMap EMPTY = new XSDElemMap();

    private const int TYPE_HASH = -1554373020;

    /// <summary>
    /// Entries are keyed by XSDElem.getKey of the stored element.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private XSDElemMap(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private XSDElemMap() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Returns the shared EMPTY instance rather than allocating.
    /// </summary>
    public static elmevio.fileformat.types.xml.XSDElemMap create() {
      return EMPTY;
    }

    /// <summary>
    /// After the size check, every element of this map must have an equal element under the same
    /// key in obj. Equal sizes plus that lookup make the comparison order-independent. Example:
    /// {a:x} against {b:x} fails at the lookup, and {a:x} against {a:y} fails at eqElem.
    /// </summary>
    public virtual bool eq(XSDElemMap obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      if (map.size() != obj.map.size()) {
        return false;
      }
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        elmevio.fileformat.types.xml.XSDElem elem = XSDElemMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.fileformat.types.xml.XSDElem other = obj.tryGet(getKey(elem));
        if (other == null || !XSDElemMap.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.fileformat.types.xml.XSDElem o1, elmevio.fileformat.types.xml.XSDElem o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is XSDElemMap && eq((XSDElemMap) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.xml.XSDElem castElem(object obj) {
      return (elmevio.fileformat.types.xml.XSDElem) obj;
    }

    public virtual elmevio.fileformat.types.xml.XSDElem tryGet(string key) {
      return (elmevio.fileformat.types.xml.XSDElem) map.get(key);
    }

    /// <summary>
    /// The array is sized from map.size() and filled in the ObjectRecord's iteration order.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDElem[] getAll() {
      elmevio.fileformat.types.xml.XSDElem[] arr = new elmevio.fileformat.types.xml.XSDElem[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = XSDElemMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// The key always comes from the element itself, so a stored element's key and its map key
    /// agree. A null element or null key fails ensure.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDElemMap put(elmevio.fileformat.types.xml.XSDElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new XSDElemMap(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.fileformat.types.xml.XSDElem elem) {
      return elem.getKey();
    }

    /// <summary>
    /// Rejects a null key, then returns a new map built from ObjectRecord.removeKey; this map is
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDElemMap remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XSDElemMap(map.removeKey(key));
    }

    /// <summary>
    /// Lists elements in getAll order with ", " between them, so an empty map prints as [].
    /// </summary>
    public override string ToString() {
      elmevio.fileformat.types.xml.XSDElem[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XOR of every stored value's hash, so iteration order does not matter. Keys need no separate
    /// term because each XSDElem hash already includes its key. An empty map yields h = 0 and
    /// caches TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
          object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this map as an array of XSDElem values.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new XSDElemMap.ElemTraverser(this);
    }

    public static XSDElemMap.Constr constructor() {
      return new XSDElemMap.Constr();
    }

    /// <summary>
    /// Starts from EMPTY and replaces constructed with a new map each time an element finishes.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.xml.XSDElemMap constructed;

      private bool isDone;

      public Constr() {
        constructed = XSDElemMap.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDElemMap.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Valid only after ElemConstr.done; returns the map accumulated so far.
      /// </summary>
      public virtual XSDElemMap dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.xml.XSDElemMap.Constr owner;

        /// <summary>
        /// Builder of the element currently being filled; it stays null until the first
        /// nextElemConstr call.
        /// </summary>
        private elmevio.fileformat.types.xml.XSDElem.Constr nextOrNull;

        /// <summary>
        /// Puts the finished element from nextOrNull into the growing map. nextOrNull is then left
        /// as is and replaced by the next call.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.put(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Finishes the previous element before starting a new XSDElem builder, so elements enter
        /// the map one at a time.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.xml.XSDElem.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Finishes the last element and marks the builder complete. If no element was ever
        /// started, nextOrNull is null and dispose returns EMPTY.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(XSDElemMap.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    /// <summary>
    /// Takes its element array from getAll at construction. Because the map cannot change, the
    /// snapshot stays in step with it.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.xml.XSDElem[] all;

      private int index;

      /// <summary>
      /// Fails via ensure once the snapshot is exhausted. Otherwise it advances index and returns
      /// the element just passed, so the first call returns all[0].
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return all[index - 1];
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(XSDElemMap obj) {
        all = obj.getAll();
        index = 0;
      }
    }
  }
}
