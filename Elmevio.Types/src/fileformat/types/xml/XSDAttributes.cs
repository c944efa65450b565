/*
 * Holds an immutable set of XSDAttribute values keyed by each attribute's name, backed by an
 * ObjectRecord. Every change (put, remove) wraps a new record in a new instance, and the shared
 * EMPTY instance is the starting point for both create and the builder. Equality and hashing look
 * at content only, so the iteration order of the record does not affect them. Constr.ElemConstr
 * builds a set one element at a time by putting each finished XSDAttribute, and ElemTraverser
 * reads back a snapshot array of the elements.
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
  public class XSDAttributes : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDAttributes";

    static XSDAttributes() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance. It is safe to share because no method mutates it; create returns it,
    /// and every builder starts from it.
    /// </summary>
    public static readonly elmevio.fileformat.types.xml.XSDAttributes EMPTY = new XSDAttributes();

    private const int TYPE_HASH = -1755194656;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private XSDAttributes(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private XSDAttributes() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.fileformat.types.xml.XSDAttributes create() {
      return EMPTY;
    }

    /// <summary>
    /// Compares sizes first; then each element of this set is looked up by name in the other and
    /// compared field by field. With equal sizes this makes the result independent of order.
    /// </summary>
    public virtual bool eq(XSDAttributes obj) {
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
        elmevio.fileformat.types.xml.XSDAttribute elem = XSDAttributes.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        elmevio.fileformat.types.xml.XSDAttribute other = obj.tryGet(getKey(elem));
        if (other == null || !XSDAttributes.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.fileformat.types.xml.XSDAttribute o1, elmevio.fileformat.types.xml.XSDAttribute o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is XSDAttributes && eq((XSDAttributes) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.xml.XSDAttribute castElem(object obj) {
      return (elmevio.fileformat.types.xml.XSDAttribute) obj;
    }

    /// <summary>
    /// Looks up by attribute name; the result may be null when the key is missing, as eq relies on.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDAttribute tryGet(string key) {
      return (elmevio.fileformat.types.xml.XSDAttribute) map.get(key);
    }

    /// <summary>
    /// Copies the elements into a new array sized from map.size(), in the record's iteration order.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDAttribute[] getAll() {
      elmevio.fileformat.types.xml.XSDAttribute[] arr = new elmevio.fileformat.types.xml.XSDAttribute[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = XSDAttributes.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// Rejects a null element or one without a name, because the name is the key; the receiver is
    /// left unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDAttributes put(elmevio.fileformat.types.xml.XSDAttribute elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new XSDAttributes(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.fileformat.types.xml.XSDAttribute elem) {
      return elem.getName();
    }

    /// <summary>
    /// A null key is rejected before the record is touched.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDAttributes remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XSDAttributes(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.fileformat.types.xml.XSDAttribute[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // A separator goes after every element except the last, e.g. three elements give "[a, b,
        // c]".
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XOR of the element hashes does not depend on order, which matches eq ignoring order. The
    /// empty set gives 0, which is replaced by TYPE_HASH so the cache still counts as filled.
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

    public override bool schemaIsArray() {
      return true;
    }

    /// <summary>
    /// The traverser takes a snapshot through getAll when it is created.
    /// </summary>
    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new XSDAttributes.ElemTraverser(this);
    }

    public static XSDAttributes.Constr constructor() {
      return new XSDAttributes.Constr();
    }

    /// <summary>
    /// Collects elements into constructed, which starts as EMPTY; dispose is allowed only after
    /// ElemConstr.done.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.xml.XSDAttributes constructed;

      private bool isDone;

      public Constr() {
        constructed = XSDAttributes.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDAttributes.Constr.ElemConstr(this);
      }

      public virtual XSDAttributes dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.xml.XSDAttributes.Constr owner;

        /// <summary>
        /// Constructor of the element currently being built, or null before the first
        /// nextElemConstr.
        /// </summary>
        private elmevio.fileformat.types.xml.XSDAttribute.Constr nextOrNull;

        /// <summary>
        /// Finishes the pending element, if there is one, and adds it to the set under its name.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.put(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// The previous element is committed first, so each element is added exactly when the next
        /// one starts or when done is called.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.xml.XSDAttribute.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Done may run only once; it commits the last pending element. Calling it straight away,
        /// with no elements, leaves constructed as EMPTY.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(XSDAttributes.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    /// <summary>
    /// Walks over an array copied when it was created, so later changes through put or remove,
    /// which yield other instances anyway, do not affect it.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.xml.XSDAttribute[] all;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        // Checks hasNext first, so reading past the end raises a schema error instead of an array
        // index error.
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return all[index - 1];
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(XSDAttributes obj) {
        all = obj.getAll();
        index = 0;
      }
    }
  }
}
