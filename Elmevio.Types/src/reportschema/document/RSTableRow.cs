/*
 * Immutable table row record holding one required RSTableCells value, with value equality, a
 * cached hash, and hooks for the schema runtime to read and build it. Reading goes through
 * schemaStructTrav, whose FieldTraverser hands out the cells as field 0. Building goes through
 * constructor(): Constr.asUntyped yields a FieldConstr that the runtime drives by calling
 * nextFieldConstr, filling the nested cells constructor it returns, then calling done.
 * Constr.dispose then returns the finished row through create. No instance is ever altered;
 * setCells returns a new row.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTableRow : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared with the other document types, because the static constructor assigns the same
    /// MetaSchemaRSClipboard.SCHEMA object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTableRow";

    static RSTableRow() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 540108941;

    /// <summary>
    /// Lazily computed hash; 0 means not computed yet, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSTableCells cells;

    private RSTableRow(elmevio.reportschema.document.RSTableCells cells) {
      hash = 0;
      this.cells = cells;
    }

    public static elmevio.reportschema.document.RSTableRow create(elmevio.reportschema.document.RSTableCells cells) {
      // Null cells are rejected here and in setCells, so every row built through these methods has
      // non-null cells, which GetHashCode relies on.
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new RSTableRow(cells);
    }

    public virtual elmevio.reportschema.document.RSTableCells getCells() {
      return cells;
    }

    /// <summary>
    /// The receiver stays unchanged; callers must keep the returned row.
    /// </summary>
    public virtual elmevio.reportschema.document.RSTableRow setCells(elmevio.reportschema.document.RSTableCells cells) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new RSTableRow(cells);
    }

    public override bool Equals(object obj) {
      return obj is RSTableRow && eq((RSTableRow) obj);
    }

    public virtual bool eq(RSTableRow obj) {
      if (obj == null) {
        return false;
      }
      // Reference shortcut taken before the field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCells(this, obj);
    }

    private static bool eqCells(elmevio.reportschema.document.RSTableRow o1, elmevio.reportschema.document.RSTableRow o2) {
      elmevio.reportschema.document.RSTableCells cells1 = o1.getCells();
      elmevio.reportschema.document.RSTableCells cells2 = o2.getCells();
      // Two null cells count as equal, and null against non-null does not; create does not let
      // null cells in, so this path is not reached from there.
      if (cells1 == null) {
        return cells2 == null;
      }
      return cells2 != null && cells1.eq(cells2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cells=");
      // Output looks like {cells=...}, with the cells' own ToString inside.
      buffer.append((object) getCells());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The cells hash is offset by a fixed constant and XORed into the type seed; cells is
        // non-null because create checks it.
        h ^= cells.GetHashCode() + -1610747903;
        // If the mix lands exactly on 0, TYPE_HASH is stored instead, so the zero sentinel is
        // never cached and the hash is not recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSTableRow.FieldTraverser(this);
    }

    public static RSTableRow.Constr constructor() {
      return new RSTableRow.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to build; the row has one field, so next runs from 0 to 1.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSTableCells.Constr cellsConstrOrNull;

      private elmevio.reportschema.document.RSTableCells cellsVal;

      public Constr() {
        next = 0;
        isDone = false;
        cellsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTableRow.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done was called on the FieldConstr; the row is then built from the cells
      /// captured in disposePrevious.
      /// </summary>
      public virtual RSTableRow dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSTableRow.create(cellsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSTableRow.Constr owner;

        private void disposePrevious() {
          // next - 1 is the field whose constructor was handed out last: -1 before the first
          // nextFieldConstr and 0 after it, so case 0 finishes the cells constructor and stores
          // its result.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.cellsConstrOrNull);
              owner.cellsVal = owner.cellsConstrOrNull.dispose();
              owner.cellsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call finishes nothing, sets next to 1 and returns the untyped cells
        /// constructor; a second call would dispose the cells and then throw, because there is no
        /// field 1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.cellsConstrOrNull = elmevio.reportschema.document.RSTableCells.constructor();
              result = owner.cellsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The row has no optional or defaulted field, so both skip methods end in a
        /// SchemaException.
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
        /// done requires that field 0 was requested (next == 1) and may run only once; it then
        /// disposes the cells constructor so Constr.dispose can build the row.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSTableRow.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSTableRow obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // The cells value is itself a SchemaTraverser, so it is returned directly without a
            // wrapper.
            result = obj.getCells();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        // No field of the row has a default, so every index reports false.
        return false;
      }

      public FieldTraverser(RSTableRow obj) {
        this.obj = obj;
      }
    }
  }
}
