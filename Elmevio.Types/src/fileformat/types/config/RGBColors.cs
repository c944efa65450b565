/*
 * Keeps an immutable, ordered list of RGBColor values in an ObjectArray and connects it to the
 * schema runtime in both directions. For reading, schemaIsArray reports an array and ElemTraverser
 * hands out the elements in index order. For building, Constr and its ElemConstr append one
 * finished RGBColor for each nextElemConstr call and seal the list in done; dispose then returns
 * it. Every add returns a new RGBColors and leaves the old one as it was, so EMPTY can be the
 * shared starting point of every builder.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RGBColors : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor to MetaSchemaConfiguration.SCHEMA, the same schema object the
    /// other config types in this namespace use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RGBColors";

    static RGBColors() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// Starting value of every Constr. Its array is ObjectArray.ZERO, so size() is 0 and ToString
    /// gives "[]".
    /// </summary>
    public static readonly elmevio.fileformat.types.config.RGBColors EMPTY = new RGBColors();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RGBColors(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RGBColors() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RGBColors obj) {
      // Equality and GetHashCode both depend only on arr, so two lists with equal elements in the
      // same order compare equal.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RGBColors && eq((RGBColors) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.fileformat.types.config.RGBColors add(elmevio.fileformat.types.config.RGBColor elem) {
      // Null elements are refused, so every element that enters through add is non-null.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RGBColors(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.config.RGBColor get(int ix) {
      return (elmevio.fileformat.types.config.RGBColor) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Puts ", " only between elements and wraps them in brackets; two elements give "[a, b]".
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
      return new RGBColors.ElemTraverser(this);
    }

    public static RGBColors.Constr constructor() {
      return new RGBColors.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.config.RGBColors constructed;

      private bool isDone;

      public Constr() {
        constructed = RGBColors.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RGBColors.Constr.ElemConstr(this);
      }

      public virtual RGBColors dispose() {
        // dispose is allowed only after ElemConstr.done has set isDone; before that the list may
        // still lack its last element.
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.config.RGBColors.Constr owner;

        private elmevio.fileformat.types.config.RGBColor.Constr nextOrNull;

        private void disposePrevious() {
          if (nextOrNull != null) {
            // Appends the element started by the previous nextElemConstr call. add builds a new
            // list, which replaces owner.constructed.
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Each call first finishes and appends the element begun by the last call, then hands out
        /// a fresh RGBColor constructor for the next element.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.config.RGBColor.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // The last element has no later nextElemConstr call, so done appends it here. The check
          // above stops a second done from appending it again.
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RGBColors.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.config.RGBColors obj;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        // Asking past the end throws. For a list of two, next yields get(0), then get(1), and a
        // third call fails.
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RGBColors obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
