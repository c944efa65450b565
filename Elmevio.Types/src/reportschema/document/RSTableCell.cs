/*
 * Holds one table cell as an immutable value: a column span, a row span and a required RSCell, and
 * every setter returns a new instance rather than changing fields. Equality and the cached hash
 * code both cover all three fields, and the cell is compared through RSCell.eq. The nested Constr
 * builds an instance field by field through its FieldConstr, which must receive colspan, rowspan
 * and cell in that order; done() and then Constr.dispose() follow. FieldTraverser exposes the same
 * three fields by index for schema walks and wraps the two ints as simple values.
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
  public class RSTableCell : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor to the shared MetaSchemaRSClipboard.SCHEMA, so this type
    /// has no schema object of its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTableCell";

    static RSTableCell() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -436948721;

    /// <summary>
    /// Lazily computed hash code. A value of 0 means it has not been computed yet, which is why
    /// GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int colspan;

    private readonly int rowspan;

    private readonly elmevio.reportschema.document.RSCell cell;

    private RSTableCell(int colspan, int rowspan, elmevio.reportschema.document.RSCell cell) {
      hash = 0;
      this.colspan = colspan;
      this.rowspan = rowspan;
      this.cell = cell;
    }

    public static elmevio.reportschema.document.RSTableCell create(int colspan, int rowspan, elmevio.reportschema.document.RSCell cell) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      // cell is the only reference field. GetHashCode calls cell.GetHashCode() with no null test,
      // and it depends on this check and the matching one in setCell.
      schema.runtime.err.SchemaException.ensure(cell != null);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public virtual int getColspan() {
      return colspan;
    }

    public virtual int getRowspan() {
      return rowspan;
    }

    public virtual elmevio.reportschema.document.RSCell getCell() {
      return cell;
    }

    /// <summary>
    /// Returns a copy with the new span. rowspan and cell are taken from this instance, which stays
    /// unchanged; setRowspan works the same way for the other span.
    /// </summary>
    public virtual elmevio.reportschema.document.RSTableCell setColspan(int colspan) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public virtual elmevio.reportschema.document.RSTableCell setRowspan(int rowspan) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public virtual elmevio.reportschema.document.RSTableCell setCell(elmevio.reportschema.document.RSCell cell) {
      schema.runtime.err.SchemaException.ensure(cell != null);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public override bool Equals(object obj) {
      return obj is RSTableCell && eq((RSTableCell) obj);
    }

    /// <summary>
    /// Before comparing fields, two shortcuts apply: null never matches, and the same reference
    /// always does.
    /// </summary>
    public virtual bool eq(RSTableCell obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqColspan(this, obj) && eqRowspan(this, obj) && eqCell(this, obj);
    }

    private static bool eqColspan(elmevio.reportschema.document.RSTableCell o1, elmevio.reportschema.document.RSTableCell o2) {
      return o1.getColspan() == o2.getColspan();
    }

    private static bool eqRowspan(elmevio.reportschema.document.RSTableCell o1, elmevio.reportschema.document.RSTableCell o2) {
      return o1.getRowspan() == o2.getRowspan();
    }

    /// <summary>
    /// Handles null on both sides even though create and setCell reject a null cell. Two null cells
    /// count as equal; a null cell and a non-null cell do not.
    /// </summary>
    private static bool eqCell(elmevio.reportschema.document.RSTableCell o1, elmevio.reportschema.document.RSTableCell o2) {
      elmevio.reportschema.document.RSCell cell1 = o1.getCell();
      elmevio.reportschema.document.RSCell cell2 = o2.getCell();
      if (cell1 == null) {
        return cell2 == null;
      }
      return cell2 != null && cell1.eq(cell2);
    }

    /// <summary>
    /// Produces text such as {colspan=2, rowspan=1, cell=...}, where the cell part comes from
    /// RSCell's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("colspan=");
      buffer.append(getColspan());
      buffer.append(", ");
      buffer.append("rowspan=");
      buffer.append(getRowspan());
      buffer.append(", ");
      buffer.append("cell=");
      buffer.append((object) getCell());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field's hash plus a per-field offset and caches the result in hash.
    /// If the XOR comes out as 0, TYPE_HASH is stored instead, because 0 marks an uncomputed value
    /// and would force a recompute on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= colspan + -1454007942;
        h ^= rowspan + -1016195884;
        h ^= cell.GetHashCode() + -606148942;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call wraps this instance in a new FieldTraverser. Field 0 is colspan, 1 is rowspan and
    /// 2 is cell, which is the same order Constr expects.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSTableCell.FieldTraverser(this);
    }

    public static RSTableCell.Constr constructor() {
      return new RSTableCell.Constr();
    }

    /// <summary>
    /// Mutable builder state for one RSTableCell. next counts the fields started so far. While a
    /// field is being filled, its sub-constructor sits in the matching OrNull field; once
    /// disposePrevious has run, the finished value sits in the matching Val field.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr colspanConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr rowspanConstrOrNull;

      private elmevio.reportschema.document.RSCell.Constr cellConstrOrNull;

      private int colspanVal;

      private int rowspanVal;

      private elmevio.reportschema.document.RSCell cellVal;

      public Constr() {
        next = 0;
        isDone = false;
        colspanConstrOrNull = null;
        rowspanConstrOrNull = null;
        cellConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTableCell.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done() has set isDone. The collected values then pass through
      /// create, so the cell gets the same null check as in any other call.
      /// </summary>
      public virtual RSTableCell dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSTableCell.create(colspanVal, rowspanVal, cellVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSTableCell.Constr owner;

        /// <summary>
        /// Finishes the field begun by the last nextFieldConstr call, whose index is next - 1; with
        /// next at 0 nothing has been started. For example, after two nextFieldConstr calls next is
        /// 2, so this disposes the rowspan constructor, stores its int in rowspanVal and clears the
        /// pending reference. Higher indices throw.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.colspanConstrOrNull);
              owner.colspanVal = owner.colspanConstrOrNull.dispose().asInt();
              owner.colspanConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.rowspanConstrOrNull);
              owner.rowspanVal = owner.rowspanConstrOrNull.dispose().asInt();
              owner.rowspanConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.cellConstrOrNull);
              owner.cellVal = owner.cellConstrOrNull.dispose();
              owner.cellConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// First closes the previous field, then advances next and returns a constructor for the
        /// field at the old index. colspan and rowspan get simple int constructors, and cell gets
        /// an RSCell constructor. A fourth call throws from the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.colspanConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.colspanConstrOrNull;
              break;
            case 1 :
              owner.rowspanConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.rowspanConstrOrNull;
              break;
            case 2 :
              owner.cellConstrOrNull = elmevio.reportschema.document.RSCell.constructor();
              result = owner.cellConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// None of the three fields is optional, so after finishing the previous field and
        /// advancing next this always throws.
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
        /// Requires that all three fields have been started (next == 3) and that done() has not run
        /// yet. disposePrevious then finishes cell, the field still pending, before isDone allows
        /// Constr.dispose() to build the result.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSTableCell.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSTableCell obj;

      /// <summary>
      /// Index 2 returns the RSCell itself, because it is already a SchemaTraverser; the int fields
      /// need the wrapper classes below. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSTableCell.FieldTraverser.ColspanTraverser(this);
            break;
          case 1 :
            result = new RSTableCell.FieldTraverser.RowspanTraverser(this);
            break;
          case 2 :
            result = obj.getCell();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, because none of the fields has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSTableCell obj) {
        this.obj = obj;
      }

      /// <summary>
      /// On each call, reads colspan from the owning FieldTraverser's instance and reports it as a
      /// simple int value.
      /// </summary>
      public class ColspanTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSTableCell.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getColspan());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ColspanTraverser(RSTableCell.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class RowspanTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSTableCell.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getRowspan());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RowspanTraverser(RSTableCell.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
