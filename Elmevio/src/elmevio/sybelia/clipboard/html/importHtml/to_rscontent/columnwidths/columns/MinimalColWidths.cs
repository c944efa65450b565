/*
 * Computes the least width that imported content needs, so that columns can be sized from it.
 * extract walks the content's elements in order. A paragraph's width is its widest unbroken run:
 * text is split into words, runs are joined across non-breaking spaces, and the left and right
 * margins are added. A table is sized column by column from its cells, and each cell's content is
 * sized by this same routine, recursively. The widest element gives the content width, and the
 * tables' data is collected in document order. Each table is matched to its explicit data by a
 * running counter that is threaded through the element loop.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using elmevio.reportschema.@base;
    using elmevio.reportschema.document;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
    using elmevio.sybelia.common;

    using ocean.common;

    using java.lang;
    using java.util;

public partial class MinimalColWidths
{
    
    /// <summary>
    /// Measures the width of a word in a font. It is used only by the word splitting in
    /// getLongestWordLen.
    /// </summary>
    private readonly TextMetrics tm;

    public MinimalColWidths(TextMetrics tm)
    {
        this.tm = tm;
    }

    public virtual MinContentData extract(RSContent rsContent, ExplicitContentData explicitData)
{
MinContentData minData = this.getMinimalContentData(rsContent, explicitData);
return minData;
}

private MinContentData getMinimalContentData(RSContent rContent, ExplicitContentData explData)
{
RSContentElems content = rContent.getElems();
ColWidth maxContentWidth = ColWidth.create(0L);
MinTableContent tables = MinTableContent.EMPTY;
// Counts the tables met so far. Each call returns the counter, and the next element reads that
// value back.
int iter = 0;

int I;

for (I = 0; I < content.size(); ++I)
{
RSContentElem elemInContent = content.get(I);
MinTableDataAndElemWidth dataAndWidth = this.getMinimalContentWidth(elemInContent, explData, iter);
MinTableData dataOrNull = dataAndWidth.tryGetMinTableData();

if (dataOrNull != null)
{
tables = tables.add(dataOrNull);
}

iter = dataAndWidth.getIterTable();
ColWidth colWidth = dataAndWidth.getElemWidth();

// The content width is the maximum over the elements, not their sum. For example, widths 120 and
// 300 give 300. Empty content gives 0.
if (Utils.lesser(maxContentWidth, colWidth))
{
maxContentWidth = colWidth;
}
}

MinContentData minData = MinContentData.create(maxContentWidth, tables);
return minData;
}

private MinTableDataAndElemWidth getMinimalContentWidth(RSContentElem elem, ExplicitContentData explData, int iterTable)
{
ColWidth elemWidth = ColWidth.create(0L);
MinTableData minTD = null;

if (elem.isPar())
{
elemWidth = this.getMinimalContentWidth(elem.asPar());
}
else if (elem.isTable())
{
ExplicitTableContent tables = explData.getTableContent();
// This is a post-increment. This table reads entry iterTable, and the raised counter goes back in
// the result, so the next table reads the following entry.
int tableIndex = iterTable++;
ExplicitTableData explTableData = tables.get(tableIndex);
minTD = this.getMinimalContentWidths(elem.asTable(), explTableData);
elemWidth = minTD.getTableWidth();
}
else if (elem.isGrid())
{
}
else if (elem.isIter())
{
}
else if (elem.isPageBr())
{
}
else if (elem.isChart())
{
}
else
{
// Grids, iterators, page breaks and charts give zero width and no table data. They also leave the
// table counter unchanged. Any other kind throws.
throw Err.errM(elem);
}

MinTableDataAndElemWidth minTableDataAndElemWidth = MinTableDataAndElemWidth.create(elemWidth, minTD, iterTable);
return minTableDataAndElemWidth;
}

private ColWidth getMinimalContentWidth(RSPar par)
{
ColWidth maxWidth = ColWidth.create(0L);
RSParElems content = par.getElems();
ColWidth accumWidth = ColWidth.create(0L);
bool previousIsNbsp = false;

int i;

for (i = 0; i < content.size(); ++i)
{
RSParElem elemInContent = content.get(i);

// The running width restarts at each element unless this element or the one before it is a
// non-breaking space. So for text "ab", then a nbsp, then text "cd", all three widths add into one
// run.
if (!this.isNbsp(elemInContent) && !previousIsNbsp)
{
accumWidth = ColWidth.create(0L);
}

if (this.isNbsp(elemInContent))
{
previousIsNbsp = true;
}
else
{
previousIsNbsp = false;
}

ColWidth colWidth = this.getMinimalContentWidth(elemInContent);
accumWidth = Utils.addWidths(accumWidth, colWidth);

if (Utils.lesser(maxWidth, accumWidth))
{
maxWidth = accumWidth;
}
}

// Margins are added once, to the widest run, not to each run.
ColWidth margins = this.getMargins(par);
ColWidth result = Utils.addWidths(maxWidth, margins);
return result;
}

private ColWidth getMargins(RSPar par)
{
ColWidth leftWidth = Utils.lengthToColWidth(par.getMargin().getLeft());
ColWidth rightWidth = Utils.lengthToColWidth(par.getMargin().getRight());
ColWidth sumWidth = Utils.addWidths(leftWidth, rightWidth);
return sumWidth;
}

private ColWidth getMinimalContentWidth(RSParElem rsParElem)
{
RSParElemKind elemKind = rsParElem.getKind();
RSFont fontOrNull;
ColWidth result;

if (elemKind.isText())
{
fontOrNull = rsParElem.getFont();
result = this.getMinimalContentWidth(elemKind.asText(), fontOrNull);
}
else if (elemKind.isExpr())
{
// Expressions and line breaks add no width.
result = ColWidth.create(0L);
}
else if (elemKind.isBr())
{
result = ColWidth.create(0L);
}
else if (elemKind.isHTab())
{
// Tabs, non-breaking spaces and anchors are measured as short strings in the element's own font.
RSFont font = rsParElem.getFont();
result = this.getMinimalContentWidth("\t", font);
}
else if (elemKind.isNbsp())
{
RSFont font = rsParElem.getFont();
result = this.getMinimalContentWidth(" ", font);
}
else if (elemKind.isImage())
{
RSImage image = elemKind.asImage();
// An image counts at its full width, converted to column units.
result = Utils.imageWidthToColWidth(image.getWidth());
}
else if (elemKind.isAnchor())
{
RSFont font = rsParElem.getFont();
result = this.getMinimalContentWidth(" ", font);
}
else
{
throw Err.errM(elemKind);
}

return result;
}

private bool isNbsp(RSParElem rsParElem)
{
RSParElemKind elemKind = rsParElem.getKind();
bool result;

if (elemKind.isText())
{
result = false;
}
else if (elemKind.isExpr())
{
result = false;
}
else if (elemKind.isBr())
{
result = false;
}
else if (elemKind.isHTab())
{
result = false;
}
else if (elemKind.isNbsp())
{
result = true;
}
else if (elemKind.isImage())
{
result = false;
}
else if (elemKind.isAnchor())
{
result = false;
}
else
{
throw Err.errM(elemKind);
}

return result;
}

private ColWidth getMinimalContentWidth(string text, RSFont rsFont)
{
// The correction is added once per text, in text-metric units, before the result is converted to
// column units.
long darwinTextWidth = this.getLongestWordLen(text, rsFont) + Utils.textMetricsCorrection();
ColWidth colWidth = Utils.textMetricsToColWidth(darwinTextWidth);
return colWidth;
}

private long getLongestWordLen(string text, RSFont rsFont)
{
long longestWordLen = 0L;
StringBuffer word = new StringBuffer();
int K;

for (K = 0; K < StringImpl.length(text); ++K)
{
char ch = StringImpl.charAt(text, K);

// Space, newline, carriage return and tab end a word. Two separators in a row produce an empty
// word, and that empty word is measured too.
if (ch != ' ' && ch != '\n' && ch != '\r' && ch != '\t')
{
word = word.append(ch);
}
else
{
long wordLen = this.tm.getTextWidth(word.ToString(), rsFont);
word = new StringBuffer();

if (wordLen > longestWordLen)
{
longestWordLen = wordLen;
}
}
}

// The last word has no separator after it, so it is measured after the loop. For "ab cde", the
// loop measures "ab" and this line measures "cde".
long lastWordLen = this.tm.getTextWidth(word.ToString(), rsFont);

if (lastWordLen > longestWordLen)
{
longestWordLen = lastWordLen;
}

long result = longestWordLen;
return result;
}

private ColWidth selectMinWidth(ColWidth contentWidth, ColWidthOrPct explOrNull)
{
ColWidth result;

if (explOrNull == null)
{
result = contentWidth;
}
else
{
ColWidthOrPct explOrPct = explOrNull;

if (explOrPct.isWidth())
{
// An explicit width can only raise the result. With content 300, an explicit 500 gives 500, while
// content 600 stays 600.
if (Utils.lesser(contentWidth, explOrPct.asWidth()))
{
result = explOrPct.asWidth();
}
else
{
result = contentWidth;
}
}
else if (explOrPct.isPct())
{
// A percentage does not affect the minimal width.
result = contentWidth;
}
else
{
throw Err.errM(explOrPct);
}
}

return result;
}

/// <summary>
/// Minimal widths of a table: each column is as wide as its widest single-column cell, a cell
/// spanning several columns widens them evenly by what they lack, an explicit column width
/// raises its column, and the table is the sum of its columns, raised by an explicit table width.
/// The cells' own minimal data is kept row by row.
/// </summary>
private MinTableData getMinimalContentWidths(RSTable table, ExplicitTableData explData)
{
int numCols = table.getCols().size();
long[] colMin = new long[numCols];
RSTableRows rows = table.getRows();
MinContentData[][] cells = new MinContentData[rows.size()][];
ExplicitDataCells explCells = explData.getDataCells();
int I;

// First the single-column cells, then the spanning ones against the widths so found.
for (int pass = 0; pass < 2; ++pass)
{
for (I = 0; I < rows.size(); ++I)
{
RSTableCells rowCells = rows.get(I).getCells();
if (pass == 0)
{
cells[I] = new MinContentData[rowCells.size()];
}
int col = 0;
int J;

// Cells past the last column are not visited.
for (J = 0; J < rowCells.size() && col < numCols; ++J)
{
RSTableCell cell = rowCells.get(J);
// A colspan below 1 counts as 1. A span that runs past the right edge is clipped: with 4 columns,
// a span of 3 starting at column 3 becomes 1.
int span = cell.getColspan() < 1 ? 1 : cell.getColspan();
if (col + span > numCols)
{
span = numCols - col;
}
if (pass == 0)
{
// Pass 0 sizes the cell's content recursively, using the explicit data at the same row and cell
// index. It caches the result, and pass 1 reads it back.
cells[I][J] = this.getMinimalContentData(cell.getCell().getContent(), explCells.get(I).get(J));
}
long w = cells[I][J].getWidth().getLen();
if (span == 1 && pass == 0)
{
colMin[col] = Math.max(colMin[col], w);
}
else if (span > 1 && pass == 1)
{
long sum = 0;
for (int K = col; K < col + span; ++K)
{
sum += colMin[K];
}
// Only a shortfall widens the columns. A cell of 100 over columns 30, 40 and 20 (sum 90) lacks 10,
// which is shared as 3, 3 and 4. A cell that is already covered adds nothing. Spanning cells are
// applied in row order, so earlier additions count toward later sums.
long lack = w - sum;
for (int K = col; lack > 0 && K < col + span; ++K)
{
// The remainder of the even share goes to the last spanned column.
long share = K == col + span - 1 ? lack - (lack / span) * (span - 1) : lack / span;
colMin[K] += share;
}
}
col += span;
}
}
}

ColWidthArray colWidths = ColWidthArray.EMPTY;
NonReqColWidthOrPctArray explCols = explData.getColWidths();
long total = 0;

for (I = 0; I < numCols; ++I)
{
// The explicit column list may be shorter than the column count. Absent entries, or entries that
// yield null, mean no explicit width.
ColWidthOrPct explColOrNull = I < explCols.size() ? explCols.get(I).tryGetWidthOrPct() : null;
ColWidth colWidth = this.selectMinWidth(ColWidth.create(colMin[I]), explColOrNull);
colWidths = colWidths.add(colWidth);
total += colWidth.getLen();
}

// The table width is the sum of the chosen column widths, raised by any explicit table width.
ColWidth tableWidth = this.selectMinWidth(ColWidth.create(total), explData.tryGetTableWidth());
MinTableData result = MinTableData.create(tableWidth, colWidths, this.createFromMutable(cells));
return result;
}

/// <summary>
/// Copies the per-row array into an immutable MinDataCells, row by row, keeping each row's cell
/// order. Each row and each cell first goes through Err.errN.
/// </summary>
private MinDataCells createFromMutable(MinContentData[][] mutableMinDataTable)
{
MinDataCells resultTable = MinDataCells.EMPTY;
int I;

for (I = 0; I < mutableMinDataTable.Length; ++I)
{
MinDataRow resultRow = MinDataRow.EMPTY;
MinContentData[] mutableRow = mutableMinDataTable[I];
Err.errN(mutableRow);
int J;

for (J = 0; J < mutableRow.Length; ++J)
{
MinContentData resultData = mutableRow[J];
Err.errN(resultData);
resultRow = resultRow.add(resultData);
}

resultTable = resultTable.add(resultRow);
}

MinDataCells result = resultTable;
return result;
}


/// <summary>
/// Runs ObjectImpl.clone on this object, then returns the shallow copy from base.MemberwiseClone.
/// The copy shares the same TextMetrics.
/// </summary>
[JavaFlags(4227076)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone()
{
ObjectImpl.clone(this);
object result = base.MemberwiseClone();
return result;
}


/// <summary>
/// Hands the text form to ObjectImpl.jloToString.
/// </summary>
[JavaFlags(4227073)]
public override string ToString()
{
string result = ObjectImpl.jloToString(this);
return result;
}
}
}
