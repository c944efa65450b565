/*
 * Immutable description of one table: an optional overall width, per-column widths, and the data
 * rows. Only the table width may be null: create takes it as tableWidthOrNull and checks just the
 * other two parts, and setTableWidth accepts null without any check. The accessor tryGetTableWidth
 * signals that its result may be null. Equality compares the three parts in order. GetHashCode
 * folds all three into a cached value and gives the null table width its own fixed contribution.
 * Each cell of dataCells can hold further ExplicitTableData, so equality, hashing and ToString all
 * recurse through nested tables.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExplicitTableData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1524515676;

    /// <summary>
    /// Cached hash code. 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// The only field that may be null. Code reading it must use tryGetTableWidth and handle the
    /// null case.
    /// </summary>
    private readonly elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tableWidth;

    /// <summary>
    /// Required column widths, never null after construction. The name of its type suggests the
    /// entries themselves may be optional, but that is decided inside NonReqColWidthOrPctArray.
    /// </summary>
    private readonly elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray colWidths;

    /// <summary>
    /// Required rows of the table, never null after construction. Use ExplicitDataCells.EMPTY for a
    /// table with no rows.
    /// </summary>
    private readonly elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataCells dataCells;

    /// <summary>
    /// Private, so the non-null rules for colWidths and dataCells are enforced by create and the
    /// setters.
    /// </summary>
    private ExplicitTableData(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tableWidth, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray colWidths, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataCells dataCells) {
      hash = 0;
      this.tableWidth = tableWidth;
      this.colWidths = colWidths;
      this.dataCells = dataCells;
    }

    /// <summary>
    /// colWidths and dataCells must be non-null. tableWidthOrNull is passed through unchecked, so
    /// null here means the table declares no overall width.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData create(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tableWidthOrNull, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray colWidths, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataCells dataCells) {
      schema.runtime.err.SchemaException.ensure(colWidths != null);
      schema.runtime.err.SchemaException.ensure(dataCells != null);
      return new ExplicitTableData(tableWidthOrNull, colWidths, dataCells);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tryGetTableWidth() {
      return tableWidth;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray getColWidths() {
      return colWidths;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataCells getDataCells() {
      return dataCells;
    }

    /// <summary>
    /// No check here, because null is a valid table width. The result is a new table that shares
    /// the receiver's colWidths and dataCells references.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData setTableWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tableWidthOrNull) {
      return new ExplicitTableData(tableWidthOrNull, colWidths, dataCells);
    }

    /// <summary>
    /// Returns a copy with the new column widths. tableWidth, which may be null, and dataCells
    /// carry over unchanged.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData setColWidths(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray colWidths) {
      schema.runtime.err.SchemaException.ensure(colWidths != null);
      return new ExplicitTableData(tableWidth, colWidths, dataCells);
    }

    /// <summary>
    /// Returns a copy with the new rows. The copy starts with an empty hash cache, so its hash
    /// covers the new rows.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData setDataCells(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataCells dataCells) {
      schema.runtime.err.SchemaException.ensure(dataCells != null);
      return new ExplicitTableData(tableWidth, colWidths, dataCells);
    }

    public override bool Equals(object obj) {
      return obj is ExplicitTableData && eq((ExplicitTableData) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise the table width, column widths
    /// and data cells must match in that order, and &amp;&amp; stops at the first part that
    /// differs, before any recursion into the cells.
    /// </summary>
    public virtual bool eq(ExplicitTableData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTableWidth(this, obj) && eqColWidths(this, obj) && eqDataCells(this, obj);
    }

    /// <summary>
    /// This null-aware check matters in practice: two tables without a width compare equal here,
    /// and a table with a width never equals one without.
    /// </summary>
    private static bool eqTableWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData o1, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData o2) {
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tableWidth1 = o1.tryGetTableWidth();
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tableWidth2 = o2.tryGetTableWidth();
      if (tableWidth1 == null) {
        return tableWidth2 == null;
      }
      return tableWidth2 != null && tableWidth1.eq(tableWidth2);
    }

    /// <summary>
    /// Compares the column widths null-aware. Non-null arrays go through
    /// NonReqColWidthOrPctArray.eq.
    /// </summary>
    private static bool eqColWidths(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData o1, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData o2) {
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray colWidths1 = o1.getColWidths();
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray colWidths2 = o2.getColWidths();
      if (colWidths1 == null) {
        return colWidths2 == null;
      }
      return colWidths2 != null && colWidths1.eq(colWidths2);
    }

    /// <summary>
    /// Compares the rows null-aware. Non-null lists go through ExplicitDataCells.eq, which compares
    /// the backing ObjectArrays.
    /// </summary>
    private static bool eqDataCells(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData o1, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableData o2) {
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataCells dataCells1 = o1.getDataCells();
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitDataCells dataCells2 = o2.getDataCells();
      if (dataCells1 == null) {
        return dataCells2 == null;
      }
      return dataCells2 != null && dataCells1.eq(dataCells2);
    }

    /// <summary>
    /// Formats as "{tableWidth=..., colWidths=..., dataCells=[...]}". A missing width is appended
    /// as a null object, and nested tables inside cells expand inline.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tableWidth=");
      buffer.append((object) tryGetTableWidth());
      buffer.append(", ");
      buffer.append("colWidths=");
      buffer.append((object) getColWidths());
      buffer.append(", ");
      buffer.append("dataCells=");
      buffer.append((object) getDataCells());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with a term for each part. colWidths and dataCells are dereferenced directly
    /// because they are never null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null width contributes 688346088 on its own. A width whose hash is 0 contributes 0 +
        // 688346088, the same term, so such tables share a hash with width-less ones, but eq still
        // tells them apart.
        h ^= tableWidth != null ? tableWidth.GetHashCode() + 688346088 : 688346088;
        h ^= colWidths.GetHashCode() + 2049723837;
        h ^= dataCells.GetHashCode() + 374043255;
        // A zero result is stored as TYPE_HASH, because 0 in hash means "not computed" and would
        // otherwise trigger a recomputation through all nested tables on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
