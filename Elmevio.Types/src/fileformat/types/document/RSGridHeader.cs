/*
 * Holds an immutable value made of three required parts: an RSCells value and two RSBorderLines
 * values, one for horizontal borders and one for vertical borders. The set methods copy the other
 * two parts into a new instance, so a value never changes once created. Equality compares the
 * parts in order through their own eq, and the hash is mixed from the parts' hashes and cached in
 * the instance. FieldTraverser returns the three parts directly by index 0 to 2, since each is
 * itself a schema traverser. Constr rebuilds an instance field by field through FieldConstr, with
 * one child constructor per part, and finishes by calling create.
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
  public class RSGridHeader : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSGridHeader";

    static RSGridHeader() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1237915284;

    /// <summary>
    /// Cached hash in which 0 marks not yet computed. Each new instance starts uncomputed,
    /// including every copy returned by a set method.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSCells cells;

    private readonly elmevio.fileformat.types.document.RSBorderLines horizBorders;

    private readonly elmevio.fileformat.types.document.RSBorderLines vertBorders;

    /// <summary>
    /// Private, so any instance has passed the null checks in create or in one of the set methods.
    /// </summary>
    private RSGridHeader(elmevio.fileformat.types.document.RSCells cells, elmevio.fileformat.types.document.RSBorderLines horizBorders, elmevio.fileformat.types.document.RSBorderLines vertBorders) {
      hash = 0;
      this.cells = cells;
      this.horizBorders = horizBorders;
      this.vertBorders = vertBorders;
    }

    /// <summary>
    /// All three parts must be non-null. There is no default for a missing part.
    /// </summary>
    public static elmevio.fileformat.types.document.RSGridHeader create(elmevio.fileformat.types.document.RSCells cells, elmevio.fileformat.types.document.RSBorderLines horizBorders, elmevio.fileformat.types.document.RSBorderLines vertBorders) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      schema.runtime.err.SchemaException.ensure(horizBorders != null);
      schema.runtime.err.SchemaException.ensure(vertBorders != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    public virtual elmevio.fileformat.types.document.RSCells getCells() {
      return cells;
    }

    public virtual elmevio.fileformat.types.document.RSBorderLines getHorizBorders() {
      return horizBorders;
    }

    public virtual elmevio.fileformat.types.document.RSBorderLines getVertBorders() {
      return vertBorders;
    }

    /// <summary>
    /// Returns a new header with only cells replaced. The current object is left as it was, so the
    /// result has to be kept by the caller.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridHeader setCells(elmevio.fileformat.types.document.RSCells cells) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    /// <summary>
    /// Same copy pattern as setCells, for the horizontal border lines only.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridHeader setHorizBorders(elmevio.fileformat.types.document.RSBorderLines horizBorders) {
      schema.runtime.err.SchemaException.ensure(horizBorders != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    /// <summary>
    /// Same copy pattern as setCells, for the vertical border lines only.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridHeader setVertBorders(elmevio.fileformat.types.document.RSBorderLines vertBorders) {
      schema.runtime.err.SchemaException.ensure(vertBorders != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    public override bool Equals(object obj) {
      return obj is RSGridHeader && eq((RSGridHeader) obj);
    }

    /// <summary>
    /// Checks cells, then horizontal borders, then vertical borders, and stops at the first
    /// difference. The same-reference test skips the field comparison entirely.
    /// </summary>
    public virtual bool eq(RSGridHeader obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCells(this, obj) && eqHorizBorders(this, obj) && eqVertBorders(this, obj);
    }

    /// <summary>
    /// A null on both sides counts as equal and a null on one side as different, so RSCells.eq only
    /// sees non-null arguments.
    /// </summary>
    private static bool eqCells(elmevio.fileformat.types.document.RSGridHeader o1, elmevio.fileformat.types.document.RSGridHeader o2) {
      elmevio.fileformat.types.document.RSCells cells1 = o1.getCells();
      elmevio.fileformat.types.document.RSCells cells2 = o2.getCells();
      if (cells1 == null) {
        return cells2 == null;
      }
      return cells2 != null && cells1.eq(cells2);
    }

    /// <summary>
    /// Follows the null rule used for cells, applied to the horizontal border lines.
    /// </summary>
    private static bool eqHorizBorders(elmevio.fileformat.types.document.RSGridHeader o1, elmevio.fileformat.types.document.RSGridHeader o2) {
      elmevio.fileformat.types.document.RSBorderLines horizBorders1 = o1.getHorizBorders();
      elmevio.fileformat.types.document.RSBorderLines horizBorders2 = o2.getHorizBorders();
      if (horizBorders1 == null) {
        return horizBorders2 == null;
      }
      return horizBorders2 != null && horizBorders1.eq(horizBorders2);
    }

    /// <summary>
    /// Follows the null rule used for cells, applied to the vertical border lines.
    /// </summary>
    private static bool eqVertBorders(elmevio.fileformat.types.document.RSGridHeader o1, elmevio.fileformat.types.document.RSGridHeader o2) {
      elmevio.fileformat.types.document.RSBorderLines vertBorders1 = o1.getVertBorders();
      elmevio.fileformat.types.document.RSBorderLines vertBorders2 = o2.getVertBorders();
      if (vertBorders1 == null) {
        return vertBorders2 == null;
      }
      return vertBorders2 != null && vertBorders1.eq(vertBorders2);
    }

    /// <summary>
    /// Builds text in the form {cells=..., horizBorders=..., vertBorders=...}, with each part
    /// formatted by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cells=");
      buffer.append((object) getCells());
      buffer.append(", ");
      buffer.append("horizBorders=");
      buffer.append((object) getHorizBorders());
      buffer.append(", ");
      buffer.append("vertBorders=");
      buffer.append((object) getVertBorders());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from a fixed type seed and XORs in each part's hash plus its own fixed offset, then
    /// stores the result. A mix that lands on exactly 0 is replaced by the seed; otherwise the hash
    /// == 0 test could never tell a cached value from an empty cache. The parts are dereferenced
    /// without null tests, relying on the checks done at creation.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= cells.GetHashCode() + -1610747903;
        h ^= horizBorders.GetHashCode() + -1911902021;
        h ^= vertBorders.GetHashCode() + 1679522822;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct for the schema runtime, which then reads it through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSGridHeader.FieldTraverser(this);
    }

    public static RSGridHeader.Constr constructor() {
      return new RSGridHeader.Constr();
    }

    /// <summary>
    /// Rebuilds a header in the fixed field order cells, horizBorders, vertBorders. next counts the
    /// field constructors handed out so far. Each ConstrOrNull field is non-null only while its
    /// part is being filled, and each Val field keeps the finished part.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSCells.Constr cellsConstrOrNull;

      private elmevio.fileformat.types.document.RSBorderLines.Constr horizBordersConstrOrNull;

      private elmevio.fileformat.types.document.RSBorderLines.Constr vertBordersConstrOrNull;

      private elmevio.fileformat.types.document.RSCells cellsVal;

      private elmevio.fileformat.types.document.RSBorderLines horizBordersVal;

      private elmevio.fileformat.types.document.RSBorderLines vertBordersVal;

      public Constr() {
        next = 0;
        isDone = false;
        cellsConstrOrNull = null;
        horizBordersConstrOrNull = null;
        vertBordersConstrOrNull = null;
      }

      /// <summary>
      /// A fresh FieldConstr is made on each call, but every one of them reads and writes this same
      /// Constr's state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSGridHeader.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. The collected parts are then passed through create, which checks
      /// again that none is null.
      /// </summary>
      public virtual RSGridHeader dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSGridHeader.create(cellsVal, horizBordersVal, vertBordersVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSGridHeader.Constr owner;

        /// <summary>
        /// Closes whichever field was opened last, selected by next minus 1. At the start next is
        /// 0, giving -1, so nothing is disposed. For example, once horizBorders has been opened
        /// next is 2, so case 1 turns horizBordersConstrOrNull into horizBordersVal and drops the
        /// constructor. Values above 2 fail.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.cellsConstrOrNull);
              owner.cellsVal = owner.cellsConstrOrNull.dispose();
              owner.cellsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.horizBordersConstrOrNull);
              owner.horizBordersVal = owner.horizBordersConstrOrNull.dispose();
              owner.horizBordersConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.vertBordersConstrOrNull);
              owner.vertBordersVal = owner.vertBordersConstrOrNull.dispose();
              owner.vertBordersConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the pending field and then opens the next one, so only one child constructor is
        /// live at a time. next is incremented before the switch, so a fourth call first closes
        /// vertBorders, sets next to 4 and then fails in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // Each part uses its own typed constructor, and the caller receives its untyped view
              // to fill in.
              owner.cellsConstrOrNull = elmevio.fileformat.types.document.RSCells.constructor();
              result = owner.cellsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.horizBordersConstrOrNull = elmevio.fileformat.types.document.RSBorderLines.constructor();
              result = owner.horizBordersConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.vertBordersConstrOrNull = elmevio.fileformat.types.document.RSBorderLines.constructor();
              result = owner.vertBordersConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No part is optional: the previous field is closed and next is advanced, but the call
        /// then fails.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No part has a default value, so this call fails unconditionally.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Demands that all three fields have been opened and that done has not run before. For
        /// example, with next at 3, disposePrevious closes vertBorders and isDone is set, which
        /// unlocks Constr.dispose. Calling done twice fails the first check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSGridHeader.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Gives index-based read access to an existing header, using the same field order as Constr.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSGridHeader obj;

      /// <summary>
      /// Index 0 is cells, 1 is horizontal borders and 2 is vertical borders, each returned as the
      /// stored object itself. Any other index fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getCells();
            break;
          case 1 :
            result = obj.getHorizBorders();
            break;
          case 2 :
            result = obj.getVertBorders();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No part has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSGridHeader obj) {
        this.obj = obj;
      }
    }
  }
}
