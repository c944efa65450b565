/*
 * Immutable list of UFUserDefEnt values that the schema runtime can both build and walk. add
 * returns a new array and leaves this one unchanged. Constr is driven through its untyped
 * ElemConstr and appends each finished element when the next one is requested or when done runs.
 * ElemTraverser gives the elements back in index order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFUserDefEntArray : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFUserDefEntArray";

    static UFUserDefEntArray() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared zero-length instance. Every Constr starts from it, so an array built with no elements
    /// is this same object.
    /// </summary>
    public static readonly elmevio.fileformat.types.ufn.UFUserDefEntArray EMPTY = new UFUserDefEntArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFUserDefEntArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFUserDefEntArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality and hashing both defer to the wrapped ObjectArray, so two arrays match exactly when
    /// their ObjectArray values do.
    /// </summary>
    public virtual bool eq(UFUserDefEntArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefEntArray && eq((UFUserDefEntArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements fail the ensure check. The result wraps whatever arr.add returns, and this
    /// instance's readonly field is left as it was.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFUserDefEntArray add(elmevio.fileformat.types.ufn.UFUserDefEnt elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFUserDefEntArray(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefEnt get(int ix) {
      return (elmevio.fileformat.types.ufn.UFUserDefEnt) arr.get(ix);
    }

    /// <summary>
    /// Joins the elements with ", " inside brackets. For example, elements a and b give "[a, b]",
    /// and an empty array gives "[]".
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
      return new UFUserDefEntArray.ElemTraverser(this);
    }

    public static UFUserDefEntArray.Constr constructor() {
      return new UFUserDefEntArray.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.ufn.UFUserDefEntArray constructed;

      /// <summary>
      /// Set by ElemConstr.done. dispose refuses to hand out the array until it is true.
      /// </summary>
      private bool isDone;

      public Constr() {
        constructed = UFUserDefEntArray.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFUserDefEntArray.Constr.ElemConstr(this);
      }

      public virtual UFUserDefEntArray dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.ufn.UFUserDefEntArray.Constr owner;

        private elmevio.fileformat.types.ufn.UFUserDefEnt.Constr nextOrNull;

        /// <summary>
        /// Calls dispose on the element constructor here, so that element must already be complete.
        /// Nothing is appended while nextOrNull is still null.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// The returned constructor must be filled before the next request or done, because only
        /// then is its element appended.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.ufn.UFUserDefEnt.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// A second call fails. With three elements requested, the third is appended here rather
        /// than in nextElemConstr.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(UFUserDefEntArray.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.ufn.UFUserDefEntArray obj;

      private int index;

      /// <summary>
      /// Advances before returning. A two-element array yields elements 0 and 1, and a third call
      /// fails the hasNext check.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(UFUserDefEntArray obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
