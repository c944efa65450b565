/*
 * Holds an immutable table value of three parts: a table style, column groups and rows of cells,
 * each required to be non-null. Construction goes through create, and each setter builds a fresh
 * table that copies the other two parts, so an existing instance is never changed. eq compares the
 * three parts in order with their own eq methods. GetHashCode mixes their hashes once and caches
 * the result in hash, the only field that is not readonly.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTable : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed of the hash mix, and also the value kept when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 1989938795;

    /// <summary>
    /// Lazy hash cache, where 0 means not yet computed. Every new instance starts at 0, including
    /// those returned by the setters.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups colGroups;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows cells;

    /// <summary>
    /// Private, so only create and the setters, which all check for null first, can build a table.
    /// </summary>
    private SimplifiedHTMLTable(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups colGroups, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows cells) {
      hash = 0;
      this.style = style;
      this.colGroups = colGroups;
      this.cells = cells;
    }

    /// <summary>
    /// Each part must be non-null; a null argument fails SchemaException.ensure before any object
    /// is built.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable create(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups colGroups, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows cells) {
      schema.runtime.err.SchemaException.ensure(style != null);
      schema.runtime.err.SchemaException.ensure(colGroups != null);
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new SimplifiedHTMLTable(style, colGroups, cells);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle getStyle() {
      return style;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups getColGroups() {
      return colGroups;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows getCells() {
      return cells;
    }

    /// <summary>
    /// Returns a new table with a fresh hash cache; the receiver keeps its old style and its cached
    /// hash.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable setStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style) {
      schema.runtime.err.SchemaException.ensure(style != null);
      return new SimplifiedHTMLTable(style, colGroups, cells);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable setColGroups(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups colGroups) {
      schema.runtime.err.SchemaException.ensure(colGroups != null);
      return new SimplifiedHTMLTable(style, colGroups, cells);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable setCells(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows cells) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new SimplifiedHTMLTable(style, colGroups, cells);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTable && eq((SimplifiedHTMLTable) obj);
    }

    /// <summary>
    /// The identity check saves walking the fields. Otherwise style, colGroups and cells are
    /// compared in that order, and the first mismatch ends the test.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTable obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqStyle(this, obj) && eqColGroups(this, obj) && eqCells(this, obj);
    }

    /// <summary>
    /// A null on one side only gives false, and nulls on both sides give true. Because create and
    /// the setters forbid null, the result here comes from style1.eq(style2).
    /// </summary>
    private static bool eqStyle(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style1 = o1.getStyle();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style2 = o2.getStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    /// <summary>
    /// Same null rule as eqStyle, applied to the column groups.
    /// </summary>
    private static bool eqColGroups(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups colGroups1 = o1.getColGroups();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLColGroups colGroups2 = o2.getColGroups();
      if (colGroups1 == null) {
        return colGroups2 == null;
      }
      return colGroups2 != null && colGroups1.eq(colGroups2);
    }

    /// <summary>
    /// Same null rule again; SimplifiedHTMLTableRows.eq decides whether the rows match.
    /// </summary>
    private static bool eqCells(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTable o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows cells1 = o1.getCells();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTableRows cells2 = o2.getCells();
      if (cells1 == null) {
        return cells2 == null;
      }
      return cells2 != null && cells1.eq(cells2);
    }

    /// <summary>
    /// Prints as {style=..., colGroups=..., cells=...}, using each part's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("style=");
      buffer.append((object) getStyle());
      buffer.append(", ");
      buffer.append("colGroups=");
      buffer.append((object) getColGroups());
      buffer.append(", ");
      buffer.append("cells=");
      buffer.append((object) getCells());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call: the seed is XORed with each part's hash plus that part's own
    /// constant, so two parts with the same hash still feed in different values. A result of 0
    /// would look uncomputed and be redone on every call, so it is stored as TYPE_HASH instead. The
    /// calls on style, colGroups and cells need them non-null, which create and the setters
    /// guarantee.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= style.GetHashCode() + -1595512223;
        h ^= colGroups.GetHashCode() + 1600298020;
        h ^= cells.GetHashCode() + -1610747903;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
