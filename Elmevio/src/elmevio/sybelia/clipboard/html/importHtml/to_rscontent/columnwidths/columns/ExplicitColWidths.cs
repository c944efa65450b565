/*
 * Collects the column widths that an HTML fragment states outright, before any measuring. extract
 * walks a node's elements, skips text, and builds one record for each table. Each record holds the
 * table's own width, one width entry per column and the explicit data of every cell's content,
 * gathered by calling extract recursively, so nested tables get the same shape. Column entries
 * come from colgroup and col declarations first, and then from cell widths for columns still
 * unset.
 */
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
using elmevio.reportschema.@base;
using ocean.common;
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns
{
public class ExplicitColWidths
{
public static ExplicitContentData extract(SimplifiedHTMLNode node)
{
ExplicitTableContent tables = ExplicitTableContent.EMPTY;
for (int i = 0; i < node.size(); i++)
{
SimplifiedHTMLElem elem = node.get(i);
// Only tables yield a record, so the list holds tables in document order with no placeholders for
// text.
ExplicitTableData table = tryExtractExplicit(elem);
if (table != null)
{
tables = tables.add(table);
}
}
ExplicitContentData contentData = ExplicitContentData.create(tables);
return contentData;
}
private static ExplicitTableData tryExtractExplicit(SimplifiedHTMLElem elem)
{
ExplicitTableData table;
if (elem.isTable())
{
table = extractExplicit(elem.asTable());
}
else if (elem.isText())
{
table = null;
}
else
{
// Elements that are neither tables nor text raise an error.
throw Err.errM(elem);
}
return table;
}
private static ExplicitTableData extractExplicit(SimplifiedHTMLTable table)
{
NonReqColWidthOrPctArray colwidths = extractExplicitColWidths(table);
ColWidthOrPct widthTable = tryExtractTableWidth(table);
ExplicitDataCells explicitContents = extractExplicitDataCells(table);
ExplicitTableData tableData = ExplicitTableData.create(widthTable, colwidths, explicitContents);
return tableData;
}
private static ExplicitDataCells extractExplicitDataCells(SimplifiedHTMLTable table)
{
ExplicitDataCells datacells = ExplicitDataCells.EMPTY;
for (int i = 0; i < table.getCells().size(); i++)
{
ExplicitDataRow cellRows = ExplicitDataRow.EMPTY;
for (int j = 0; j < table.getCells().get(i).size(); j++)
{
// A cell without content still gets an empty entry, so each row keeps its cell positions.
SimplifiedHTMLNode content = table.getCells().get(i).get(j).tryGetContent();
ExplicitContentData contents;
if (content != null) 
{
contents = extract(content);
}
else
{
contents = ExplicitContentData.create(ExplicitTableContent.EMPTY);
}
cellRows = cellRows.add(contents);
}
datacells = datacells.add(cellRows);
}
return datacells;
}
private static ColWidthOrPct tryExtractTableWidth(SimplifiedHTMLTable table)
{
elmevio.reportschema.@base.Length tableLength = table.getStyle().tryGetWidth();
ColWidthOrPct tableWidthOrPct = (tableLength == null) ? null : Utils.lengthToColWidthOrPct(tableLength);
return tableWidthOrPct;
}
private static NonReqColWidthOrPctArray extractExplicitColWidths(SimplifiedHTMLTable table)
{
int rowCount = table.getCells().size();
NonReqColWidthOrPctArray colWidths;
if (rowCount == 0)
{
colWidths = NonReqColWidthOrPctArray.EMPTY;
}
else
{
// The column count comes from the first row; extractFromCells expects every row to have at least
// that many cells.
int columnCount = table.getCells().get(0).size();
NonReqColWidthOrPctArray colgroupWidths;
colgroupWidths = extractFromColGroups(table.getColGroups(), columnCount);
colWidths = extractFromCells(table.getCells(), colgroupWidths, rowCount, columnCount);
}
return colWidths;
}
private static NonReqColWidthOrPctArray extractFromColGroups(SimplifiedHTMLColGroups colGroups, int colCount)
{
NonReqColWidthOrPctArray colWidths;
if (colCount == 0)
{
colWidths = NonReqColWidthOrPctArray.EMPTY;
}
else
{
NonReqColWidthOrPctArray widths = NonReqColWidthOrPctArray.EMPTY;
for (int i = 0; i < colGroups.size(); i++)
{
SimplifiedHTMLColGroup colGroup = colGroups.get(i);
Length length = colGroup.getStyle().tryGetWidth();
NonReqColWidthOrPct groupWidth = Utils.lengthToNonReqColWidthOrPct(length);
// A colgroup without col children repeats its own width span times; with cols, each col sets its
// own entries and falls back to the group width.
if (colGroup.getCols().size() == 0)
{
for (int k = 0; k < colGroup.getSpan(); k++)
{
widths = widths.add(groupWidth);
if (widths.size() == colCount)
{
// Stops once colCount entries exist, so declarations beyond the column count are ignored.
return widths;
}
}
}
else
{
widths = extractFromCols(widths, colGroup, groupWidth, colCount);
if (widths.size() == colCount)
{
return widths;
}
}
}
// Columns left undeclared are padded with unset entries. For example, 4 columns and one colgroup
// of span 2 at 100px give [100px, 100px, unset, unset].
for (int i = widths.size(); i < colCount; i++)
{
widths = widths.add(NonReqColWidthOrPct.create(null));
}
colWidths = widths;
}
return colWidths;
}
private static NonReqColWidthOrPctArray extractFromCols(NonReqColWidthOrPctArray widths, SimplifiedHTMLColGroup colGroup, NonReqColWidthOrPct groupWidth, int colCount)
{
for (int i = 0; i < colGroup.getCols().size(); i++)
{
SimplifiedHTMLCol col = colGroup.getCols().get(i);
Length length = col.getStyle().tryGetWidth();
NonReqColWidthOrPct width = Utils.lengthToNonReqColWidthOrPct(length);
for (int j = 0; j < col.getSpan(); j++)
{
// A col without its own width inherits the group's width, which may itself be unset.
if (width.tryGetWidthOrPct() == null)
{
widths = widths.add(groupWidth);
}
else
{
widths = widths.add(width);
}
if (widths.size() == colCount)
{
return widths;
}
}
}
return widths;
}
private static NonReqColWidthOrPctArray extractFromCells(SimplifiedHTMLTableRows cells, NonReqColWidthOrPctArray widths, int rowCount, int colCount)
{
for (int j = 0; j < colCount; j++)
{
// Columns already set from colgroups keep that width; cell widths only fill the gaps.
if (widths.get(j).tryGetWidthOrPct() != null)
{
continue;
}
for (int i = 0; i < rowCount; i++)
{
SimplifiedHTMLTableCellStyle style = cells.get(i).get(j).tryGetStyle();
if (style != null)
{
Length cLength = style.tryGetWidth();
if (cLength != null)
{
ColWidthOrPct cWidthPct = Utils.lengthToColWidthOrPct(cLength);
widths = widths.put(j, NonReqColWidthOrPct.create(cWidthPct));
// Scanning top down, the first row whose cell states a width sets the column, and later rows are
// not consulted.
break;
}
}
}
}
return widths;
}
}
}
