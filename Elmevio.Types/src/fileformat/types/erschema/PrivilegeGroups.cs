/*
 * An immutable keyed collection of PrivilegeGroup elements, each stored in an ObjectRecord under
 * the name returned by its getGroupName. Instances are never modified: put and remove each return
 * a new PrivilegeGroups wrapping the record that the map's put or removeKey produces, and building
 * usually starts from the shared EMPTY. Equality first compares sizes, then looks up each element
 * by key in the other collection, and the hash XORs the element hashes and caches the result. For
 * the schema runtime, ElemTraverser walks a getAll snapshot, while Constr and ElemConstr build a
 * collection one element at a time, folding each finished PrivilegeGroup in with put.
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
  public class PrivilegeGroups : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PrivilegeGroups";

    static PrivilegeGroups() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Wraps ObjectRecord.ZERO, and both create and every new Constr start from it, so the same
    /// instance is handed out each time.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.PrivilegeGroups EMPTY = new PrivilegeGroups();

    /// <summary>
    /// Used in place of a computed hash of zero, so that a stored hash of 0 always means "not yet
    /// computed".
    /// </summary>
    private const int TYPE_HASH = -758191163;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    /// <summary>
    /// Lazily filled cache for GetHashCode, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private PrivilegeGroups(schema.runtime.@internal.datatypes.ObjectRecord map) {
      hash = 0;
      this.map = map;
    }

    private PrivilegeGroups() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    public static elmevio.fileformat.types.erschema.PrivilegeGroups create() {
      return EMPTY;
    }

    /// <summary>
    /// Because the sizes must match, one pass over this collection is enough: if every element here
    /// finds an eq match under the same key in obj, the key sets are equal. Example: {a, b} against
    /// {a, c} has equal sizes, but b's key has no match in obj, so the result is false.
    /// </summary>
    public virtual bool eq(PrivilegeGroups obj) {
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
        elmevio.fileformat.types.erschema.PrivilegeGroup elem = PrivilegeGroups.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
        // A null from tryGet (an absent key) ends the comparison with false, just as an unequal
        // element does.
        elmevio.fileformat.types.erschema.PrivilegeGroup other = obj.tryGet(getKey(elem));
        if (other == null || !PrivilegeGroups.eqElem(elem, other)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Null-tolerant comparison, in which two nulls count as equal and a null never equals a
    /// non-null.
    /// </summary>
    private static bool eqElem(elmevio.fileformat.types.erschema.PrivilegeGroup o1, elmevio.fileformat.types.erschema.PrivilegeGroup o2) {
      if (o1 == null) {
        return o2 == null;
      }
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj) {
      // Any argument that is not a PrivilegeGroups, null included, yields false without calling
      // eq.
      return obj is PrivilegeGroups && eq((PrivilegeGroups) obj);
    }

    public virtual bool hasKey(string key) {
      return map.hasField(key);
    }

    private static elmevio.fileformat.types.erschema.PrivilegeGroup castElem(object obj) {
      return (elmevio.fileformat.types.erschema.PrivilegeGroup) obj;
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroup tryGet(string key) {
      return (elmevio.fileformat.types.erschema.PrivilegeGroup) map.get(key);
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroup[] getAll() {
      // The array is sized from map.size() and filled in the map's iteration order, and each call
      // allocates a fresh array.
      elmevio.fileformat.types.erschema.PrivilegeGroup[] arr = new elmevio.fileformat.types.erschema.PrivilegeGroup[map.size()];
      int i = 0;
      java.util.Iterator iter = map.iterator();
      while (iter.hasNext()) {
        arr[i++] = PrivilegeGroups.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value);
      }
      return arr;
    }

    public virtual int size() {
      return map.size();
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroups put(elmevio.fileformat.types.erschema.PrivilegeGroup elem) {
      // Rejects a null element or a null group name with a SchemaException before anything is
      // stored.
      schema.runtime.err.SchemaException.ensure(elem != null && getKey(elem) != null);
      return new PrivilegeGroups(map.put(getKey(elem), (object) elem));
    }

    private string getKey(elmevio.fileformat.types.erschema.PrivilegeGroup elem) {
      return elem.getGroupName();
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroups remove(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      // A null key is rejected, and the receiver is left unchanged because a new instance is
      // returned.
      return new PrivilegeGroups(map.removeKey(key));
    }

    public override string ToString() {
      elmevio.fileformat.types.erschema.PrivilegeGroup[] all = getAll();
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < all.Length; i++) {
        buffer.append((object) all[i]);
        // The ", " separator is left out after the last element, so three elements print as "[a,
        // b, c]".
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// XOR does not depend on order, so the map's iteration order cannot change the hash, just as
    /// eq ignores order. An empty collection leaves h at 0 and is therefore stored as TYPE_HASH.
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
    /// Makes the schema runtime treat this value as an array, which it reads through
    /// schemaArrayTrav.
    /// </summary>
    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new PrivilegeGroups.ElemTraverser(this);
    }

    public static PrivilegeGroups.Constr constructor() {
      return new PrivilegeGroups.Constr();
    }

    public class Constr {
      /// <summary>
      /// The collection built so far, which is replaced with each put because PrivilegeGroups
      /// itself never changes.
      /// </summary>
      private elmevio.fileformat.types.erschema.PrivilegeGroups constructed;

      private bool isDone;

      public Constr() {
        constructed = PrivilegeGroups.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PrivilegeGroups.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Throws a SchemaException unless done has already run on the ElemConstr.
      /// </summary>
      public virtual PrivilegeGroups dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.PrivilegeGroups.Constr owner;

        /// <summary>
        /// The constructor of the element being filled now, or null before the first element is
        /// requested.
        /// </summary>
        private elmevio.fileformat.types.erschema.PrivilegeGroup.Constr nextOrNull;

        /// <summary>
        /// Puts the pending element into owner.constructed, and its dispose fails if that element
        /// was not finished.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.put(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Each request first commits the previous element, so an element has to be complete before
        /// the next one is started.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.erschema.PrivilegeGroup.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// A second done is rejected, and the last pending element is committed before the owner is
        /// marked finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(PrivilegeGroups.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      /// <summary>
      /// A getAll snapshot taken when the traverser is created.
      /// </summary>
      private elmevio.fileformat.types.erschema.PrivilegeGroup[] all;

      private int index;

      /// <summary>
      /// Fails once the snapshot is exhausted, and otherwise returns the element at the old index.
      /// For example, with two elements the first call returns all[0] and leaves index at 1.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return all[index - 1];
      }

      public override bool hasNext() {
        return index < all.Length;
      }

      public ElemTraverser(PrivilegeGroups obj) {
        all = obj.getAll();
        index = 0;
      }
    }
  }
}
