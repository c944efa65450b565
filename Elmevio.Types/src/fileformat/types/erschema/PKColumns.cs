/*
 * Holds an immutable, ordered list of PKColumn values backed by an ObjectArray, and exposes it to
 * schema-driven reading and building. Reading goes through schemaArrayTrav, whose ElemTraverser
 * yields the elements in index order. Building goes through Constr and its ElemConstr view: each
 * nextElemConstr call hands out a fresh PKColumn constructor and first appends the element
 * finished before it, and done appends the last one. Constr.dispose then returns the accumulated
 * list. add never changes the receiver.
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
  public class PKColumns : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PKColumns";

    static PKColumns() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty list; every Constr starts from it and grows by add.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.PKColumns EMPTY = new PKColumns();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PKColumns(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public PKColumns() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality is whatever ObjectArray.Equals decides for the two backing arrays.
    /// </summary>
    public virtual bool eq(PKColumns obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is PKColumns && eq((PKColumns) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element is checked with SchemaException.ensure. The array returned by arr.add is
    /// wrapped in a new PKColumns, and this instance keeps its own arr.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.PKColumns add(elmevio.fileformat.types.erschema.PKColumn elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new PKColumns(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.erschema.PKColumn get(int ix) {
      return (elmevio.fileformat.types.erschema.PKColumn) arr.get(ix);
    }

    /// <summary>
    /// Produces [a, b, c], with separators only between elements; an empty list gives [].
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
      return new PKColumns.ElemTraverser(this);
    }

    public static PKColumns.Constr constructor() {
      return new PKColumns.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.erschema.PKColumns constructed;

      private bool isDone;

      public Constr() {
        constructed = PKColumns.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PKColumns.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Valid only after ElemConstr.done has set isDone, because the last element is appended only
      /// inside done.
      /// </summary>
      public virtual PKColumns dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.PKColumns.Constr owner;

        private elmevio.fileformat.types.erschema.PKColumn.Constr nextOrNull;

        /// <summary>
        /// Before the first nextElemConstr call nextOrNull is null, so nothing is appended.
        /// Example: three nextElemConstr calls followed by done append three elements, the first
        /// two during the later nextElemConstr calls and the third during done.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.erschema.PKColumn.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          // A second done on the same builder is checked against isDone before anything else is
          // appended.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(PKColumns.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.PKColumns obj;

      private int index;

      /// <summary>
      /// Advances first and returns the element at the old index: with index 0, the call moves
      /// index to 1 and returns element 0. A call past the end is checked against hasNext before
      /// any element is read.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(PKColumns obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
