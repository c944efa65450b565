/*
 * Holds an immutable collection of EntityXMLMapping values keyed by each value's entity name,
 * stored in an ObjectRecord. Callers never pass a key to put: getKey reads it from the element, so
 * the stored key is the element's entity name. put and remove return new instances rather than
 * changing this one. For output, schemaArrayTrav exposes the values as a plain array. For input,
 * Constr collects elements through ElemConstr, which commits each element when the next one starts
 * or when done is called.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitiesXMLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntitiesXMLMapping";

    static EntitiesXMLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// create returns this one shared empty instance rather than a new object, because the
    /// parameterless constructor is private.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.EntitiesXMLMapping EMPTY = new EntitiesXMLMapping();

    private const int TYPE_HASH = -884453512;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private int hash;

    private EntitiesXMLMapping(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private EntitiesXMLMapping() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.fileformat.types.erschema.EntitiesXMLMapping create() {
      return EMPTY;
    }

    public virtual bool eq(EntitiesXMLMapping obj) {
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
        elmevio.fileformat.types.erschema.EntityXMLMapping elem = EntitiesXMLMapping.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // The lookup key is taken from the element itself. Two maps therefore match when each
        // element's entity name finds an equal element in obj, after the sizes have already
        // matched.
        elmevio.fileformat.types.erschema.EntityXMLMapping other = obj.tryGet(getKey(elem));
        if (other == null || !EntitiesXMLMapping.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    private static bool eqElem(elmevio.fileformat.types.erschema.EntityXMLMapping o1, elmevio.fileformat.types.erschema.EntityXMLMapping o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      return obj is EntitiesXMLMapping && eq((EntitiesXMLMapping) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.erschema.EntityXMLMapping castElem(object obj) {
      return (elmevio.fileformat.types.erschema.EntityXMLMapping) obj;
    }

    public virtual elmevio.fileformat.types.erschema.EntityXMLMapping tryGet(string key) {
      return (elmevio.fileformat.types.erschema.EntityXMLMapping) map.get(key);
    }

    public virtual elmevio.fileformat.types.erschema.EntityXMLMapping[] getAll() {
      elmevio.fileformat.types.erschema.EntityXMLMapping[] arr = new elmevio.fileformat.types.erschema.EntityXMLMapping[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = EntitiesXMLMapping.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    /// <summary>
    /// The key is recomputed from the element. A null element, or one whose entity name is null, is
    /// rejected with a SchemaException.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntitiesXMLMapping put(elmevio.fileformat.types.erschema.EntityXMLMapping elem) {
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new EntitiesXMLMapping(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.fileformat.types.erschema.EntityXMLMapping elem) {
      return elem.getEntityName();
    }

    public virtual elmevio.fileformat.types.erschema.EntitiesXMLMapping remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntitiesXMLMapping(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.fileformat.types.erschema.EntityXMLMapping[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        // Elements print with only their own ToString, because the key is the element's entity
        // name. Two elements give [x, y].
        buffer.append((object) all[i]);
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Only the values are XORed, starting from 0, so an empty map computes 0 and stores TYPE_HASH
    /// instead. This keeps 0 reserved for "not yet computed". Keys are left out because each key
    /// comes from its value.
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

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new EntitiesXMLMapping.ElemTraverser(this);
    }

    public static EntitiesXMLMapping.Constr constructor() {
      return new EntitiesXMLMapping.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.erschema.EntitiesXMLMapping constructed;

      private bool isDone;

      public Constr() {
        constructed = EntitiesXMLMapping.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntitiesXMLMapping.Constr.ElemConstr(this);
      }

      public virtual EntitiesXMLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.EntitiesXMLMapping.Constr owner;

        private elmevio.fileformat.types.erschema.EntityXMLMapping.Constr nextOrNull;

        /// <summary>
        /// Commits the pending element, if there is one, by disposing its constructor and putting
        /// the result under its entity name.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.put(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Starting a new element first commits the previous one. Each element is therefore put
        /// once its constructor is finished and the next element begins.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.erschema.EntityXMLMapping.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Commits the last pending element before marking the owner done. Without this step the
        /// final element would never reach constructed.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(EntitiesXMLMapping.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.EntityXMLMapping[] all;

      private int index;

      /// <summary>
      /// Each EntityXMLMapping is returned directly, since the elements are themselves schema
      /// traversers. The order is fixed by the getAll snapshot taken in the constructor.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return all[index - 1];
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(EntitiesXMLMapping obj) {
        all = obj.getAll();
        index = 0;
      }
    }
  }
}
