/*
 * Models one grid element of a report document as an immutable value with twelve fields: six
 * required object references, two booleans and four optional header and footer parts. The fields
 * are set once through create, a copy-on-write setter, or the nested Constr builder, and are never
 * changed afterwards. Equality, hashing and ToString all walk the fields in one fixed order.
 * Constr.FieldConstr fills the fields in that order from indexes 0 to 11, and FieldTraverser reads
 * them back by the same indexes. This shared index order is what lets the generic schema runtime
 * build and read grids without knowing the field names.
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
  /// Immutable grid value that is also its own schema traverser, so the schema runtime can walk an
  /// RSGrid instance directly as a struct.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSGrid : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once by the static constructor to the same Schema instance held by
    /// MetaSchemaRSClipboard, so grids share that clipboard meta-schema rather than owning one.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSGrid";

    static RSGrid() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Starting value of the hash mix, also stored instead of a computed zero, because zero in the
    /// hash field means not yet computed.
    /// </summary>
    private const int TYPE_HASH = -1868496601;

    /// <summary>
    /// Lazily cached hash code; 0 means not yet computed. It is not readonly because GetHashCode
    /// fills it on first use, and each new instance starts again at 0.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.IterRef baseRef;

    private readonly elmevio.reportschema.document.RSHAlign hAlign;

    private readonly elmevio.reportschema.@base.Length indent;

    private readonly elmevio.reportschema.document.RSMargin margin;

    private readonly bool avoidBreakingRows;

    private readonly elmevio.reportschema.document.RSGridBorder border;

    private readonly elmevio.reportschema.document.RSGridColumns columns;

    /// <summary>
    /// The four header and footer fields below may be null, and their accessors carry the tryGet
    /// prefix to show that.
    /// </summary>
    private readonly elmevio.reportschema.document.RSGridHeader normalHeader;

    private readonly elmevio.reportschema.document.RSGridHeader normalFooter;

    private readonly elmevio.reportschema.document.RSGridPageHeader pageHeader;

    private readonly elmevio.reportschema.document.RSGridPageHeader pageFooter;

    private readonly bool addBorderThickness;

    /// <summary>
    /// Only reached from create, the setters, or Constr.dispose through create, so the required
    /// references here are non-null for every instance. References are stored as given.
    /// </summary>
    private RSGrid(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.reportschema.document.RSMargin margin, bool avoidBreakingRows, elmevio.reportschema.document.RSGridBorder border, elmevio.reportschema.document.RSGridColumns columns, elmevio.reportschema.document.RSGridHeader normalHeader, elmevio.reportschema.document.RSGridHeader normalFooter, elmevio.reportschema.document.RSGridPageHeader pageHeader, elmevio.reportschema.document.RSGridPageHeader pageFooter, bool addBorderThickness) {
      hash = 0;
      this.baseRef = baseRef;
      this.hAlign = hAlign;
      this.indent = indent;
      this.margin = margin;
      this.avoidBreakingRows = avoidBreakingRows;
      this.border = border;
      this.columns = columns;
      this.normalHeader = normalHeader;
      this.normalFooter = normalFooter;
      this.pageHeader = pageHeader;
      this.pageFooter = pageFooter;
      this.addBorderThickness = addBorderThickness;
    }

    /// <summary>
    /// Checks that the six required references are non-null before building. The two booleans need
    /// no check, and the four OrNull parameters may be null to leave that part out.
    /// </summary>
    public static elmevio.reportschema.document.RSGrid create(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSHAlign hAlign, elmevio.reportschema.@base.Length indent, elmevio.reportschema.document.RSMargin margin, bool avoidBreakingRows, elmevio.reportschema.document.RSGridBorder border, elmevio.reportschema.document.RSGridColumns columns, elmevio.reportschema.document.RSGridHeader normalHeaderOrNull, elmevio.reportschema.document.RSGridHeader normalFooterOrNull, elmevio.reportschema.document.RSGridPageHeader pageHeaderOrNull, elmevio.reportschema.document.RSGridPageHeader pageFooterOrNull, bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      schema.runtime.err.SchemaException.ensure(indent != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(border != null);
      schema.runtime.err.SchemaException.ensure(columns != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.IterRef getBaseRef() {
      return baseRef;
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

    public virtual bool getAvoidBreakingRows() {
      return avoidBreakingRows;
    }

    public virtual elmevio.reportschema.document.RSGridBorder getBorder() {
      return border;
    }

    public virtual elmevio.reportschema.document.RSGridColumns getColumns() {
      return columns;
    }

    /// <summary>
    /// Returns null when the grid has no normal header; the other tryGet accessors behave the same
    /// way for their parts.
    /// </summary>
    public virtual elmevio.reportschema.document.RSGridHeader tryGetNormalHeader() {
      return normalHeader;
    }

    public virtual elmevio.reportschema.document.RSGridHeader tryGetNormalFooter() {
      return normalFooter;
    }

    public virtual elmevio.reportschema.document.RSGridPageHeader tryGetPageHeader() {
      return pageHeader;
    }

    public virtual elmevio.reportschema.document.RSGridPageHeader tryGetPageFooter() {
      return pageFooter;
    }

    public virtual bool getAddBorderThickness() {
      return addBorderThickness;
    }

    /// <summary>
    /// Copy-on-write: returns a new grid that differs only in baseRef and leaves this instance
    /// unchanged. The new instance recomputes its own hash. The other setters follow the same
    /// pattern.
    /// </summary>
    public virtual elmevio.reportschema.document.RSGrid setBaseRef(elmevio.reportschema.document.IterRef baseRef) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setHAlign(elmevio.reportschema.document.RSHAlign hAlign) {
      schema.runtime.err.SchemaException.ensure(hAlign != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setIndent(elmevio.reportschema.@base.Length indent) {
      schema.runtime.err.SchemaException.ensure(indent != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setMargin(elmevio.reportschema.document.RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setAvoidBreakingRows(bool avoidBreakingRows) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setBorder(elmevio.reportschema.document.RSGridBorder border) {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setColumns(elmevio.reportschema.document.RSGridColumns columns) {
      schema.runtime.err.SchemaException.ensure(columns != null);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// Optional setters do no null check, so passing null removes the normal header from the
    /// returned copy.
    /// </summary>
    public virtual elmevio.reportschema.document.RSGrid setNormalHeader(elmevio.reportschema.document.RSGridHeader normalHeaderOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setNormalFooter(elmevio.reportschema.document.RSGridHeader normalFooterOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooterOrNull, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setPageHeader(elmevio.reportschema.document.RSGridPageHeader pageHeaderOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeaderOrNull, pageFooter, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setPageFooter(elmevio.reportschema.document.RSGridPageHeader pageFooterOrNull) {
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooterOrNull, addBorderThickness);
    }

    public virtual elmevio.reportschema.document.RSGrid setAddBorderThickness(bool addBorderThickness) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// Any object that is not an RSGrid, including null, compares unequal; otherwise the comparison
    /// goes through the field-by-field eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSGrid && eq((RSGrid) obj);
    }

    /// <summary>
    /// Returns true at once for the same reference. Otherwise it compares the fields in declaration
    /// order and stops at the first one that differs.
    /// </summary>
    public virtual bool eq(RSGrid obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBaseRef(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqMargin(this, obj) && eqAvoidBreakingRows(this, obj) && eqBorder(this, obj) && eqColumns(this, obj) && eqNormalHeader(this, obj) && eqNormalFooter(this, obj) && eqPageHeader(this, obj) && eqPageFooter(this, obj) && eqAddBorderThickness(this, obj);
    }

    /// <summary>
    /// Each field helper treats two nulls as equal and null against non-null as unequal, and calls
    /// the field's own eq only when both sides are present. For required fields the null branches
    /// do not occur for instances built through create.
    /// </summary>
    private static bool eqBaseRef(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.IterRef baseRef1 = o1.getBaseRef();
      elmevio.reportschema.document.IterRef baseRef2 = o2.getBaseRef();
      if (baseRef1 == null) {
        return baseRef2 == null;
      }
      return baseRef2 != null && baseRef1.eq(baseRef2);
    }

    private static bool eqHAlign(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSHAlign hAlign1 = o1.getHAlign();
      elmevio.reportschema.document.RSHAlign hAlign2 = o2.getHAlign();
      if (hAlign1 == null) {
        return hAlign2 == null;
      }
      return hAlign2 != null && hAlign1.eq(hAlign2);
    }

    private static bool eqIndent(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.@base.Length indent1 = o1.getIndent();
      elmevio.reportschema.@base.Length indent2 = o2.getIndent();
      if (indent1 == null) {
        return indent2 == null;
      }
      return indent2 != null && indent1.eq(indent2);
    }

    private static bool eqMargin(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSMargin margin1 = o1.getMargin();
      elmevio.reportschema.document.RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    /// <summary>
    /// The boolean fields compare directly by value.
    /// </summary>
    private static bool eqAvoidBreakingRows(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      return o1.getAvoidBreakingRows() == o2.getAvoidBreakingRows();
    }

    private static bool eqBorder(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridBorder border1 = o1.getBorder();
      elmevio.reportschema.document.RSGridBorder border2 = o2.getBorder();
      if (border1 == null) {
        return border2 == null;
      }
      return border2 != null && border1.eq(border2);
    }

    private static bool eqColumns(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridColumns columns1 = o1.getColumns();
      elmevio.reportschema.document.RSGridColumns columns2 = o2.getColumns();
      if (columns1 == null) {
        return columns2 == null;
      }
      return columns2 != null && columns1.eq(columns2);
    }

    /// <summary>
    /// This null handling is what decides equality for optional parts: two grids that both lack a
    /// normal header are equal on that field, while a grid with one and a grid without differ.
    /// </summary>
    private static bool eqNormalHeader(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridHeader normalHeader1 = o1.tryGetNormalHeader();
      elmevio.reportschema.document.RSGridHeader normalHeader2 = o2.tryGetNormalHeader();
      if (normalHeader1 == null) {
        return normalHeader2 == null;
      }
      return normalHeader2 != null && normalHeader1.eq(normalHeader2);
    }

    private static bool eqNormalFooter(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridHeader normalFooter1 = o1.tryGetNormalFooter();
      elmevio.reportschema.document.RSGridHeader normalFooter2 = o2.tryGetNormalFooter();
      if (normalFooter1 == null) {
        return normalFooter2 == null;
      }
      return normalFooter2 != null && normalFooter1.eq(normalFooter2);
    }

    private static bool eqPageHeader(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridPageHeader pageHeader1 = o1.tryGetPageHeader();
      elmevio.reportschema.document.RSGridPageHeader pageHeader2 = o2.tryGetPageHeader();
      if (pageHeader1 == null) {
        return pageHeader2 == null;
      }
      return pageHeader2 != null && pageHeader1.eq(pageHeader2);
    }

    private static bool eqPageFooter(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      elmevio.reportschema.document.RSGridPageHeader pageFooter1 = o1.tryGetPageFooter();
      elmevio.reportschema.document.RSGridPageHeader pageFooter2 = o2.tryGetPageFooter();
      if (pageFooter1 == null) {
        return pageFooter2 == null;
      }
      return pageFooter2 != null && pageFooter1.eq(pageFooter2);
    }

    private static bool eqAddBorderThickness(elmevio.reportschema.document.RSGrid o1, elmevio.reportschema.document.RSGrid o2) {
      return o1.getAddBorderThickness() == o2.getAddBorderThickness();
    }

    /// <summary>
    /// Builds text of the form {baseRef=..., hAlign=..., ..., addBorderThickness=...} in field
    /// order. An absent optional part prints as null, and the booleans print as true or false.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("baseRef=");
      buffer.append((object) getBaseRef());
      buffer.append(", ");
      buffer.append("hAlign=");
      buffer.append((object) getHAlign());
      buffer.append(", ");
      buffer.append("indent=");
      buffer.append((object) getIndent());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) getMargin());
      buffer.append(", ");
      buffer.append("avoidBreakingRows=");
      buffer.append(getAvoidBreakingRows());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append((object) getBorder());
      buffer.append(", ");
      buffer.append("columns=");
      buffer.append((object) getColumns());
      buffer.append(", ");
      buffer.append("normalHeader=");
      buffer.append((object) tryGetNormalHeader());
      buffer.append(", ");
      buffer.append("normalFooter=");
      buffer.append((object) tryGetNormalFooter());
      buffer.append(", ");
      buffer.append("pageHeader=");
      buffer.append((object) tryGetPageHeader());
      buffer.append(", ");
      buffer.append("pageFooter=");
      buffer.append((object) tryGetPageFooter());
      buffer.append(", ");
      buffer.append("addBorderThickness=");
      buffer.append(getAddBorderThickness());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on first call and cached, so later calls return the stored value. Equal grids give
    /// equal hashes because each term comes from the field's own hash, or from a constant for a
    /// boolean or a missing part.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Required fields are dereferenced without a null check because create guarantees they are
        // non-null. Each field's hash is offset by its own constant before the XOR, so swapping
        // two fields with equal hashes still changes the result.
        h ^= baseRef.GetHashCode() + 1558666418;
        h ^= hAlign.GetHashCode() + 1716318413;
        h ^= indent.GetHashCode() + 1786264060;
        h ^= margin.GetHashCode() + 1889193726;
        // false and true map to one constant and its bitwise complement, so the two states always
        // contribute different bits.
        h ^= !avoidBreakingRows ? 799018558 : -799018559;
        h ^= border.GetHashCode() + 1587199356;
        h ^= columns.GetHashCode() + -1453950835;
        // A missing optional part contributes only its constant, which keeps an absent header
        // distinct from one whose own hash happens to be zero.
        h ^= normalHeader != null ? normalHeader.GetHashCode() + 1388908452 : 1388908452;
        h ^= normalFooter != null ? normalFooter.GetHashCode() + 1341317810 : 1341317810;
        h ^= pageHeader != null ? pageHeader.GetHashCode() + -1136596148 : -1136596148;
        h ^= pageFooter != null ? pageFooter.GetHashCode() + -1184186790 : -1184186790;
        h ^= !addBorderThickness ? 1606209768 : -1606209769;
        // A mix that happens to come out as zero is stored as TYPE_HASH instead, so that the value
        // 0 keeps meaning not yet computed and is not recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value through a struct traverser rather than as a
    /// simple value.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a fresh FieldTraverser bound to this grid; since the grid is immutable,
    /// several traversers can read it at the same time.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSGrid.FieldTraverser(this);
    }

    /// <summary>
    /// Entry point for building a grid field by field through the untyped schema protocol; see
    /// Constr.
    /// </summary>
    public static RSGrid.Constr constructor() {
      return new RSGrid.Constr();
    }

    /// <summary>
    /// Mutable builder that collects the twelve field values in index order and then produces an
    /// RSGrid through dispose. It must be driven through the FieldConstr returned by asUntyped, and
    /// done must run before dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to start, from 0 to 12. The field under construction is at next -
      /// 1.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done once all twelve fields are settled; dispose refuses to run until
      /// then.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// The ConstrOrNull fields hold the child builder for a field that has been started but not
      /// yet finalized. They are reset to null once the value moves into the matching Val field.
      /// </summary>
      private elmevio.reportschema.document.IterRef.Constr baseRefConstrOrNull;

      private elmevio.reportschema.document.RSHAlign.Constr hAlignConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr indentConstrOrNull;

      private elmevio.reportschema.document.RSMargin.Constr marginConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr avoidBreakingRowsConstrOrNull;

      private elmevio.reportschema.document.RSGridBorder.Constr borderConstrOrNull;

      private elmevio.reportschema.document.RSGridColumns.Constr columnsConstrOrNull;

      private elmevio.reportschema.document.RSGridHeader.Constr normalHeaderConstrOrNull;

      private elmevio.reportschema.document.RSGridHeader.Constr normalFooterConstrOrNull;

      private elmevio.reportschema.document.RSGridPageHeader.Constr pageHeaderConstrOrNull;

      private elmevio.reportschema.document.RSGridPageHeader.Constr pageFooterConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr addBorderThicknessConstrOrNull;

      /// <summary>
      /// Finished field values, filled in one by one as each child builder is finalized, and
      /// finally passed to RSGrid.create.
      /// </summary>
      private elmevio.reportschema.document.IterRef baseRefVal;

      private elmevio.reportschema.document.RSHAlign hAlignVal;

      private elmevio.reportschema.@base.Length indentVal;

      private elmevio.reportschema.document.RSMargin marginVal;

      private bool avoidBreakingRowsVal;

      private elmevio.reportschema.document.RSGridBorder borderVal;

      private elmevio.reportschema.document.RSGridColumns columnsVal;

      private elmevio.reportschema.document.RSGridHeader normalHeaderVal;

      private elmevio.reportschema.document.RSGridHeader normalFooterVal;

      private elmevio.reportschema.document.RSGridPageHeader pageHeaderVal;

      private elmevio.reportschema.document.RSGridPageHeader pageFooterVal;

      private bool addBorderThicknessVal;

      /// <summary>
      /// Starts with no field begun and no child builders; the Val fields keep their default values
      /// until filled.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        baseRefConstrOrNull = null;
        hAlignConstrOrNull = null;
        indentConstrOrNull = null;
        marginConstrOrNull = null;
        avoidBreakingRowsConstrOrNull = null;
        borderConstrOrNull = null;
        columnsConstrOrNull = null;
        normalHeaderConstrOrNull = null;
        normalFooterConstrOrNull = null;
        pageHeaderConstrOrNull = null;
        pageFooterConstrOrNull = null;
        addBorderThicknessConstrOrNull = null;
      }

      /// <summary>
      /// Each call creates a new wrapper, but every wrapper shares this builder's state, so calls
      /// made through any of them advance the same field counter.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSGrid.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run, then builds through create, so a required field that was never
      /// supplied is still rejected by the non-null checks there.
      /// </summary>
      public virtual RSGrid dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSGrid.create(baseRefVal, hAlignVal, indentVal, marginVal, avoidBreakingRowsVal, borderVal, columnsVal, normalHeaderVal, normalFooterVal, pageHeaderVal, pageFooterVal, addBorderThicknessVal);
      }

      /// <summary>
      /// Untyped view of the builder that the schema runtime calls in sequence: one nextFieldConstr
      /// or skipNextOptField per field index, then done.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSGrid.Constr owner;

        /// <summary>
        /// Finalizes the child builder of the field at next - 1 by taking its value into the
        /// matching Val field. It runs before each new field starts and once more in done, so each
        /// field is settled before the next begins.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // next is 0, so no field has been started and there is nothing to finalize.
            case -1 :
              break;
            case 0 :
              // Required fields must have a child builder here, so they go through errN before
              // dispose is called on it.
              schema.runtime.err.SchemaException.errN(owner.baseRefConstrOrNull);
              owner.baseRefVal = owner.baseRefConstrOrNull.dispose();
              owner.baseRefConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.hAlignConstrOrNull);
              owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
              owner.hAlignConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.indentConstrOrNull);
              owner.indentVal = owner.indentConstrOrNull.dispose();
              owner.indentConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.marginConstrOrNull);
              owner.marginVal = owner.marginConstrOrNull.dispose();
              owner.marginConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.avoidBreakingRowsConstrOrNull);
              // Boolean fields are built by a SimpleConstr, and their value is read back through
              // asBool.
              owner.avoidBreakingRowsVal = owner.avoidBreakingRowsConstrOrNull.dispose().asBool();
              owner.avoidBreakingRowsConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.borderConstrOrNull);
              owner.borderVal = owner.borderConstrOrNull.dispose();
              owner.borderConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.columnsConstrOrNull);
              owner.columnsVal = owner.columnsConstrOrNull.dispose();
              owner.columnsConstrOrNull = null;
              break;
            case 7 :
              // A skipped optional field leaves its builder null, because skipNextOptField never
              // creates one. When the next step finalizes that index, the null check passes over
              // it and the null already set in the Val field is kept.
              if (owner.normalHeaderConstrOrNull != null) {
                owner.normalHeaderVal = owner.normalHeaderConstrOrNull.dispose();
                owner.normalHeaderConstrOrNull = null;
              }
              break;
            case 8 :
              if (owner.normalFooterConstrOrNull != null) {
                owner.normalFooterVal = owner.normalFooterConstrOrNull.dispose();
                owner.normalFooterConstrOrNull = null;
              }
              break;
            case 9 :
              if (owner.pageHeaderConstrOrNull != null) {
                owner.pageHeaderVal = owner.pageHeaderConstrOrNull.dispose();
                owner.pageHeaderConstrOrNull = null;
              }
              break;
            case 10 :
              if (owner.pageFooterConstrOrNull != null) {
                owner.pageFooterVal = owner.pageFooterConstrOrNull.dispose();
                owner.pageFooterConstrOrNull = null;
              }
              break;
            case 11 :
              schema.runtime.err.SchemaException.errN(owner.addBorderThicknessConstrOrNull);
              owner.addBorderThicknessVal = owner.addBorderThicknessConstrOrNull.dispose().asBool();
              owner.addBorderThicknessConstrOrNull = null;
              break;
            // Reached only if next has gone past 12, meaning more steps were requested than the
            // grid has fields.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalizes the previous field, advances the counter, and returns a fresh child builder
        /// for the field at the old counter. For example, the first call returns a builder for
        /// baseRef at index 0 and leaves next at 1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.baseRefConstrOrNull = elmevio.reportschema.document.IterRef.constructor();
              result = owner.baseRefConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.hAlignConstrOrNull = elmevio.reportschema.document.RSHAlign.constructor();
              result = owner.hAlignConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.indentConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.indentConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.marginConstrOrNull = elmevio.reportschema.document.RSMargin.constructor();
              result = owner.marginConstrOrNull.asUntyped();
              break;
            // Booleans have no typed builder of their own; the SimpleConstr is itself the untyped
            // builder handed back.
            case 4 :
              owner.avoidBreakingRowsConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.avoidBreakingRowsConstrOrNull;
              break;
            case 5 :
              owner.borderConstrOrNull = elmevio.reportschema.document.RSGridBorder.constructor();
              result = owner.borderConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.columnsConstrOrNull = elmevio.reportschema.document.RSGridColumns.constructor();
              result = owner.columnsConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.normalHeaderConstrOrNull = elmevio.reportschema.document.RSGridHeader.constructor();
              result = owner.normalHeaderConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.normalFooterConstrOrNull = elmevio.reportschema.document.RSGridHeader.constructor();
              result = owner.normalFooterConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.pageHeaderConstrOrNull = elmevio.reportschema.document.RSGridPageHeader.constructor();
              result = owner.pageHeaderConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.pageFooterConstrOrNull = elmevio.reportschema.document.RSGridPageHeader.constructor();
              result = owner.pageFooterConstrOrNull.asUntyped();
              break;
            case 11 :
              owner.addBorderThicknessConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.addBorderThicknessConstrOrNull;
              break;
            // A thirteenth call lands here and throws, because only indexes 0 to 11 exist.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Allowed only for the optional indexes 7 to 10. It marks that part as absent, and the
        /// counter still advances so the following field keeps its index.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 7 :
              owner.normalHeaderVal = null;
              break;
            case 8 :
              owner.normalFooterVal = null;
              break;
            case 9 :
              owner.pageHeaderVal = null;
              break;
            case 10 :
              owner.pageFooterVal = null;
              break;
            // Any required index throws, because those fields cannot be left out.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Always throws: no grid field has a default value, which matches FieldTraverser.isDefault
        /// always returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Completes the build: it must run exactly once, after all twelve indexes have been
        /// started or skipped.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // After twelve steps next is 12; any other count means fields are missing or the
          // sequence was cut short.
          schema.runtime.err.SchemaException.ensure(owner.next == 12);
          // Finalizes field 11, addBorderThickness, since no further nextFieldConstr call will do
          // it.
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSGrid.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only struct view of one grid that hands out a traverser for each field index, using the
    /// same order as Constr.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSGrid obj;

      /// <summary>
      /// Object fields are returned as they are, since each value acts as its own traverser;
      /// booleans are wrapped in small simple-value traversers.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getBaseRef();
            break;
          case 1 :
            result = obj.getHAlign();
            break;
          case 2 :
            result = obj.getIndent();
            break;
          case 3 :
            result = obj.getMargin();
            break;
          case 4 :
            result = new RSGrid.FieldTraverser.AvoidBreakingRowsTraverser(this);
            break;
          case 5 :
            result = obj.getBorder();
            break;
          case 6 :
            result = obj.getColumns();
            break;
          // Indexes 7 to 10 may return null when that optional part is absent.
          case 7 :
            result = obj.tryGetNormalHeader();
            break;
          case 8 :
            result = obj.tryGetNormalFooter();
            break;
          case 9 :
            result = obj.tryGetPageHeader();
            break;
          case 10 :
            result = obj.tryGetPageFooter();
            break;
          case 11 :
            result = new RSGrid.FieldTraverser.AddBorderThicknessTraverser(this);
            break;
          // Indexes outside 0 to 11 throw.
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as default, so every field is treated as explicitly present.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSGrid obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes avoidBreakingRows as a simple boolean value. It reads the grid through its owning
      /// traverser each time it is asked.
      /// </summary>
      public class AvoidBreakingRowsTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSGrid.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAvoidBreakingRows());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AvoidBreakingRowsTraverser(RSGrid.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes addBorderThickness as a simple boolean value, reading it from the grid held by the
      /// owning traverser.
      /// </summary>
      public class AddBorderThicknessTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSGrid.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAddBorderThickness());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AddBorderThicknessTraverser(RSGrid.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
