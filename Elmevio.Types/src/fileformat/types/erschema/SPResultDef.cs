/*
 * Wraps a single SPResultColArray in an immutable record that the schema runtime can build and
 * traverse. create and setCols check the column list and produce new instances, and equality and
 * the cached hash depend only on that list. Constr accepts exactly one field: it opens a
 * SPResultColArray builder for it and turns that builder into the stored list when done runs.
 * FieldTraverser returns the list itself as field 0.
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
  public class SPResultDef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SPResultDef";

    static SPResultDef() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1474895669;

    /// <summary>
    /// Cached hash code, where zero means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.SPResultColArray cols;

    /// <summary>
    /// Private; records come from create, setCols or Constr.dispose, and each of these checks the
    /// list first.
    /// </summary>
    private SPResultDef(elmevio.fileformat.types.erschema.SPResultColArray cols) {
      hash = 0;
      this.cols = cols;
    }

    public static elmevio.fileformat.types.erschema.SPResultDef create(elmevio.fileformat.types.erschema.SPResultColArray cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new SPResultDef(cols);
    }

    public virtual elmevio.fileformat.types.erschema.SPResultColArray getCols() {
      return cols;
    }

    public virtual elmevio.fileformat.types.erschema.SPResultDef setCols(elmevio.fileformat.types.erschema.SPResultColArray cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new SPResultDef(cols);
    }

    public override bool Equals(object obj) {
      return obj is SPResultDef && eq((SPResultDef) obj);
    }

    /// <summary>
    /// Returns false on null and true on the same reference; otherwise the answer is the
    /// element-wise comparison of the two column lists.
    /// </summary>
    public virtual bool eq(SPResultDef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCols(this, obj);
    }

    /// <summary>
    /// Two null lists count as equal and a single null as unequal; otherwise the lists are compared
    /// through SPResultColArray.eq.
    /// </summary>
    private static bool eqCols(elmevio.fileformat.types.erschema.SPResultDef o1, elmevio.fileformat.types.erschema.SPResultDef o2) {
      elmevio.fileformat.types.erschema.SPResultColArray cols1 = o1.getCols();
      elmevio.fileformat.types.erschema.SPResultColArray cols2 = o2.getCols();
      if (cols1 == null) {
        return cols2 == null;
      }
      return cols2 != null && cols1.eq(cols2);
    }

    /// <summary>
    /// Gives {cols=[...]}, where the list prints through its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cols=");
      buffer.append((object) getCols());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Folds the list hash plus a fixed offset into TYPE_HASH on the first call. A zero result is
    /// swapped for TYPE_HASH, so the cache never holds the not-computed marker afterwards.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= cols.GetHashCode() + -606139325;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new SPResultDef.FieldTraverser(this);
    }

    public static SPResultDef.Constr constructor() {
      return new SPResultDef.Constr();
    }

    /// <summary>
    /// Builder for the single cols field; next moves from 0 to 1 on the one permitted
    /// nextFieldConstr call.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.SPResultColArray.Constr colsConstrOrNull;

      private elmevio.fileformat.types.erschema.SPResultColArray colsVal;

      public Constr() {
        next = 0;
        isDone = false;
        colsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SPResultDef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// ensure(isDone) rejects a build that has not finished, and only then does create run on the
      /// gathered list.
      /// </summary>
      public virtual SPResultDef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return SPResultDef.create(colsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.SPResultDef.Constr owner;

        /// <summary>
        /// With next at 0 nothing is open; with next at 1 the column-list builder is disposed into
        /// colsVal and cleared. Any other value throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.colsConstrOrNull);
              owner.colsVal = owner.colsConstrOrNull.dispose();
              owner.colsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call opens a SPResultColArray builder. A second call first disposes that list
        /// and then throws, because index 1 does not exist.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.colsConstrOrNull = elmevio.fileformat.types.erschema.SPResultColArray.constructor();
              result = owner.colsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always throws, as does skipNextDefField, so the cols field can only be supplied and
        /// never skipped.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs next to equal 1, meaning one nextFieldConstr call. It then finalizes the list, so
        /// dispose finds colsVal set.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(SPResultDef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.SPResultDef obj;

      /// <summary>
      /// Field 0 is the column list, returned as its own traverser; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getCols();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports no default for any index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(SPResultDef obj) {
        this.obj = obj;
      }
    }
  }
}
