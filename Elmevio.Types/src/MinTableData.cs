/*
 * Immutable record of one table's width, its column widths and its cell grid; it is the element
 * type of MinTableContent. The cells hold MinDataRow values whose MinContentData entries can carry
 * a further MinTableContent, so these types together form a tree of nested tables. Instances come
 * only from create and the three set methods, each of which sends a non-null check for every
 * argument it takes to SchemaException.ensure before calling the private constructor. Equality
 * walks all three fields through their own eq, and the hash mixes all three and is cached on first
 * use.
 */
#pragma warning disable 108

namespace elmevio {
namespace sybelia {
namespace clipboard {
namespace html {
namespace importHtml {
namespace to_rscontent {
namespace columnwidths {
namespace types {
[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MinTableData : global::schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Hash seed, and also the fallback stored when the mix yields 0.
  /// </summary>
  private const  int TYPE_HASH = 1521406598;

  /// <summary>
  /// Cached hash where 0 means not yet computed. GetHashCode writes it, and a MemberwiseClone copy
  /// keeps it.
  /// </summary>
  private  int hash;

  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth tableWidth;

  /// <summary>
  /// Per-column widths; their relation to the cell grid is not checked here.
  /// </summary>
  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray colWidths;

  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells cells;

  /// <summary>
  /// Stores all three references unchecked; callers in this class have already run the null checks.
  /// </summary>
  private  MinTableData(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth tableWidth, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray colWidths, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells cells)
  {
    this.hash = 0;
    this.tableWidth = tableWidth;
    this.colWidths = colWidths;
    this.cells = cells;
  }

  /// <summary>
  /// Public factory that requires all three parts. For example, create(w, cols, MinDataCells.EMPTY)
  /// is accepted, while a null cells fails the third ensure.
  /// </summary>
  public static  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData create(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth tableWidth, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray colWidths, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells cells)
  {
    schema.runtime.err.SchemaException.ensure(tableWidth != null);
    schema.runtime.err.SchemaException.ensure(colWidths != null);
    schema.runtime.err.SchemaException.ensure(cells != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData(tableWidth, 
    colWidths, 
    cells);
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth getTableWidth()
  {
    return this.tableWidth;
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray getColWidths()
  {
    return this.colWidths;
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells getCells()
  {
    return this.cells;
  }

  /// <summary>
  /// Returns a new record with only tableWidth replaced; colWidths and cells are the same
  /// references, and the new hash cache starts at 0.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData setTableWidth(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth tableWidth)
  {
    schema.runtime.err.SchemaException.ensure(tableWidth != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData(tableWidth, 
    this.colWidths, 
    this.cells);
  }

  /// <summary>
  /// Replaces colWidths only, with the same null check and the other two references reused.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData setColWidths(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray colWidths)
  {
    schema.runtime.err.SchemaException.ensure(colWidths != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData(this.tableWidth, 
    colWidths, 
    this.cells);
  }

  /// <summary>
  /// Replaces the cell grid only; tableWidth and colWidths are carried over by reference.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData setCells(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells cells)
  {
    schema.runtime.err.SchemaException.ensure(cells != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData(this.tableWidth, 
    this.colWidths, 
    cells);
  }

  public override  bool Equals(object obj)
  {
    // The type test turns null and foreign types into false before eq is called.
    return ((obj is elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData) && this.eq((elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData) obj));
  }

  /// <summary>
  /// False for null and true for the same reference. Otherwise tableWidth, colWidths and cells must
  /// each match, compared in that order and stopping at the first difference.
  /// </summary>
  public virtual  bool eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData obj)
  {
    return ((obj != null) && ((this == obj) || (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData.eqTableWidth(
      this, 
      obj) && elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData.eqColWidths(
      this, 
      obj) && elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData.eqCells(
      this, 
      obj))));
  }

  /// <summary>
  /// Null-aware comparison: both null counts as equal, one null as unequal, and otherwise
  /// ColWidth.eq decides. eqColWidths and eqCells follow the same pattern.
  /// </summary>
  private static  bool eqTableWidth(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth obj1 = o1.getTableWidth();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth obj2 = o2.getTableWidth();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  private static  bool eqColWidths(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray obj1 = o1.getColWidths();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray obj2 = o2.getColWidths();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  private static  bool eqCells(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells obj1 = o1.getCells();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells obj2 = o2.getCells();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  /// <summary>
  /// Text of the form {tableWidth=..., colWidths=..., cells=...}, which recursively includes the
  /// nested rows and tables through their ToString.
  /// </summary>
  public override  string ToString()
  {
    global::java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("tableWidth=");
    sb.append((object) this.getTableWidth());
    sb.append(", ");
    sb.append("colWidths=");
    sb.append((object) this.getColWidths());
    sb.append(", ");
    sb.append("cells=");
    sb.append((object) this.getCells());
    sb.append("}");
    return sb.ToString();
  }

  /// <summary>
  /// Computed once and then served from the cache. Because cells hashes its whole array, the first
  /// call on a deep table tree can be costly, while later calls are not.
  /// </summary>
  public override  int GetHashCode()
  {
    if (this.hash == 0)
    {
      int component = MinTableData.TYPE_HASH;
      // Each field gets its own offset before the XOR, so equal hashes landing in different fields
      // still generally change the result.
      component ^= (this.tableWidth.GetHashCode() + 688346088);
      component ^= (this.colWidths.GetHashCode() + 2049723837);
      component ^= (this.cells.GetHashCode() + -1610747903);
      // Avoids storing 0, which would mean "not computed" and force a recomputation on every call;
      // a zero mix stores 1521406598 instead.
      this.hash = ((component != 0) ? component : MinTableData.TYPE_HASH);
    }
    return this.hash;
  }

  /// <summary>
  /// Hides Object.MemberwiseClone; the shallow copy shares all three field references and the
  /// cached hash.
  /// </summary>
  [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
  [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual  object MemberwiseClone()
  {
    global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
}
}
}
}
}
}
}
