/*
 * Holds an immutable value made of an int column and a required RSIterRow row. RSGridCondSel holds
 * two of these values, as begin and end, and builds them through this type's constructor. The set
 * methods make copies, equality checks the column and then the row, and the hash is computed once
 * and cached. FieldTraverser gives index 0 to the column, wrapped in a ColTraverser as a simple
 * int, and index 1 to the row object itself. Constr follows the same order: FieldConstr opens a
 * SimpleConstr for the column and an RSIterRow constructor for the row, collects each result, and
 * dispose passes them to create.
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
  public class RSGridSelPtr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSGridSelPtr";

    static RSGridSelPtr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1553144891;

    /// <summary>
    /// Cached hash in which 0 means not yet computed. Each new instance, including set-method
    /// copies, begins at 0.
    /// </summary>
    private int hash;

    private readonly int col;

    private readonly elmevio.fileformat.types.document.RSIterRow row;

    /// <summary>
    /// Private, so every instance has passed through the row check in create or setRow.
    /// </summary>
    private RSGridSelPtr(int col, elmevio.fileformat.types.document.RSIterRow row) {
      hash = 0;
      this.col = col;
      this.row = row;
    }

    /// <summary>
    /// row must be non-null. Any int is accepted for col.
    /// </summary>
    public static elmevio.fileformat.types.document.RSGridSelPtr create(int col, elmevio.fileformat.types.document.RSIterRow row) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(row != null);
      return new RSGridSelPtr(col, row);
    }

    public virtual int getCol() {
      return col;
    }

    public virtual elmevio.fileformat.types.document.RSIterRow getRow() {
      return row;
    }

    /// <summary>
    /// Returns a copy with a different column and leaves this instance as it was, so the caller
    /// must use the result.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridSelPtr setCol(int col) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGridSelPtr(col, row);
    }

    /// <summary>
    /// Returns a copy with a different row, rejecting null just as create does.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridSelPtr setRow(elmevio.fileformat.types.document.RSIterRow row) {
      schema.runtime.err.SchemaException.ensure(row != null);
      return new RSGridSelPtr(col, row);
    }

    public override bool Equals(object obj) {
      return obj is RSGridSelPtr && eq((RSGridSelPtr) obj);
    }

    /// <summary>
    /// Checks the column before the row, and the row comparison runs only if the columns match. The
    /// same-reference case returns true at once.
    /// </summary>
    public virtual bool eq(RSGridSelPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCol(this, obj) && eqRow(this, obj);
    }

    private static bool eqCol(elmevio.fileformat.types.document.RSGridSelPtr o1, elmevio.fileformat.types.document.RSGridSelPtr o2) {
      return o1.getCol() == o2.getCol();
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as unequal, so RSIterRow.eq only
    /// sees two non-null rows.
    /// </summary>
    private static bool eqRow(elmevio.fileformat.types.document.RSGridSelPtr o1, elmevio.fileformat.types.document.RSGridSelPtr o2) {
      elmevio.fileformat.types.document.RSIterRow row1 = o1.getRow();
      elmevio.fileformat.types.document.RSIterRow row2 = o2.getRow();
      if (row1 == null) {
        return row2 == null;
      }
      return row2 != null && row1.eq(row2);
    }

    /// <summary>
    /// Produces text such as {col=2, row=...}, with the row formatted by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("col=");
      buffer.append(getCol());
      buffer.append(", ");
      buffer.append("row=");
      buffer.append((object) getRow());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the type seed with col plus one fixed offset and with the row's hash plus another. If
    /// the result is 0, the seed is stored instead, so the hash == 0 test does not treat a computed
    /// value as missing and recompute it on every call. row is used without a null test, relying on
    /// the check at creation.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= col + 1227373104;
        h ^= row.GetHashCode() + 1227387530;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Declares this value a struct, so the schema runtime reads it through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSGridSelPtr.FieldTraverser(this);
    }

    public static RSGridSelPtr.Constr constructor() {
      return new RSGridSelPtr.Constr();
    }

    /// <summary>
    /// Builds the column first and then the row. next counts the fields opened so far, the
    /// ConstrOrNull fields hold the part being filled, and colVal and rowVal keep the finished
    /// values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr colConstrOrNull;

      private elmevio.fileformat.types.document.RSIterRow.Constr rowConstrOrNull;

      private int colVal;

      private elmevio.fileformat.types.document.RSIterRow rowVal;

      public Constr() {
        next = 0;
        isDone = false;
        colConstrOrNull = null;
        rowConstrOrNull = null;
      }

      /// <summary>
      /// Every call returns a new FieldConstr, but all of them operate on this Constr's shared
      /// state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSGridSelPtr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. The values are then passed through create, which checks row again.
      /// </summary>
      public virtual RSGridSelPtr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSGridSelPtr.create(colVal, rowVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSGridSelPtr.Constr owner;

        /// <summary>
        /// Closes the field opened last, chosen by next minus 1. When next is 0 there is nothing to
        /// close yet. When next is 1, the column's SimpleConstr is disposed and read with asInt.
        /// When next is 2, the row constructor is disposed. Any higher index fails.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.colConstrOrNull);
              owner.colVal = owner.colConstrOrNull.dispose().asInt();
              owner.colConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.rowConstrOrNull);
              owner.rowVal = owner.rowConstrOrNull.dispose();
              owner.rowConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the pending field before opening another, so at most one child constructor is
        /// live. next is raised before the switch, so a third call closes the row, sets next to 3
        /// and then fails in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.colConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.colConstrOrNull;
              break;
            case 1 :
              owner.rowConstrOrNull = elmevio.fileformat.types.document.RSIterRow.constructor();
              result = owner.rowConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional: the previous field is closed and next advanced, but the call
        /// then fails.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this call fails every time.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been opened and done not to have run before. For example,
        /// with next at 2, disposePrevious stores rowVal and isDone is set, which enables
        /// Constr.dispose. A second done fails.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSGridSelPtr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSGridSelPtr obj;

      /// <summary>
      /// Index 0 creates a new ColTraverser on each call, index 1 returns the stored row, which is
      /// itself a traverser, and any other index fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSGridSelPtr.FieldTraverser.ColTraverser(this);
            break;
          case 1 :
            result = obj.getRow();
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

      public FieldTraverser(RSGridSelPtr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents col as a simple int value, read through the owning traverser's object when asked.
      /// </summary>
      public class ColTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSGridSelPtr.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getCol());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ColTraverser(RSGridSelPtr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
