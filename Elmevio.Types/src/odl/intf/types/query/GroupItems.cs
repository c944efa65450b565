/*
 * Holds an immutable list of GroupItem values backed by an ObjectArray. add, put and remove each
 * return a new GroupItems wrapping the array that the ObjectArray call returns. The schema runtime
 * builds lists through constructor(), asUntyped() and ElemConstr, which appends each finished
 * element before starting the next one. ElemTraverser walks the list in index order. Equality and
 * hash come from the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupItems : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GroupItems";

    static GroupItems() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    /// <summary>
    /// Shared empty list, and also the starting point of every Constr.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.GroupItems EMPTY = new GroupItems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private GroupItems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public GroupItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(GroupItems obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is GroupItems && eq((GroupItems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected here, as they are in put.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.GroupItems add(elmevio.odl.intf.types.query.GroupItem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new GroupItems(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.query.GroupItems put(int i, elmevio.odl.intf.types.query.GroupItem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new GroupItems(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.GroupItems remove(int index) {
      return new GroupItems(arr.remove(index));
    }

    public virtual elmevio.odl.intf.types.query.GroupItem get(int ix) {
      return (elmevio.odl.intf.types.query.GroupItem) arr.get(ix);
    }

    /// <summary>
    /// Produces text such as [a, b] using each item's ToString, and [] for an empty list.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new GroupItems.ElemTraverser(this);
    }

    public static GroupItems.Constr constructor() {
      return new GroupItems.Constr();
    }

    public class Constr {
      /// <summary>
      /// List built so far. Each finished element replaces it with a new list one item longer,
      /// through add.
      /// </summary>
      private elmevio.odl.intf.types.query.GroupItems constructed;

      /// <summary>
      /// Set by ElemConstr.done; dispose requires it to be true.
      /// </summary>
      private bool isDone;

      public Constr() {
        constructed = GroupItems.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GroupItems.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Valid only after ElemConstr.done has run, so a half-built list is never handed out.
      /// </summary>
      public virtual GroupItems dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.odl.intf.types.query.GroupItems.Constr owner;

        private elmevio.odl.intf.types.query.GroupItem.Constr nextOrNull;

        /// <summary>
        /// Finishes the element builder returned by the previous nextElemConstr and appends its
        /// result. Each element must therefore be complete before the next nextElemConstr or done
        /// call.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Example: the first call appends nothing and opens a builder for item 0. The second call
        /// appends item 0 and opens a builder for item 1. done later appends item 1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.odl.intf.types.query.GroupItem.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Allowed once per Constr. It appends the last pending element and then sets isDone so
        /// dispose can return. If no element was started, the list stays EMPTY.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(GroupItems.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.odl.intf.types.query.GroupItems obj;

      /// <summary>
      /// Position of the next element to return, starting at 0.
      /// </summary>
      private int index;

      /// <summary>
      /// Example with two items: the first call moves index to 1 and returns item 0, and the second
      /// moves it to 2 and returns item 1. After that hasNext is false, and a further call fails
      /// its ensure check.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(GroupItems obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
