/*
 * Holds an ordered list of StoreNode values over an ObjectArray and treats it as a value: add
 * returns a new list rather than changing this one. The schema runtime builds a list through
 * Constr. Its ElemConstr appends each element once the next element is requested or done is
 * called. The runtime reads a list through ElemTraverser, which walks the indexes from 0 upward.
 * Equality and hashing delegate to the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StoreNodes : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "StoreNodes";

    static StoreNodes() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty list, which is also the starting value of every Constr.
    /// </summary>
    public static readonly elmevio.fileformat.StoreNodes EMPTY = new StoreNodes();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StoreNodes(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// Creates an empty list over ObjectArray.ZERO.
    /// </summary>
    public StoreNodes() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(StoreNodes obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StoreNodes && eq((StoreNodes) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected. The new list wraps what arr.add returns, and this instance keeps
    /// its own array reference.
    /// </summary>
    public virtual elmevio.fileformat.StoreNodes add(elmevio.fileformat.StoreNode elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StoreNodes(arr.add((object) elem));
    }

    /// <summary>
    /// The cast holds because elements enter only through add, which takes a StoreNode.
    /// </summary>
    public virtual elmevio.fileformat.StoreNode get(int ix) {
      return (elmevio.fileformat.StoreNode) arr.get(ix);
    }

    /// <summary>
    /// Example: two nodes print as [{...}, {...}] and an empty list prints as []. The separator is
    /// left out after the last element.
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
      return new StoreNodes.ElemTraverser(this);
    }

    public static StoreNodes.Constr constructor() {
      return new StoreNodes.Constr();
    }

    /// <summary>
    /// constructed grows by one element each time an element is finished, and isDone guards
    /// dispose.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.StoreNodes constructed;

      private bool isDone;

      public Constr() {
        constructed = StoreNodes.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new StoreNodes.Constr.ElemConstr(this);
      }

      public virtual StoreNodes dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.StoreNodes.Constr owner;

        /// <summary>
        /// Constructor of the element being filled, or null before the first nextElemConstr call.
        /// </summary>
        private elmevio.fileformat.StoreNode.Constr nextOrNull;

        /// <summary>
        /// Appends the pending element once it has been finished. With nothing pending, the list is
        /// left unchanged.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Trace for two elements: the first call opens element A. The second call finishes A,
        /// appends it and opens B. done then finishes and appends B.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.StoreNode.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// If nextElemConstr was never called, nothing is appended and dispose returns EMPTY.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(StoreNodes.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.StoreNodes obj;

      private int index;

      /// <summary>
      /// index is advanced before the read, so index - 1 is the element returned. For a size-2
      /// list, two calls return elements 0 and 1, after which hasNext is false and another call
      /// fails ensure.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(StoreNodes obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
