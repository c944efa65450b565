/*
 * Immutable single-field record holding an ExplicitTableContent, the content of one table cell.
 * The types in this folder nest recursively: ExplicitTableContent lists ExplicitTableData, whose
 * ExplicitDataCells lists ExplicitDataRow, whose entries are ExplicitContentData that again hold
 * an ExplicitTableContent. A cell can therefore contain further tables. Equality and hashing
 * follow this nesting down through each level's eq and GetHashCode.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExplicitContentData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -681995057;

    /// <summary>
    /// Cached hash code. 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent tableContent;

    /// <summary>
    /// Private, so tableContent is always non-null by the time an instance exists.
    /// </summary>
    private ExplicitContentData(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent tableContent) {
      hash = 0;
      this.tableContent = tableContent;
    }

    /// <summary>
    /// Requires non-null content. To represent a cell without tables, pass
    /// ExplicitTableContent.EMPTY rather than null.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitContentData create(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent tableContent) {
      schema.runtime.err.SchemaException.ensure(tableContent != null);
      return new ExplicitContentData(tableContent);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent getTableContent() {
      return tableContent;
    }

    /// <summary>
    /// Returns a new record for the given content and leaves the receiver unchanged. The new record
    /// computes its own hash.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitContentData setTableContent(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent tableContent) {
      schema.runtime.err.SchemaException.ensure(tableContent != null);
      return new ExplicitContentData(tableContent);
    }

    public override bool Equals(object obj) {
      return obj is ExplicitContentData && eq((ExplicitContentData) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise it compares the contained
    /// table content, which recurses through any nested tables.
    /// </summary>
    public virtual bool eq(ExplicitContentData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTableContent(this, obj);
    }

    /// <summary>
    /// Compares the contents null-aware. Non-null contents are compared with
    /// ExplicitTableContent.eq, which delegates to ObjectArray.Equals.
    /// </summary>
    private static bool eqTableContent(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitContentData o1, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitContentData o2) {
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent tableContent1 = o1.getTableContent();
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.ExplicitTableContent tableContent2 = o2.getTableContent();
      if (tableContent1 == null) {
        return tableContent2 == null;
      }
      return tableContent2 != null && tableContent1.eq(tableContent2);
    }

    /// <summary>
    /// Formats as "{tableContent=[...]}". Nested tables expand inline, so deep nesting yields long
    /// strings.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tableContent=");
      buffer.append((object) getTableContent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Hashing recurses through nested content via tableContent.GetHashCode. The result is cached,
    /// and a zero result is replaced with TYPE_HASH so the 0 marker stays meaningful.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tableContent.GetHashCode() + -313566693;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
