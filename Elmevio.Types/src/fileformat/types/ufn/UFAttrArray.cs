/*
 * Wraps an ObjectArray of UFAttrName elements as an immutable list. add wraps the result of the
 * inner add in a new UFAttrArray, and equality and hashing are those of the wrapped ObjectArray.
 * Schema code walks the list with ElemTraverser, a forward cursor over the elements. It builds the
 * list with Constr, which starts from the shared EMPTY array and appends each element once that
 * element's constructor is finished.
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
  public class UFAttrArray : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFAttrArray";

    static UFAttrArray() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty array; every Constr starts its build from it.
    /// </summary>
    public static readonly elmevio.fileformat.types.ufn.UFAttrArray EMPTY = new UFAttrArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private UFAttrArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public UFAttrArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(UFAttrArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is UFAttrArray && eq((UFAttrArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected before anything is added.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFAttrArray add(elmevio.fileformat.types.ufn.UFAttrName elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new UFAttrArray(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.ufn.UFAttrName get(int ix) {
      return (elmevio.fileformat.types.ufn.UFAttrName) arr.get(ix);
    }

    /// <summary>
    /// Prints the elements as [a, b, c], with a separator after every element but the last; an
    /// empty array prints [].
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
      return new UFAttrArray.ElemTraverser(this);
    }

    public static UFAttrArray.Constr constructor() {
      return new UFAttrArray.Constr();
    }

    public class Constr {
      /// <summary>
      /// Array built so far; each finished element replaces it with the result of add.
      /// </summary>
      private elmevio.fileformat.types.ufn.UFAttrArray constructed;

      private bool isDone;

      public Constr() {
        constructed = UFAttrArray.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFAttrArray.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Returns EMPTY when done ran without any element being added.
      /// </summary>
      public virtual UFAttrArray dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.ufn.UFAttrArray.Constr owner;

        private elmevio.fileformat.types.ufn.UFAttrName.Constr nextOrNull;

        /// <summary>
        /// Appends the element whose constructor was opened last. nextOrNull is not cleared here,
        /// but the next nextElemConstr call replaces it before this runs again, and done can run
        /// only once.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Finishes the element in progress before opening a new one, so elements are appended in
        /// the order their constructors were requested.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.ufn.UFAttrName.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(UFAttrArray.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.ufn.UFAttrArray obj;

      /// <summary>
      /// Position of the next element to return; hasNext turns false once it reaches size().
      /// </summary>
      private int index;

      /// <summary>
      /// Advances the cursor and then returns the element at the old position, so the first call
      /// returns element 0. A call past the end fails the hasNext check.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(UFAttrArray obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
