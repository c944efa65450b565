/*
 * Holds the formatting and content of one paragraph as an immutable value of nine non-null object
 * fields and one bool flag, built either by create or incrementally through Constr. Each setX
 * returns a new instance with one field replaced. Equality, hashing and ToString all walk the
 * fields in one fixed order: font, hTabPos, margin, border, align, direction, lineSpacing, indent,
 * elems, addBorderThickness. Constr and its FieldConstr fill the fields strictly in that order by
 * index 0 to 9, and FieldTraverser exposes them under the same indices, so these orderings must
 * change together.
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
  public class RSPar : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema object taken from the clipboard metaschema in the static constructor;
    /// RSParBorder assigns the same object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSPar";

    static RSPar() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, mixed in first so the hash depends on the type as well as on the field
    /// values.
    /// </summary>
    private const int TYPE_HASH = 78281376;

    /// <summary>
    /// Lazily computed hash. Zero means not yet computed, which is why GetHashCode never stores
    /// zero.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSFont font;

    private readonly elmevio.reportschema.document.RSHTabPosArray hTabPos;

    private readonly elmevio.reportschema.document.RSMargin margin;

    private readonly elmevio.reportschema.document.RSParBorder border;

    private readonly elmevio.reportschema.document.RSTextAlign align;

    private readonly elmevio.reportschema.document.RSDirection direction;

    private readonly elmevio.reportschema.document.RSLineSpacing lineSpacing;

    private readonly elmevio.reportschema.document.RSTextIndent indent;

    private readonly elmevio.reportschema.document.RSParElems elems;

    private readonly bool addBorderThickness;

    /// <summary>
    /// Private. Every instance comes from create, a setter or Constr.dispose (which calls create),
    /// and each of these rejects null for the nine object fields before calling here. A setter
    /// checks only the field it replaces and copies the rest from an instance that already passed
    /// these checks, so the object fields are never null afterwards.
    /// </summary>
    private RSPar(elmevio.reportschema.document.RSFont font, elmevio.reportschema.document.RSHTabPosArray hTabPos, elmevio.reportschema.document.RSMargin margin, elmevio.reportschema.document.RSParBorder border, elmevio.reportschema.document.RSTextAlign align, elmevio.reportschema.document.RSDirection direction, elmevio.reportschema.document.RSLineSpacing lineSpacing, elmevio.reportschema.document.RSTextIndent indent, elmevio.reportschema.document.RSParElems elems, bool addBorderThickness) {
      hash = 0;
      this.font = font;
      this.hTabPos = hTabPos;
      this.margin = margin;
      this.border = border;
      this.align = align;
      this.direction = direction;
      this.lineSpacing = lineSpacing;
      this.indent = indent;
      this.elems = elems;
      this.addBorderThickness = addBorderThickness;
    }

    /// <summary>
    /// Public entry for a complete instance. Each ensure guards one object argument against null,
    /// so a null never reaches the fields.
    /// </summary>
    public static elmevio.reportschema.document.RSPar create(elmevio.reportschema.document.RSFont font, elmevio.reportschema.document.RSHTabPosArray hTabPos, elmevio.reportschema.document.RSMargin margin, elmevio.reportschema.document.RSParBorder border, elmevio.reportschema.document.RSTextAlign align, elmevio.reportschema.document.RSDirection direction, elmevio.reportschema.document.RSLineSpacing lineSpacing, elmevio.reportschema.document.RSTextIndent indent, elmevio.reportschema.document.RSParElems elems, bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(font != null);
      schema.runtime.err.SchemaException.ensure(hTabPos != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      schema.runtime.err.SchemaException.ensure(border != null);
      schema.runtime.err.SchemaException.ensure(align != null);
      schema.runtime.err.SchemaException.ensure(direction != null);
      schema.runtime.err.SchemaException.ensure(lineSpacing != null);
      schema.runtime.err.SchemaException.ensure(indent != null);
      schema.runtime.err.SchemaException.ensure(elems != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSFont getFont() {
      return font;
    }

    public virtual elmevio.reportschema.document.RSHTabPosArray getHTabPos() {
      return hTabPos;
    }

    public virtual elmevio.reportschema.document.RSMargin getMargin() {
      return margin;
    }

    public virtual elmevio.reportschema.document.RSParBorder getBorder() {
      return border;
    }

    public virtual elmevio.reportschema.document.RSTextAlign getAlign() {
      return align;
    }

    public virtual elmevio.reportschema.document.RSDirection getDirection() {
      return direction;
    }

    public virtual elmevio.reportschema.document.RSLineSpacing getLineSpacing() {
      return lineSpacing;
    }

    public virtual elmevio.reportschema.document.RSTextIndent getIndent() {
      return indent;
    }

    public virtual elmevio.reportschema.document.RSParElems getElems() {
      return elems;
    }

    public virtual bool getAddBorderThickness() {
      return addBorderThickness;
    }

    /// <summary>
    /// Returns a copy with only the font replaced, leaving this instance untouched; the copy starts
    /// with an uncomputed hash. Every setter below follows the same copy-with-one-change pattern.
    /// </summary>
    public virtual elmevio.reportschema.document.RSPar setFont(elmevio.reportschema.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setHTabPos(elmevio.reportschema.document.RSHTabPosArray hTabPos) {
      schema.runtime.err.SchemaException.ensure(hTabPos != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setMargin(elmevio.reportschema.document.RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setBorder(elmevio.reportschema.document.RSParBorder border) {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setAlign(elmevio.reportschema.document.RSTextAlign align) {
      schema.runtime.err.SchemaException.ensure(align != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setDirection(elmevio.reportschema.document.RSDirection direction) {
      schema.runtime.err.SchemaException.ensure(direction != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setLineSpacing(elmevio.reportschema.document.RSLineSpacing lineSpacing) {
      schema.runtime.err.SchemaException.ensure(lineSpacing != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setIndent(elmevio.reportschema.document.RSTextIndent indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setElems(elmevio.reportschema.document.RSParElems elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSPar setAddBorderThickness(bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    /// <summary>
    /// Accepts only RSPar instances, so null or any other type yields false before eq runs.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSPar && eq((RSPar) obj);
    }

    public virtual bool eq(RSPar obj) {
      if (obj == null) {
        return false;
      }
      // Reference shortcut: the same instance skips the per-field comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits at the first differing field, in declaration order. The result is true only
      // if all ten fields match.
      return eqFont(this, obj) && eqHTabPos(this, obj) && eqMargin(this, obj) && eqBorder(this, obj) && eqAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndent(this, obj) && eqElems(this, obj) && eqAddBorderThickness(this, obj);
    }

    /// <summary>
    /// Null-aware comparison of one field. Two nulls count as equal and a single null as unequal;
    /// otherwise the field's own eq decides. The helpers from eqHTabPos through eqElems repeat this
    /// pattern.
    /// </summary>
    private static bool eqFont(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSFont font1 = o1.getFont();
      elmevio.reportschema.document.RSFont font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    private static bool eqHTabPos(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSHTabPosArray hTabPos1 = o1.getHTabPos();
      elmevio.reportschema.document.RSHTabPosArray hTabPos2 = o2.getHTabPos();
      if (hTabPos1 == null) {
        return hTabPos2 == null;
      }
      return hTabPos2 != null && hTabPos1.eq(hTabPos2);
    }

    private static bool eqMargin(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSMargin margin1 = o1.getMargin();
      elmevio.reportschema.document.RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqBorder(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSParBorder border1 = o1.getBorder();
      elmevio.reportschema.document.RSParBorder border2 = o2.getBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    private static bool eqAlign(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSTextAlign align1 = o1.getAlign();
      elmevio.reportschema.document.RSTextAlign align2 = o2.getAlign();
      if (align1 == null) {
        return align2 == null;
      }
      return align2 != null && align1.eq(align2);
    }

    private static bool eqDirection(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSDirection direction1 = o1.getDirection();
      elmevio.reportschema.document.RSDirection direction2 = o2.getDirection();
      if (direction1 == null) {
        return direction2 == null;
      }
      return direction2 != null && direction1.eq(direction2);
    }

    private static bool eqLineSpacing(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSLineSpacing lineSpacing1 = o1.getLineSpacing();
      elmevio.reportschema.document.RSLineSpacing lineSpacing2 = o2.getLineSpacing();
      if (lineSpacing1 == null) {
        return lineSpacing2 == null;
      }
      return lineSpacing2 != null && lineSpacing1.eq(lineSpacing2);
    }

    private static bool eqIndent(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSTextIndent indent1 = o1.getIndent();
      elmevio.reportschema.document.RSTextIndent indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    private static bool eqElems(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      elmevio.reportschema.document.RSParElems elems1 = o1.getElems();
      elmevio.reportschema.document.RSParElems elems2 = o2.getElems();
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    /// <summary>
    /// Direct value comparison, since the flag is a bool and cannot be null.
    /// </summary>
    private static bool eqAddBorderThickness(elmevio.reportschema.document.RSPar o1, elmevio.reportschema.document.RSPar o2) {
      return o1.getAddBorderThickness() == o2.getAddBorderThickness();
    }

    /// <summary>
    /// Produces a brace-wrapped list in field order, for example {font=F, hTabPos=H, margin=M, ...,
    /// addBorderThickness=true}, where each object field is rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("font=");
      buffer.append((object) getFont());
      buffer.append(", ");
      buffer.append("hTabPos=");
      buffer.append((object) getHTabPos());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) getMargin());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) getBorder());
      buffer.append(", ");
      buffer.append("align=");
      buffer.append((object) getAlign());
      buffer.append(", ");
      buffer.append("direction=");
      buffer.append((object) getDirection());
      buffer.append(", ");
      buffer.append("lineSpacing=");
      buffer.append((object) getLineSpacing());
      buffer.append(", ");
      buffer.append("indent=");
      buffer.append((object) getIndent());
      buffer.append(", ");
      buffer.append("elems=");
      buffer.append((object) getElems());
      buffer.append(", ");
      buffer.append("addBorderThickness=");
      buffer.append(getAddBorderThickness());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field hash is offset by its own constant before the XOR, so equal hashes in two
    /// different fields do not cancel out. The fields are dereferenced without null checks, relying
    /// on create and the setters having rejected null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= font.GetHashCode() + -606049889;
        h ^= hTabPos.GetHashCode() + -2095139401;
        h ^= margin.GetHashCode() + 1889193726;
        h ^= border.GetHashCode() + 1587199356;
        h ^= align.GetHashCode() + -1612389451;
        h ^= direction.GetHashCode() + -198869969;
        h ^= lineSpacing.GetHashCode() + -2128758177;
        h ^= indent.GetHashCode() + 1786264060;
        h ^= elems.GetHashCode() + -1608699020;
        // The two constants are bitwise complements (~1606209768 == -1606209769), so flipping the
        // flag flips every bit of its contribution.
        h ^= !addBorderThickness ? 1606209768 : -1606209769;
        // A computed zero would look uncomputed and be recalculated on every call, so TYPE_HASH is
        // stored in its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells traversal code to treat this object as a struct and reach its fields through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Creates a new traverser per call; it only reads from this immutable instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSPar.FieldTraverser(this);
    }

    /// <summary>
    /// Starts an incremental build; Constr describes the required call order.
    /// </summary>
    public static RSPar.Constr constructor() {
      return new RSPar.Constr();
    }

    /// <summary>
    /// Accumulates field values one at a time for the schema runtime. All state lives here rather
    /// than in FieldConstr, so every FieldConstr returned by asUntyped shares the same progress.
    /// Required order: call nextFieldConstr ten times, filling each returned constructor before the
    /// next call, then call done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to open, from 0 to 10. next - 1 is the field whose sub-constructor
      /// is still open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by done once all fields are finalized. dispose refuses to build before that, and done
      /// refuses to run a second time.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Sub-constructor for the field being filled. It is non-null only between the
      /// nextFieldConstr call that opens it and the call that finalizes it; the other ConstrOrNull
      /// fields follow the same rule.
      /// </summary>
      private elmevio.reportschema.document.RSFont.Constr fontConstrOrNull;

      private elmevio.reportschema.document.RSHTabPosArray.Constr hTabPosConstrOrNull;

      private elmevio.reportschema.document.RSMargin.Constr marginConstrOrNull;

      private elmevio.reportschema.document.RSParBorder.Constr borderConstrOrNull;

      private elmevio.reportschema.document.RSTextAlign.Constr alignConstrOrNull;

      private elmevio.reportschema.document.RSDirection.Constr directionConstrOrNull;

      private elmevio.reportschema.document.RSLineSpacing.Constr lineSpacingConstrOrNull;

      private elmevio.reportschema.document.RSTextIndent.Constr indentConstrOrNull;

      private elmevio.reportschema.document.RSParElems.Constr elemsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr addBorderThicknessConstrOrNull;

      /// <summary>
      /// Finished field values, written by disposePrevious and read by dispose.
      /// </summary>
      private elmevio.reportschema.document.RSFont fontVal;

      private elmevio.reportschema.document.RSHTabPosArray hTabPosVal;

      private elmevio.reportschema.document.RSMargin marginVal;

      private elmevio.reportschema.document.RSParBorder borderVal;

      private elmevio.reportschema.document.RSTextAlign alignVal;

      private elmevio.reportschema.document.RSDirection directionVal;

      private elmevio.reportschema.document.RSLineSpacing lineSpacingVal;

      private elmevio.reportschema.document.RSTextIndent indentVal;

      private elmevio.reportschema.document.RSParElems elemsVal;

      private bool addBorderThicknessVal;

      public Constr() {
        next = 0;
        isDone = false;
        fontConstrOrNull = null;
        hTabPosConstrOrNull = null;
        marginConstrOrNull = null;
        borderConstrOrNull = null;
        alignConstrOrNull = null;
        directionConstrOrNull = null;
        lineSpacingConstrOrNull = null;
        indentConstrOrNull = null;
        elemsConstrOrNull = null;
        addBorderThicknessConstrOrNull = null;
      }

      /// <summary>
      /// Wraps this builder in the StructConstr interface that the schema runtime drives.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSPar.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Builds the paragraph from the finished values. create repeats the null checks, so a
      /// sub-constructor that yielded null still fails here.
      /// </summary>
      public virtual RSPar dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSPar.create(fontVal, hTabPosVal, marginVal, borderVal, alignVal, directionVal, lineSpacingVal, indentVal, elemsVal, addBorderThicknessVal);
      }

      /// <summary>
      /// Adapter that turns the runtime's field-by-field calls into updates of the owning Constr.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSPar.Constr owner;

        /// <summary>
        /// Finalizes the field opened by the previous nextFieldConstr call. It moves that field's
        /// value from the sub-constructor into the matching Val field and clears the
        /// sub-constructor. Example: after fields 0 and 1 were opened, next is 2, so the switch
        /// value is 1 and hTabPos is finalized.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // No field has been opened yet, so there is nothing to finalize.
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fontConstrOrNull);
              owner.fontVal = owner.fontConstrOrNull.dispose();
              owner.fontConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.hTabPosConstrOrNull);
              owner.hTabPosVal = owner.hTabPosConstrOrNull.dispose();
              owner.hTabPosConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.marginConstrOrNull);
              owner.marginVal = owner.marginConstrOrNull.dispose();
              owner.marginConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.borderConstrOrNull);
              owner.borderVal = owner.borderConstrOrNull.dispose();
              owner.borderConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.alignConstrOrNull);
              owner.alignVal = owner.alignConstrOrNull.dispose();
              owner.alignConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.directionConstrOrNull);
              owner.directionVal = owner.directionConstrOrNull.dispose();
              owner.directionConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.lineSpacingConstrOrNull);
              owner.lineSpacingVal = owner.lineSpacingConstrOrNull.dispose();
              owner.lineSpacingConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.indentConstrOrNull);
              owner.indentVal = owner.indentConstrOrNull.dispose();
              owner.indentConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.elemsConstrOrNull);
              owner.elemsVal = owner.elemsConstrOrNull.dispose();
              owner.elemsConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.addBorderThicknessConstrOrNull);
              // The bool field uses a generic SimpleConstr, whose result is converted with asBool.
              owner.addBorderThicknessVal = owner.addBorderThicknessConstrOrNull.dispose().asBool();
              owner.addBorderThicknessConstrOrNull = null;
              break;
            // Reached only when next has gone past 10.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalizes the previous field, then opens a sub-constructor for field next and advances
        /// the counter. The counter moves before the switch, so an eleventh call leaves next at 11
        /// and then fails in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fontConstrOrNull = elmevio.reportschema.document.RSFont.constructor();
              result = owner.fontConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.hTabPosConstrOrNull = elmevio.reportschema.document.RSHTabPosArray.constructor();
              result = owner.hTabPosConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.marginConstrOrNull = elmevio.reportschema.document.RSMargin.constructor();
              result = owner.marginConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.borderConstrOrNull = elmevio.reportschema.document.RSParBorder.constructor();
              result = owner.borderConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.alignConstrOrNull = elmevio.reportschema.document.RSTextAlign.constructor();
              result = owner.alignConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.directionConstrOrNull = elmevio.reportschema.document.RSDirection.constructor();
              result = owner.directionConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.lineSpacingConstrOrNull = elmevio.reportschema.document.RSLineSpacing.constructor();
              result = owner.lineSpacingConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.indentConstrOrNull = elmevio.reportschema.document.RSTextIndent.constructor();
              result = owner.indentConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.elemsConstrOrNull = elmevio.reportschema.document.RSParElems.constructor();
              result = owner.elemsConstrOrNull.asUntyped();
              break;
            case 9 :
              // The flag has no typed constructor, so the SimpleConstr itself is handed out
              // instead of an asUntyped wrapper.
              owner.addBorderThicknessConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.addBorderThicknessConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this type may be skipped, so every call ends in a schema error.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field carries a default, so skipping to one is always an error.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Completes the build. It requires the builder not to be done yet and all ten fields to
        /// have been opened (next == 10), then finalizes field 9 before marking the builder done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 10);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSPar.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side counterpart of FieldConstr, exposing each field under the same index 0 to 9 used
    /// when building.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSPar obj;

      /// <summary>
      /// Object fields are returned directly because each field type is itself a SchemaTraverser.
      /// An index outside 0 to 9 raises a schema error.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getFont();
            break;
          case 1 :
            result = obj.getHTabPos();
            break;
          case 2 :
            result = obj.getMargin();
            break;
          case 3 :
            result = obj.getBorder();
            break;
          case 4 :
            result = obj.getAlign();
            break;
          case 5 :
            result = obj.getDirection();
            break;
          case 6 :
            result = obj.getLineSpacing();
            break;
          case 7 :
            result = obj.getIndent();
            break;
          case 8 :
            result = obj.getElems();
            break;
          case 9 :
            // A bool is not a traverser, so it is wrapped in a fresh adapter that reads the flag
            // through this traverser.
            result = new RSPar.FieldTraverser.AddBorderThicknessTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, which matches skipNextDefField rejecting every call.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSPar obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the addBorderThickness flag as a simple value, reading it through the owning
      /// traverser's object on each call.
      /// </summary>
      public class AddBorderThicknessTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSPar.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAddBorderThickness());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AddBorderThicknessTraverser(RSPar.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
