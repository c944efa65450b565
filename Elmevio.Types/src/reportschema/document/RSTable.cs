/*
 * Holds an immutable table description and lets the schema runtime read and build it. The
 * description has seven required object parts (horizontal alignment, indent, margin, horizontal
 * and vertical border lines, columns and rows) plus a flag for adding border thickness. create and
 * every setter of an object part refuse null and return a new instance rather than changing this
 * one. Equality compares the parts in order, and the hash is computed once and cached.
 * FieldTraverser exposes the parts by indices 0 to 7. Constr with FieldConstr builds a table by
 * visiting the same indices in order, with no field skippable, before done and Constr.dispose hand
 * the collected parts to create.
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
  /// <summary>
  /// Nothing about an instance changes after create: all eight parts are readonly and each setter
  /// builds a new table, so only the cached hash is written later.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTable : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shares the clipboard meta-schema, assigned once by the static constructor before the type is
    /// first used.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTable";

    static RSTable() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash, and the value stored instead of zero, because zero in hash means not yet
    /// computed.
    /// </summary>
    private const int TYPE_HASH = -2077326835;

    /// <summary>
    /// Zero until GetHashCode first runs, after which it holds the cached, non-zero result.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly elmevio.reportschema.@base.Length indent;

    private readonly elmevio.reportschema.document.RSMargin margin;

    private readonly elmevio.reportschema.document.RSBorderLinesArray horizBorders;

    private readonly elmevio.reportschema.document.RSBorderLinesArray vertBorders;

    private readonly elmevio.reportschema.document.RSTableCols cols;

    private readonly elmevio.reportschema.document.RSTableRows rows;

    /// <summary>
    /// A plain bool, so unlike the object parts it has no absent state and needs no null check.
    /// </summary>
    private readonly bool addBorderThickness;

    private RSTable(elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.reportschema.document.RSMargin margin, elmevio.reportschema.document.RSBorderLinesArray horizBorders, elmevio.reportschema.document.RSBorderLinesArray vertBorders, elmevio.reportschema.document.RSTableCols cols, elmevio.reportschema.document.RSTableRows rows, bool addBorderThickness) {
      hash = 0;
      this.hAlign = hAlign;
      this.indent = indent;
      this.margin = margin;
      this.horizBorders = horizBorders;
      this.vertBorders = vertBorders;
      this.cols = cols;
      this.rows = rows;
      this.addBorderThickness = addBorderThickness;
    }

    /// <summary>
    /// Every object part is required: each is checked in turn, and the first null stops
    /// construction through SchemaException.ensure. The flag is a bool and is taken as given.
    /// </summary>
    public static elmevio.reportschema.document.RSTable create(elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.reportschema.document.RSMargin margin, elmevio.reportschema.document.RSBorderLinesArray horizBorders, elmevio.reportschema.document.RSBorderLinesArray vertBorders, elmevio.reportschema.document.RSTableCols cols, elmevio.reportschema.document.RSTableRows rows, bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      schema.runtime.err.SchemaException.ensure(indent != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      schema.runtime.err.SchemaException.ensure(horizBorders != null);
      schema.runtime.err.SchemaException.ensure(vertBorders != null);
      schema.runtime.err.SchemaException.ensure(cols != null);
      schema.runtime.err.SchemaException.ensure(rows != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSHAlign getHAlign() {
      return hAlign;
    }

    public virtual elmevio.reportschema.@base.Length getIndent() {
      return indent;
    }

    public virtual elmevio.reportschema.document.RSMargin getMargin() {
      return margin;
    }

    public virtual elmevio.reportschema.document.RSBorderLinesArray getHorizBorders() {
      return horizBorders;
    }

    public virtual elmevio.reportschema.document.RSBorderLinesArray getVertBorders() {
      return vertBorders;
    }

    public virtual elmevio.reportschema.document.RSTableCols getCols() {
      return cols;
    }

    public virtual elmevio.reportschema.document.RSTableRows getRows() {
      return rows;
    }

    public virtual bool getAddBorderThickness() {
      return addBorderThickness;
    }

    /// <summary>
    /// The setters call the private constructor directly, which checks nothing, so each repeats the
    /// non-null check for the part it replaces and copies the other seven parts unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSTable setHAlign(elmevio.reportschema.document.RSHAlign hAlign) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSTable setIndent(elmevio.reportschema.@base.Length indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSTable setMargin(elmevio.reportschema.document.RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSTable setHorizBorders(elmevio.reportschema.document.RSBorderLinesArray horizBorders) {
      schema.runtime.err.SchemaException.ensure(horizBorders != null);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSTable setVertBorders(elmevio.reportschema.document.RSBorderLinesArray vertBorders) {
      schema.runtime.err.SchemaException.ensure(vertBorders != null);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSTable setCols(elmevio.reportschema.document.RSTableCols cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSTable setRows(elmevio.reportschema.document.RSTableRows rows) {
      schema.runtime.err.SchemaException.ensure(rows != null);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    /// <summary>
    /// Any bool is accepted, and the other parts are carried over unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSTable setAddBorderThickness(bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
    }

    public override bool Equals(object obj) {
      return obj is RSTable && eq((RSTable) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true at once. Otherwise the eight parts are
    /// compared in declaration order, and the first difference ends the check.
    /// </summary>
    public virtual bool eq(RSTable obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqHAlign(this, obj) && eqIndent(this, obj) && eqMargin(this, obj) && eqHorizBorders(this, obj) && eqVertBorders(this, obj) && eqCols(this, obj) && eqRows(this, obj) && eqAddBorderThickness(this, obj);
    }

    /// <summary>
    /// Both null counts as equal and one null as different; otherwise the part's own eq decides.
    /// Tables from create hold no null parts, so for them only the eq branch is taken. The helpers
    /// that follow use the same pattern.
    /// </summary>
    private static bool eqHAlign(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.getHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.getHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqIndent(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      elmevio.reportschema.@base.Length indent1 = o1.getIndent();
      elmevio.reportschema.@base.Length indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    private static bool eqMargin(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      elmevio.reportschema.document.RSMargin margin1 = o1.getMargin();
      elmevio.reportschema.document.RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqHorizBorders(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      elmevio.reportschema.document.RSBorderLinesArray horizBorders1 = o1.getHorizBorders();
      elmevio.reportschema.document.RSBorderLinesArray horizBorders2 = o2.getHorizBorders();
      if (horizBorders1 == null) {
        return horizBorders2 == null;
      }
      return horizBorders2 != null && horizBorders1.eq(horizBorders2);
    }

    /// <summary>
    /// Vertical borders are compared separately from horizontal ones even though both are
    /// RSBorderLinesArray, so two tables whose border sets are swapped are unequal.
    /// </summary>
    private static bool eqVertBorders(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      elmevio.reportschema.document.RSBorderLinesArray vertBorders1 = o1.getVertBorders();
      elmevio.reportschema.document.RSBorderLinesArray vertBorders2 = o2.getVertBorders();
      if (vertBorders1 == null) {
        return vertBorders2 == null;
      }
      return vertBorders2 != null && vertBorders1.eq(vertBorders2);
    }

    private static bool eqCols(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      elmevio.reportschema.document.RSTableCols cols1 = o1.getCols();
      elmevio.reportschema.document.RSTableCols cols2 = o2.getCols();
      if (cols1 == null) {
        return cols2 == null;
      }
      return cols2 != null && cols1.eq(cols2);
    }

    private static bool eqRows(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      elmevio.reportschema.document.RSTableRows rows1 = o1.getRows();
      elmevio.reportschema.document.RSTableRows rows2 = o2.getRows();
      if (rows1 == null) {
        return rows2 == null;
      }
      return rows2 != null && rows1.eq(rows2);
    }

    /// <summary>
    /// A plain value comparison, since the flag cannot be absent.
    /// </summary>
    private static bool eqAddBorderThickness(elmevio.reportschema.document.RSTable o1, elmevio.reportschema.document.RSTable o2) {
      return o1.getAddBorderThickness() == o2.getAddBorderThickness();
    }

    /// <summary>
    /// Produces {hAlign=..., indent=..., margin=..., horizBorders=..., vertBorders=..., cols=...,
    /// rows=..., addBorderThickness=...}. The flag is appended as a bool and the parts through
    /// their object rendering.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("hAlign=");
      buffer.append((object) getHAlign());
      buffer.append(", ");
      buffer.append("indent=");
      buffer.append((object) getIndent());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) getMargin());
      buffer.append(", ");
      buffer.append("horizBorders=");
      buffer.append((object) getHorizBorders());
      buffer.append(", ");
      buffer.append("vertBorders=");
      buffer.append((object) getVertBorders());
      buffer.append(", ");
      buffer.append("cols=");
      buffer.append((object) getCols());
      buffer.append(", ");
      buffer.append("rows=");
      buffer.append((object) getRows());
      buffer.append(", ");
      buffer.append("addBorderThickness=");
      buffer.append(getAddBorderThickness());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call and cached. Starting from TYPE_HASH, each object part's hash plus
    /// its own constant is XORed in, then a constant chosen by the flag. No null tests are needed
    /// because create and the setters refuse null parts.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= hAlign.GetHashCode() + 1716318413;
        h ^= indent.GetHashCode() + 1786264060;
        h ^= margin.GetHashCode() + 1889193726;
        h ^= horizBorders.GetHashCode() + -1911902021;
        h ^= vertBorders.GetHashCode() + 1679522822;
        h ^= cols.GetHashCode() + -606139325;
        h ^= rows.GetHashCode() + -605692119;
        // The two flag constants are bitwise complements, since -1606209769 equals ~1606209768.
        // True and false therefore leave running hashes that differ in every bit.
        h ^= !addBorderThickness ? 1606209768 : -1606209769;
        // A zero result would look uncomputed on every call, so TYPE_HASH is stored in its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks the table as a struct whose fields are read through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSTable.FieldTraverser(this);
    }

    /// <summary>
    /// Each call gives an independent builder whose cursor starts at field 0.
    /// </summary>
    public static RSTable.Constr constructor() {
      return new RSTable.Constr();
    }

    /// <summary>
    /// Collects a table field by field. next is the index of the field to handle next and isDone
    /// records that done ran. Each ...ConstrOrNull holds the sub-builder of the field currently
    /// open, and each ...Val holds a finished part.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSHAlign.Constr hAlignConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr indentConstrOrNull;

      private elmevio.reportschema.document.RSMargin.Constr marginConstrOrNull;

      private elmevio.reportschema.document.RSBorderLinesArray.Constr horizBordersConstrOrNull;

      private elmevio.reportschema.document.RSBorderLinesArray.Constr vertBordersConstrOrNull;

      private elmevio.reportschema.document.RSTableCols.Constr colsConstrOrNull;

      private elmevio.reportschema.document.RSTableRows.Constr rowsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr addBorderThicknessConstrOrNull;

      private elmevio.reportschema.document.RSHAlign hAlignVal;

      private elmevio.reportschema.@base.Length indentVal;

      private elmevio.reportschema.document.RSMargin marginVal;

      private elmevio.reportschema.document.RSBorderLinesArray horizBordersVal;

      private elmevio.reportschema.document.RSBorderLinesArray vertBordersVal;

      private elmevio.reportschema.document.RSTableCols colsVal;

      private elmevio.reportschema.document.RSTableRows rowsVal;

      /// <summary>
      /// Stays false until the flag's simple sub-builder is disposed into it, which happens when
      /// done finishes field 7.
      /// </summary>
      private bool addBorderThicknessVal;

      public Constr() {
        next = 0;
        isDone = false;
        hAlignConstrOrNull = null;
        indentConstrOrNull = null;
        marginConstrOrNull = null;
        horizBordersConstrOrNull = null;
        vertBordersConstrOrNull = null;
        colsConstrOrNull = null;
        rowsConstrOrNull = null;
        addBorderThicknessConstrOrNull = null;
      }

      /// <summary>
      /// Returns a new wrapper around this same Constr each time, so all wrappers advance one
      /// shared cursor.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTable.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. The collected parts go through create, which checks each of them
      /// for null again.
      /// </summary>
      public virtual RSTable dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSTable.create(hAlignVal, indentVal, marginVal, horizBordersVal, vertBordersVal, colsVal, rowsVal, addBorderThicknessVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSTable.Constr owner;

        /// <summary>
        /// Finishes the field opened one step earlier, at index next - 1: its sub-builder goes
        /// through errN, is disposed into the matching ...Val and is then cleared. Each case
        /// handles the sub-builder the same way because every table field is expected to have been
        /// opened rather than skipped.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // Nothing has been opened yet when next is zero.
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.hAlignConstrOrNull);
              owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
              owner.hAlignConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.indentConstrOrNull);
              owner.indentVal = owner.indentConstrOrNull.dispose();
              owner.indentConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.marginConstrOrNull);
              owner.marginVal = owner.marginConstrOrNull.dispose();
              owner.marginConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.horizBordersConstrOrNull);
              owner.horizBordersVal = owner.horizBordersConstrOrNull.dispose();
              owner.horizBordersConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.vertBordersConstrOrNull);
              owner.vertBordersVal = owner.vertBordersConstrOrNull.dispose();
              owner.vertBordersConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.colsConstrOrNull);
              owner.colsVal = owner.colsConstrOrNull.dispose();
              owner.colsConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.rowsConstrOrNull);
              owner.rowsVal = owner.rowsConstrOrNull.dispose();
              owner.rowsConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.addBorderThicknessConstrOrNull);
              // The simple sub-builder yields a value that is read as a bool.
              owner.addBorderThicknessVal = owner.addBorderThicknessConstrOrNull.dispose().asBool();
              owner.addBorderThicknessConstrOrNull = null;
              break;
            // Reached when next has gone past 8, that is, after a call beyond the last field.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, opens a sub-builder for field next and advances the cursor.
        /// Example: the fourth call disposes the margin sub-builder opened at index 2 into
        /// marginVal, then opens horizontal borders at index 3 and leaves next at 4.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.hAlignConstrOrNull = elmevio.reportschema.document.RSHAlign.constructor();
              result = owner.hAlignConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.indentConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.indentConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.marginConstrOrNull = elmevio.reportschema.document.RSMargin.constructor();
              result = owner.marginConstrOrNull.asUntyped();
              break;
            case 3 :
              // Indices 3 and 4 both take RSBorderLinesArray, so only the position in the sequence
              // decides whether the lines become horizontal or vertical borders.
              owner.horizBordersConstrOrNull = elmevio.reportschema.document.RSBorderLinesArray.constructor();
              result = owner.horizBordersConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.vertBordersConstrOrNull = elmevio.reportschema.document.RSBorderLinesArray.constructor();
              result = owner.vertBordersConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.colsConstrOrNull = elmevio.reportschema.document.RSTableCols.constructor();
              result = owner.colsConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.rowsConstrOrNull = elmevio.reportschema.document.RSTableRows.constructor();
              result = owner.rowsConstrOrNull.asUntyped();
              break;
            case 7 :
              // The flag uses a plain simple-value constructor, which is returned as is because it
              // is already an UntypedConstr.
              owner.addBorderThicknessConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.addBorderThicknessConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No table field is optional, so this always throws. The previous field is still finished
        /// and the cursor still advanced before the exception, leaving the builder one field
        /// further on.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No table field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires the cursor at 8, just past the last field, and may run only once. It finishes
        /// the flag field at index 7 before marking the builder done so that dispose can proceed.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 8);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSTable.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes a table by the same 0 to 7 indices the builder uses; the object parts are returned
    /// directly as their own traversers.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSTable obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getHAlign();
            break;
          case 1 :
            result = obj.getIndent();
            break;
          case 2 :
            result = obj.getMargin();
            break;
          case 3 :
            result = obj.getHorizBorders();
            break;
          case 4 :
            result = obj.getVertBorders();
            break;
          case 5 :
            result = obj.getCols();
            break;
          case 6 :
            result = obj.getRows();
            break;
          case 7 :
            // The bool has no traverser of its own, so a small wrapper is created on each request,
            // and this index never yields null.
            result = new RSTable.FieldTraverser.AddBorderThicknessTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is reported as default, in line with skipNextDefField rejecting defaults.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSTable obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the flag from the owning traverser's table when asked and returns it as a boolean
      /// simple value.
      /// </summary>
      public class AddBorderThicknessTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSTable.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAddBorderThickness());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AddBorderThicknessTraverser(RSTable.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
