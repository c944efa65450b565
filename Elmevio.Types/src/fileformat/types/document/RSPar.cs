/*
 * Describes a paragraph as an immutable value of eleven fields: ten required schema objects (font
 * through elems, with padding and margin both RSMargin) and the bool addBorderThickness. Changes
 * are made through setters that return copies. The field order 0 to 10 is shared by the
 * constructor parameters, the equality chain, ToString, GetHashCode, nextFieldConstr,
 * disposePrevious and tryGetField. Adding or reordering a field therefore means updating each of
 * these and the count of 11 checked in done. Reading goes through FieldTraverser; building goes
 * through Constr, one nested constructor per field, then done and dispose.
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
  public class RSPar : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSPar";

    static RSPar() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 78281376;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSFont font;

    private readonly elmevio.fileformat.types.document.RSHTabPosArray hTabPos;

    /// <summary>
    /// Padding and margin share the RSMargin type; only their positions, 2 and 3, tell them apart
    /// in the builder and the traverser.
    /// </summary>
    private readonly elmevio.fileformat.types.document.RSMargin padding;

    private readonly elmevio.fileformat.types.document.RSMargin margin;

    private readonly elmevio.fileformat.types.document.RSParBorder border;

    private readonly elmevio.fileformat.types.document.RSTextAlign align;

    private readonly elmevio.fileformat.types.document.RSDirection direction;

    private readonly elmevio.fileformat.types.document.RSLineSpacing lineSpacing;

    private readonly elmevio.fileformat.types.document.RSTextIndent indent;

    private readonly elmevio.fileformat.types.document.RSParElems elems;

    /// <summary>
    /// The only field that is not a schema object: the builder reads it from a SimpleConstr and the
    /// traverser wraps it in a SimpleVal.
    /// </summary>
    private readonly bool addBorderThickness;

    /// <summary>
    /// Stores its arguments unchecked; it is reached only through create and the setters, which
    /// apply the null checks.
    /// </summary>
    private RSPar(elmevio.fileformat.types.document.RSFont font, elmevio.fileformat.types.document.RSHTabPosArray hTabPos, elmevio.fileformat.types.document.RSMargin padding, elmevio.fileformat.types.document.RSMargin margin, elmevio.fileformat.types.document.RSParBorder border, elmevio.fileformat.types.document.RSTextAlign align, elmevio.fileformat.types.document.RSDirection direction, elmevio.fileformat.types.document.RSLineSpacing lineSpacing, elmevio.fileformat.types.document.RSTextIndent indent, elmevio.fileformat.types.document.RSParElems elems, bool addBorderThickness) {
      hash = 0;
      this.font = font;
      this.hTabPos = hTabPos;
      this.padding = padding;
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
    /// Every object argument must be non-null, and the bool needs no check. Constr.dispose passes
    /// its built values through here, so paragraphs built field by field meet the same checks.
    /// </summary>
    public static elmevio.fileformat.types.document.RSPar create(elmevio.fileformat.types.document.RSFont font, elmevio.fileformat.types.document.RSHTabPosArray hTabPos, elmevio.fileformat.types.document.RSMargin padding, elmevio.fileformat.types.document.RSMargin margin, elmevio.fileformat.types.document.RSParBorder border, elmevio.fileformat.types.document.RSTextAlign align, elmevio.fileformat.types.document.RSDirection direction, elmevio.fileformat.types.document.RSLineSpacing lineSpacing, elmevio.fileformat.types.document.RSTextIndent indent, elmevio.fileformat.types.document.RSParElems elems, bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(font != null);
      schema.runtime.err.SchemaException.ensure(hTabPos != null);
      schema.runtime.err.SchemaException.ensure(padding != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      schema.runtime.err.SchemaException.ensure(border != null);
      schema.runtime.err.SchemaException.ensure(align != null);
      schema.runtime.err.SchemaException.ensure(direction != null);
      schema.runtime.err.SchemaException.ensure(lineSpacing != null);
      schema.runtime.err.SchemaException.ensure(indent != null);
      schema.runtime.err.SchemaException.ensure(elems != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    /// <summary>
    /// Because create and the setters reject null, each object getter returns a non-null value.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSFont getFont() {
      return font;
    }

    public virtual elmevio.fileformat.types.document.RSHTabPosArray getHTabPos() {
      return hTabPos;
    }

    public virtual elmevio.fileformat.types.document.RSMargin getPadding() {
      return padding;
    }

    public virtual elmevio.fileformat.types.document.RSMargin getMargin() {
      return margin;
    }

    public virtual elmevio.fileformat.types.document.RSParBorder getBorder() {
      return border;
    }

    public virtual elmevio.fileformat.types.document.RSTextAlign getAlign() {
      return align;
    }

    public virtual elmevio.fileformat.types.document.RSDirection getDirection() {
      return direction;
    }

    public virtual elmevio.fileformat.types.document.RSLineSpacing getLineSpacing() {
      return lineSpacing;
    }

    public virtual elmevio.fileformat.types.document.RSTextIndent getIndent() {
      return indent;
    }

    public virtual elmevio.fileformat.types.document.RSParElems getElems() {
      return elems;
    }

    public virtual bool getAddBorderThickness() {
      return addBorderThickness;
    }

    /// <summary>
    /// Each setter copies all other fields into a new RSPar and repeats the null check of create
    /// for the field it replaces; this instance and its cached hash stay as they were.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSPar setFont(elmevio.fileformat.types.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setHTabPos(elmevio.fileformat.types.document.RSHTabPosArray hTabPos) {
      schema.runtime.err.SchemaException.ensure(hTabPos != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setPadding(elmevio.fileformat.types.document.RSMargin padding) {
      schema.runtime.err.SchemaException.ensure(padding != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setMargin(elmevio.fileformat.types.document.RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setBorder(elmevio.fileformat.types.document.RSParBorder border) {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setAlign(elmevio.fileformat.types.document.RSTextAlign align) {
      schema.runtime.err.SchemaException.ensure(align != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setDirection(elmevio.fileformat.types.document.RSDirection direction) {
      schema.runtime.err.SchemaException.ensure(direction != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setLineSpacing(elmevio.fileformat.types.document.RSLineSpacing lineSpacing) {
      schema.runtime.err.SchemaException.ensure(lineSpacing != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setIndent(elmevio.fileformat.types.document.RSTextIndent indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setElems(elmevio.fileformat.types.document.RSParElems elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public virtual elmevio.fileformat.types.document.RSPar setAddBorderThickness(bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSPar(font, hTabPos, padding, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
    }

    public override bool Equals(object obj) {
      return obj is RSPar && eq((RSPar) obj);
    }

    /// <summary>
    /// Short-circuits in field order, so a font mismatch ends the comparison before any later field
    /// is compared.
    /// </summary>
    public virtual bool eq(RSPar obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFont(this, obj) && eqHTabPos(this, obj) && eqPadding(this, obj) && eqMargin(this, obj) && eqBorder(this, obj) && eqAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndent(this, obj) && eqElems(this, obj) && eqAddBorderThickness(this, obj);
    }

    /// <summary>
    /// Every helper below follows the same pattern: both null counts as equal, exactly one null as
    /// unequal, and otherwise the field type's eq decides. Instances from create never hold null,
    /// so each helper comes down to that eq call.
    /// </summary>
    private static bool eqFont(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSFont font1 = o1.getFont();
      elmevio.fileformat.types.document.RSFont font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    private static bool eqHTabPos(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSHTabPosArray hTabPos1 = o1.getHTabPos();
      elmevio.fileformat.types.document.RSHTabPosArray hTabPos2 = o2.getHTabPos();
      if (hTabPos1 == null) {
        return hTabPos2 == null;
      }
      return hTabPos2 != null && hTabPos1.eq(hTabPos2);
    }

    private static bool eqPadding(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSMargin padding1 = o1.getPadding();
      elmevio.fileformat.types.document.RSMargin padding2 = o2.getPadding();
      if (padding1 == null) {
        return padding2 == null;
      }
      return padding2 != null && padding1.eq(padding2);
    }

    private static bool eqMargin(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSMargin margin1 = o1.getMargin();
      elmevio.fileformat.types.document.RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqBorder(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSParBorder border1 = o1.getBorder();
      elmevio.fileformat.types.document.RSParBorder border2 = o2.getBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    private static bool eqAlign(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSTextAlign align1 = o1.getAlign();
      elmevio.fileformat.types.document.RSTextAlign align2 = o2.getAlign();
      if (align1 == null) {
        return align2 == null;
      }
      return align2 != null && align1.eq(align2);
    }

    private static bool eqDirection(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSDirection direction1 = o1.getDirection();
      elmevio.fileformat.types.document.RSDirection direction2 = o2.getDirection();
      if (direction1 == null) {
        return direction2 == null;
      }
      return direction2 != null && direction1.eq(direction2);
    }

    private static bool eqLineSpacing(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSLineSpacing lineSpacing1 = o1.getLineSpacing();
      elmevio.fileformat.types.document.RSLineSpacing lineSpacing2 = o2.getLineSpacing();
      if (lineSpacing1 == null) {
        return lineSpacing2 == null;
      }
      return lineSpacing2 != null && lineSpacing1.eq(lineSpacing2);
    }

    private static bool eqIndent(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSTextIndent indent1 = o1.getIndent();
      elmevio.fileformat.types.document.RSTextIndent indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    private static bool eqElems(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      elmevio.fileformat.types.document.RSParElems elems1 = o1.getElems();
      elmevio.fileformat.types.document.RSParElems elems2 = o2.getElems();
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    /// <summary>
    /// The bool field is compared by plain value.
    /// </summary>
    private static bool eqAddBorderThickness(elmevio.fileformat.types.document.RSPar o1, elmevio.fileformat.types.document.RSPar o2) {
      return o1.getAddBorderThickness() == o2.getAddBorderThickness();
    }

    /// <summary>
    /// Writes the fields as name=value pairs in the shared field order, with nested values rendered
    /// by their own ToString.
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
      buffer.append("padding=");
      buffer.append((object) getPadding());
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

    public override int GetHashCode() {
      if (hash == 0) {
        // Each object field adds a fixed offset to its own hash and XORs the sum into h, and each
        // field uses a different offset. This relies on all fields being non-null, which create
        // ensures.
        int h = TYPE_HASH;
        h ^= font.GetHashCode() + -606049889;
        h ^= hTabPos.GetHashCode() + -2095139401;
        h ^= padding.GetHashCode() + 1084955841;
        h ^= margin.GetHashCode() + 1889193726;
        h ^= border.GetHashCode() + 1587199356;
        h ^= align.GetHashCode() + -1612389451;
        h ^= direction.GetHashCode() + -198869969;
        h ^= lineSpacing.GetHashCode() + -2128758177;
        h ^= indent.GetHashCode() + 1786264060;
        h ^= elems.GetHashCode() + -1608699020;
        // The two constants are bitwise complements, 1606209768 and -1606209769, so flipping the
        // flag inverts every bit of h.
        h ^= !addBorderThickness ? 1606209768 : -1606209769;
        // A result of exactly 0 is replaced by TYPE_HASH, so the hash == 0 test above still means
        // not yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Reports the paragraph as a struct; the runtime then reads its fields by index through this
    /// traverser.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSPar.FieldTraverser(this);
    }

    public static RSPar.Constr constructor() {
      return new RSPar.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 to 10; done requires it to be 11, meaning
      /// every field was issued.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// One pending constructor per field, non-null only from the moment nextFieldConstr issues it
      /// until disposePrevious closes it.
      /// </summary>
      private elmevio.fileformat.types.document.RSFont.Constr fontConstrOrNull;

      private elmevio.fileformat.types.document.RSHTabPosArray.Constr hTabPosConstrOrNull;

      private elmevio.fileformat.types.document.RSMargin.Constr paddingConstrOrNull;

      private elmevio.fileformat.types.document.RSMargin.Constr marginConstrOrNull;

      private elmevio.fileformat.types.document.RSParBorder.Constr borderConstrOrNull;

      private elmevio.fileformat.types.document.RSTextAlign.Constr alignConstrOrNull;

      private elmevio.fileformat.types.document.RSDirection.Constr directionConstrOrNull;

      private elmevio.fileformat.types.document.RSLineSpacing.Constr lineSpacingConstrOrNull;

      private elmevio.fileformat.types.document.RSTextIndent.Constr indentConstrOrNull;

      private elmevio.fileformat.types.document.RSParElems.Constr elemsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr addBorderThicknessConstrOrNull;

      /// <summary>
      /// Finished field values, filled in by disposePrevious and passed to create by dispose.
      /// </summary>
      private elmevio.fileformat.types.document.RSFont fontVal;

      private elmevio.fileformat.types.document.RSHTabPosArray hTabPosVal;

      private elmevio.fileformat.types.document.RSMargin paddingVal;

      private elmevio.fileformat.types.document.RSMargin marginVal;

      private elmevio.fileformat.types.document.RSParBorder borderVal;

      private elmevio.fileformat.types.document.RSTextAlign alignVal;

      private elmevio.fileformat.types.document.RSDirection directionVal;

      private elmevio.fileformat.types.document.RSLineSpacing lineSpacingVal;

      private elmevio.fileformat.types.document.RSTextIndent indentVal;

      private elmevio.fileformat.types.document.RSParElems elemsVal;

      private bool addBorderThicknessVal;

      /// <summary>
      /// A new Constr starts at field 0 with no pending nested constructor.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        fontConstrOrNull = null;
        hTabPosConstrOrNull = null;
        paddingConstrOrNull = null;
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
      /// Each call wraps the same Constr state in a new FieldConstr, so all wrappers share next and
      /// the pending constructors.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSPar.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; create then checks the built values for null once more.
      /// </summary>
      public virtual RSPar dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSPar.create(fontVal, hTabPosVal, paddingVal, marginVal, borderVal, alignVal, directionVal, lineSpacingVal, indentVal, elemsVal, addBorderThicknessVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSPar.Constr owner;

        /// <summary>
        /// Closes the field just issued, at index next-1, by disposing its nested constructor into
        /// the matching value slot and clearing the constructor. Where RSPageHeaderFooter tests for
        /// a missing constructor and moves on, each case here applies errN to the pending
        /// constructor before disposing it. Example: after fields 0 to 3 are issued, next is 4, so
        /// this runs case 3 and stores marginVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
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
              schema.runtime.err.SchemaException.errN(owner.paddingConstrOrNull);
              owner.paddingVal = owner.paddingConstrOrNull.dispose();
              owner.paddingConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.marginConstrOrNull);
              owner.marginVal = owner.marginConstrOrNull.dispose();
              owner.marginConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.borderConstrOrNull);
              owner.borderVal = owner.borderConstrOrNull.dispose();
              owner.borderConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.alignConstrOrNull);
              owner.alignVal = owner.alignConstrOrNull.dispose();
              owner.alignConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.directionConstrOrNull);
              owner.directionVal = owner.directionConstrOrNull.dispose();
              owner.directionConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.lineSpacingConstrOrNull);
              owner.lineSpacingVal = owner.lineSpacingConstrOrNull.dispose();
              owner.lineSpacingConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.indentConstrOrNull);
              owner.indentVal = owner.indentConstrOrNull.dispose();
              owner.indentConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.elemsConstrOrNull);
              owner.elemsVal = owner.elemsConstrOrNull.dispose();
              owner.elemsConstrOrNull = null;
              break;
            // The bool comes back as the SimpleConstr's result and is read with asBool.
            case 10 :
              schema.runtime.err.SchemaException.errN(owner.addBorderThicknessConstrOrNull);
              owner.addBorderThicknessVal = owner.addBorderThicknessConstrOrNull.dispose().asBool();
              owner.addBorderThicknessConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then issues a fresh constructor for field next and advances
        /// the counter. The returned UntypedConstr must be filled before the next call, because
        /// that call disposes it. Index 10 returns the SimpleConstr itself while object fields
        /// return their Constr wrapped by asUntyped, and a twelfth call fails in the default
        /// branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fontConstrOrNull = elmevio.fileformat.types.document.RSFont.constructor();
              result = owner.fontConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.hTabPosConstrOrNull = elmevio.fileformat.types.document.RSHTabPosArray.constructor();
              result = owner.hTabPosConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.paddingConstrOrNull = elmevio.fileformat.types.document.RSMargin.constructor();
              result = owner.paddingConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.marginConstrOrNull = elmevio.fileformat.types.document.RSMargin.constructor();
              result = owner.marginConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.borderConstrOrNull = elmevio.fileformat.types.document.RSParBorder.constructor();
              result = owner.borderConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.alignConstrOrNull = elmevio.fileformat.types.document.RSTextAlign.constructor();
              result = owner.alignConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.directionConstrOrNull = elmevio.fileformat.types.document.RSDirection.constructor();
              result = owner.directionConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.lineSpacingConstrOrNull = elmevio.fileformat.types.document.RSLineSpacing.constructor();
              result = owner.lineSpacingConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.indentConstrOrNull = elmevio.fileformat.types.document.RSTextIndent.constructor();
              result = owner.indentConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.elemsConstrOrNull = elmevio.fileformat.types.document.RSParElems.constructor();
              result = owner.elemsConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.addBorderThicknessConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.addBorderThicknessConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every call ends in a schema error; no paragraph field can be skipped as optional.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Skipping a field as defaulted is refused the same way.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all eleven fields to have been issued and done not to have run before; it
        /// closes field 10, after which dispose may run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 11);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSPar.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      /// <summary>
      /// Holds the paragraph being read; field values are fetched from it on each request.
      /// </summary>
      private elmevio.fileformat.types.document.RSPar obj;

      /// <summary>
      /// Indices mirror nextFieldConstr: 0 to 9 return the field objects directly, as each is
      /// assigned as a SchemaTraverser, and 10 wraps the bool.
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
            result = obj.getPadding();
            break;
          case 3 :
            result = obj.getMargin();
            break;
          case 4 :
            result = obj.getBorder();
            break;
          case 5 :
            result = obj.getAlign();
            break;
          case 6 :
            result = obj.getDirection();
            break;
          case 7 :
            result = obj.getLineSpacing();
            break;
          case 8 :
            result = obj.getIndent();
            break;
          case 9 :
            result = obj.getElems();
            break;
          case 10 :
            // A new wrapper is made on each request and reads the flag from obj only when asked.
            result = new RSPar.FieldTraverser.AddBorderThicknessTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No paragraph field is reported as holding a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSPar obj) {
        this.obj = obj;
      }

      public class AddBorderThicknessTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSPar.FieldTraverser owner;

        /// <summary>
        /// Reads the flag through the owning FieldTraverser's obj on every call.
        /// </summary>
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
