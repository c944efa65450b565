/*
 * Represents a table selection position as an immutable pair of ints, row and col, with value
 * equality, a lazily cached hash and a text form. The schema runtime reads it as a two-field
 * struct through FieldTraverser, where field 0 is row and field 1 is col, each exposed as an int
 * SimpleVal. It builds one through Constr and FieldConstr, which take both fields in that same
 * order and read each as an int when the next field starts or on done. The value is produced
 * through create only after done.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTableSelPtr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTableSelPtr";

    static RSTableSelPtr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1457117345;

    /// <summary>
    /// Lazily filled cache for GetHashCode; 0 means not yet computed, which is why a computed hash
    /// of 0 is stored as TYPE_HASH instead.
    /// </summary>
    private int hash;

    private readonly int row;

    private readonly int col;

    private RSTableSelPtr(int row, int col) {
      hash = 0;
      this.row = row;
      this.col = col;
    }

    /// <summary>
    /// Accepts any int for row and col, negatives included; the two ensure(true) calls set no bound
    /// on either.
    /// </summary>
    public static elmevio.fileformat.types.document.RSTableSelPtr create(int row, int col) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableSelPtr(row, col);
    }

    public virtual int getRow() {
      return row;
    }

    public virtual int getCol() {
      return col;
    }

    /// <summary>
    /// setRow and setCol each return a new instance with one coordinate replaced and the other
    /// copied from the receiver, which stays unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSTableSelPtr setRow(int row) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableSelPtr(row, col);
    }

    public virtual elmevio.fileformat.types.document.RSTableSelPtr setCol(int col) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableSelPtr(row, col);
    }

    public override bool Equals(object obj) {
      return obj is RSTableSelPtr && eq((RSTableSelPtr) obj);
    }

    /// <summary>
    /// Checks for null first, then takes reference identity as a shortcut, then compares row and
    /// col by value.
    /// </summary>
    public virtual bool eq(RSTableSelPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRow(this, obj) && eqCol(this, obj);
    }

    private static bool eqRow(elmevio.fileformat.types.document.RSTableSelPtr o1, elmevio.fileformat.types.document.RSTableSelPtr o2) {
      return o1.getRow() == o2.getRow();
    }

    private static bool eqCol(elmevio.fileformat.types.document.RSTableSelPtr o1, elmevio.fileformat.types.document.RSTableSelPtr o2) {
      return o1.getCol() == o2.getCol();
    }

    /// <summary>
    /// Lists both fields inside braces, so row 3 and col 5 give "{row=3, col=5}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("row=");
      buffer.append(getRow());
      buffer.append(", ");
      buffer.append("col=");
      buffer.append(getCol());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field plus its own constant, so swapping row and col
    /// usually changes the result. The hash is computed once and then served from the cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= row + 1227387530;
        h ^= col + 1227373104;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSTableSelPtr.FieldTraverser(this);
    }

    public static RSTableSelPtr.Constr constructor() {
      return new RSTableSelPtr.Constr();
    }

    /// <summary>
    /// Collects the two field values while the runtime feeds them in; next counts how many field
    /// constructors have been opened so far.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr rowConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr colConstrOrNull;

      private int rowVal;

      private int colVal;

      public Constr() {
        next = 0;
        isDone = false;
        rowConstrOrNull = null;
        colConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTableSelPtr.Constr.FieldConstr(this);
      }

      public virtual RSTableSelPtr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSTableSelPtr.create(rowVal, colVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSTableSelPtr.Constr owner;

        /// <summary>
        /// Finishes the field opened by the previous call, chosen by next - 1. A value of -1 means
        /// nothing is open yet, 0 stores the row and 1 stores the col; each is read as an int and
        /// its constructor reference is cleared.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.rowConstrOrNull);
              owner.rowVal = owner.rowConstrOrNull.dispose().asInt();
              owner.rowConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.colConstrOrNull);
              owner.colVal = owner.colConstrOrNull.dispose().asInt();
              owner.colConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is finished before next is advanced. For example, the first call
        /// opens row and leaves next at 1; the second stores row, sets next to 2 and opens col; a
        /// third call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.rowConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.rowConstrOrNull;
              break;
            case 1 :
              owner.colConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.colConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field can be skipped or defaulted: both skip methods end by throwing.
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
        /// Requires both fields to have been opened (next == 2) and done not to have run yet. It
        /// then stores col, which is still open, and marks the owner done so that dispose may build
        /// the value.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSTableSelPtr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSTableSelPtr obj;

      /// <summary>
      /// Field indexes follow the construction order: 0 is row and 1 is col; any other index
      /// throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSTableSelPtr.FieldTraverser.RowTraverser(this);
            break;
          case 1 :
            result = new RSTableSelPtr.FieldTraverser.ColTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSTableSelPtr obj) {
        this.obj = obj;
      }

      public class RowTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSTableSelPtr.FieldTraverser owner;

        /// <summary>
        /// Reads the row from the owning FieldTraverser's object on each call and wraps it as an
        /// int SimpleVal; ColTraverser does the same for col.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getRow());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RowTraverser(RSTableSelPtr.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ColTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSTableSelPtr.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getCol());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ColTraverser(RSTableSelPtr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
