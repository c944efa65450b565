/*
 * Holds an immutable, ordered list of ForEntity values backed by an ObjectArray, where adding
 * returns a new list and leaves the old one unchanged. The list presents itself to the schema
 * runtime as an array: ElemTraverser walks the elements in index order. Constr and its ElemConstr
 * build a list step by step. Each nextElemConstr call finishes the element begun before it and
 * appends that element. done appends the last element, and dispose hands back the result only
 * after done.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ForEntities : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ForEntities";

    static ForEntities() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance; every Constr starts from it and replaces it with longer copies, so it
    /// is never changed.
    /// </summary>
    public static readonly elmevio.fileformat.types.query.ForEntities EMPTY = new ForEntities();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ForEntities(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ForEntities() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality and GetHashCode both delegate to the backing array, so the two stay consistent with
    /// each other.
    /// </summary>
    public virtual bool eq(ForEntities obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ForEntities && eq((ForEntities) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Nulls are rejected here, so every stored element is a ForEntity and the cast in get holds.
    /// </summary>
    public virtual elmevio.fileformat.types.query.ForEntities add(elmevio.fileformat.types.query.ForEntity elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ForEntities(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.query.ForEntity get(int ix) {
      return (elmevio.fileformat.types.query.ForEntity) arr.get(ix);
    }

    /// <summary>
    /// A separator is written only between elements, so a two-element list prints as "[a, b]" and
    /// an empty one as "[]".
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

    /// <summary>
    /// Each call returns a new traverser with its own cursor at index 0, so walks do not disturb
    /// each other.
    /// </summary>
    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new ForEntities.ElemTraverser(this);
    }

    public static ForEntities.Constr constructor() {
      return new ForEntities.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.query.ForEntities constructed;

      private bool isDone;

      public Constr() {
        constructed = ForEntities.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ForEntities.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Throws through ensure unless ElemConstr.done has run, so a partly built list is never
      /// handed out.
      /// </summary>
      public virtual ForEntities dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.query.ForEntities.Constr owner;

        /// <summary>
        /// Constructor of the element currently being filled in; null until the first
        /// nextElemConstr call.
        /// </summary>
        private elmevio.fileformat.types.query.ForEntity.Constr nextOrNull;

        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Each call first finishes and appends the previous element. For three calls followed by
        /// done, the elements are appended at the second call, at the third call and at done, in
        /// that order.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.query.ForEntity.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          // Guards against a second done, which would append the last element again.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(ForEntities.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.query.ForEntities obj;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        // The index is advanced before the read, so the element returned is the one at the old
        // index: the first call returns element 0.
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(ForEntities obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
