/*
 * Immutable list of DefaultField values stored in an ObjectArray; add returns a new list and
 * leaves the old one unchanged. The nested Constr builds a list starting from EMPTY, appending
 * each element once the next one is requested or done is called. ElemTraverser walks the elements
 * in index order for schema traversal.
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
  public class DefaultFields : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DefaultFields";

    static DefaultFields() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty list from which every Constr starts.
    /// </summary>
    public static readonly elmevio.fileformat.types.ufn.DefaultFields EMPTY = new DefaultFields();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DefaultFields(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public DefaultFields() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality, and the hash below, come from the underlying ObjectArray alone.
    /// </summary>
    public virtual bool eq(DefaultFields obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is DefaultFields && eq((DefaultFields) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// The element is checked with ensure to be non-null before the extended copy is made.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.DefaultFields add(elmevio.fileformat.types.ufn.DefaultField elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DefaultFields(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.ufn.DefaultField get(int ix) {
      return (elmevio.fileformat.types.ufn.DefaultField) arr.get(ix);
    }

    /// <summary>
    /// Prints the elements between brackets with ", " only between neighbours: two elements give
    /// [a, b] and an empty list gives [].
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
      return new DefaultFields.ElemTraverser(this);
    }

    public static DefaultFields.Constr constructor() {
      return new DefaultFields.Constr();
    }

    /// <summary>
    /// Usage: call asUntyped, then nextElemConstr once per element, filling each returned
    /// constructor, then done and dispose. With no nextElemConstr calls the result is EMPTY itself.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.ufn.DefaultFields constructed;

      private bool isDone;

      public Constr() {
        constructed = DefaultFields.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DefaultFields.Constr.ElemConstr(this);
      }

      public virtual DefaultFields dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.ufn.DefaultFields.Constr owner;

        /// <summary>
        /// Builder of the element still being filled; it is appended only when the following
        /// element is started or done is called.
        /// </summary>
        private elmevio.fileformat.types.ufn.DefaultField.Constr nextOrNull;

        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Example: three calls start three elements. The second and third calls each append the
        /// element before them, and done appends the last, so all three end up in order.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.ufn.DefaultField.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// A second done fails on the isDone check before anything is appended again.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(DefaultFields.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.ufn.DefaultFields obj;

      private int index;

      /// <summary>
      /// index counts the elements already returned; it is advanced before get(index - 1), so the
      /// first call returns element 0.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(DefaultFields obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
