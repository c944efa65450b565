/*
 * Lays out the part of a grid that fits on one page and returns it as a SingleGridRgn, or null
 * when even the headers or the first detail row cannot be placed. tryLayout builds a GridLayouter
 * whose constructor fixes column visibility, widths and x positions; tryDoLayout then stacks
 * header, page header, detail rows and footers from top to bottom, with curH as the running
 * height. Every row goes through GridRowLayouter with the same column arrays, and each row's cell
 * Y values are shifted by the height above it. The result also carries where the next page must
 * resume: before a row, inside a split row, or at the grid's end.
 */
using System;
using com.ms.vjsharp.util;
using elmevio.sybelia.common;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.layout.typeset;
using elmevio.sybelia.layout.types;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;
using jlNegativeArraySizeException = java.lang.NegativeArraySizeException;
namespace elmevio.sybelia.layout.@base {
	
	
	
	
	public sealed class GridLayouter {
		/// <summary>
		/// Share of the remaining height that a header or page header may use; getLayDimFract holds
		/// back the other 20 percent.
		/// </summary>
		private const double MAX_HEADER_FRACT = 0.8d;
		
		private readonly GridNode node;
		
		private readonly RowItemPos breakToFitOrNull;
		
		private readonly bool showHidden;
		
		/// <summary>
		/// numCol is read from the node after cellVisible is built, and both come from
		/// node.getNumCols(), so their lengths agree.
		/// </summary>
		private readonly int numCol;
		
		private readonly int numRows;
		
		/// <summary>
		/// Index of the rightmost shown column, or 0 when no column is shown.
		/// </summary>
		private readonly int lastNotHiddenCol;
		
		/// <summary>
		/// colW and colX hold each column's width and left edge in logical pixels and are indexed
		/// by column, shown or not.
		/// </summary>
		private readonly long[] colW;
		
		private readonly long[] colX;
		
		/// <summary>
		/// One entry per column; true when the column takes part in layout.
		/// </summary>
		private readonly bool[] cellVisible;
		
		private readonly long tableW;
		
		private readonly bool avoidBreakingRows;
		
		private readonly bool headerVisible;
		
		private readonly bool pageHeaderVisible;
		
		private readonly bool detailVisible;
		
		private readonly ElemLayouter elemLayouter;
		
		private readonly GridSelAccessor gridSel;
		
		private readonly LayDim pageDim;
		
		private readonly RowLinePtr gridStart;
		
		/// <summary>
		/// Row index of gridStart, which is the first detail row this page can hold.
		/// </summary>
		private readonly int firstRowIx;
		
		private readonly bool addBorderThickness;
		
		public static SingleGridRgn tryLayout(GridNode node, LayDim dim, GridSelAccessor sel, RowLinePtr start, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden) {
			GridLayouter gridLayouter = new GridLayouter(node, dim, sel, breakToFitOrNull, elemLayouter, showHidden, start);
			SingleGridRgn result = gridLayouter.tryDoLayout();
			return result;
		}
		/// <summary>
		/// The order matters: cellVisible must exist before column widths are computed from it, and
		/// numRows and gridStart must be set before the visibility flags at the end read them.
		/// </summary>
		private GridLayouter(GridNode node, LayDim layDim, GridSelAccessor sel, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, RowLinePtr start) {
			this.node = node;
			pageDim = layDim;
			gridSel = sel;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			gridStart = start;
			avoidBreakingRows = node.getRS().getAvoidBreakingRows();
			firstRowIx = getRowIx(start);
			cellVisible = calculateCellVisibility(node, sel, showHidden);
			lastNotHiddenCol = calculateLastNotHiddenCol(cellVisible);
			numCol = node.getNumCols();
			numRows = node.getNumRows();
			LengthArray lengthArray = ColumnWidths.calcColWidths(node.getRS(), layDim.getW(), cellVisible);
			colW = ColumnWidths.asLogPx(lengthArray);
			colX = ColumnWidths.calcX(lengthArray);
			tableW = ColumnWidths.totalSum(lengthArray);
			this.breakToFitOrNull = breakToFitOrNull;
			addBorderThickness = node.getRS().getAddBorderThickness();
			headerVisible = isHeaderVisible();
			pageHeaderVisible = isPageHeaderVisible();
			detailVisible = isDetailVisible();
		}

		private bool isHeaderVisible() {
			int result;
			if (!hasHeader() || !showHidden && node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createHeader()), gridSel.getSelValues()))
				result = 0;
			else
				result = 1;
			return result != 0;
		}

		private bool isPageHeaderVisible() {
			int result;
			if (!hasPageHeader() || !showHidden && node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createPageHeader()), gridSel.getSelValues()))
				result = 0;
			else
				result = 1;
			return result != 0;
		}

		/// <summary>
		/// False when the detail row is hidden and showHidden is off, or when the grid has no rows.
		/// </summary>
		private bool isDetailVisible() {
			int result;
			if (!showHidden && node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createDetail()), gridSel.getSelValues()) || numRows == 0)
				result = 0;
			else
				result = 1;
			return result != 0;
		}

		/// <summary>
		/// Example: [true, false, true, false] gives 2; all false also gives 0.
		/// </summary>
		private static int calculateLastNotHiddenCol(bool[] cellVisible) {
			int result = 0;
			for (int i = 0; i < cellVisible.Length; i++) {
				if (cellVisible[i])
					result = i;
			}
			return result;
		}
		
		/// <summary>
		/// Negative column counts throw explicitly instead of reaching the array allocation. With
		/// showHidden every column is shown; otherwise a column is shown when its whole-column
		/// modifiers do not hide it.
		/// </summary>
		private static bool[] calculateCellVisibility(GridNode node, GridSelAccessor sel, bool showHidden) {
			int numCols = node.getNumCols();
			if (numCols >= 0) {
				
			} else {
				throw new jlNegativeArraySizeException();
			}
			bool[] array = new bool[numCols];
			int i;
			if (showHidden) {
				for (i = 0; i < array.Length; i++) {
					array[i] = true;
				}
			} else {
				for (int j = 0; j < array.Length; j++) {
					array[j] = node.isHidden(sel.getWholeColModifiers(node.getRS(), j), sel.getSelValues()) ^ true;
				}
			}
			bool[] result = array;
			return result;
		}
		
		/// <summary>
		/// Heights run top-down from 0. A null from the headers or the details means nothing fits
		/// here; with detail hidden the grid counts as finished on this page. Cells are gathered in
		/// order headers, details, footers, and the final curH becomes the region's height.
		/// </summary>
		private SingleGridRgn tryDoLayout() {
			long curH = 0L;
			GridRowsRgns gridRowsRgns = tryLayoutHeaders(curH, detailVisible);
			SingleGridRgn result;
			if (gridRowsRgns == null) {
				result = null;
			} else {
				long totalH = gridRowsRgns.getTotalH();
				curH += totalH;
				bool onlyDetail = false;
				GridRowsRgnsWithLast gridRowsRgnsWithLast;
				RowItemPos rowItemPos;
				if (detailVisible) {
					gridRowsRgnsWithLast = tryLayoutDetails(curH);
					if (gridRowsRgnsWithLast == null) {
						return null;
					}
					// The page holds nothing but the rest of a row that was split on the page
					// before. The headers are thrown away and the row is placed again from the
					// top, so curH loses the headers' height.
					onlyDetail = isOnlyDetailWanted(gridRowsRgnsWithLast);
					if (onlyDetail) {
						gridRowsRgnsWithLast = relayoutOnlyDetail(gridRowsRgnsWithLast.getLastRow(), totalH);
						curH -= totalH;
						gridRowsRgns = GridRowsRgns.create(GCellRgns.EMPTY, 0L, 0);
					}
					curH += gridRowsRgnsWithLast.getRows().getTotalH();
					rowItemPos = createTableBreak(gridRowsRgnsWithLast);
				} else {
					gridRowsRgnsWithLast = GridRowsRgnsWithLast.create(GridRowsRgns.create(GCellRgns.EMPTY, 0L, 0), SingleGCellRgns.EMPTY, false, false);
					rowItemPos = RowItemPos.createLast();
				}
				bool isGridEnd = GridLayouter.isGridEnd(rowItemPos);
				int lastRowIx = GridLayouter.getLastRowIx(gridRowsRgnsWithLast.getRows(), firstRowIx);
				GridRowsRgns footerRows = layoutFooters(lastRowIx, isGridEnd, curH, onlyDetail);
				curH += footerRows.getTotalH();
				GCellRgns gCellRgns = gridRowsRgns.getCells();
				gCellRgns = concat(gCellRgns, gridRowsRgnsWithLast.getRows().getCells());
				gCellRgns = concat(gCellRgns, footerRows.getCells());
				result = this.result(gCellRgns, rowItemPos, gridRowsRgnsWithLast.getRows().getRowsNum(), isGridBegin(gridStart), isGridEnd, curH, gridRowsRgnsWithLast.getNextFromNewPage());
			}
			return result;
		}
		
		/// <summary>
		/// GCellRgns.add returns a collection that is assigned back, so the result is built cell by
		/// cell with b's cells after a's.
		/// </summary>
		private GCellRgns concat(GCellRgns a, GCellRgns b) {
			for (int i = 0; i < b.size(); i++) {
				a = a.add(b.get(i));
			}
			GCellRgns result = a;
			return result;
		}
		
		/// <summary>
		/// Footer and page-footer heights are measured once, before the loop, and reserved below
		/// each row. Rows are added until one does not fit, a row is split, a forced break or a
		/// new-page request is met, or the last grid row is placed. Returns null when not even one
		/// row was taken.
		/// </summary>
		private GridRowsRgnsWithLast tryLayoutDetails(long curH) {
			long startH = curH;
			long footerH = calcFooterH(curH);
			long pageFooterH = calcPageFooterH(curH);
			SingleGCellRgns singleGCellRgns = tryLayoutDetail(gridStart, curH, firstRowIx, footerH, pageFooterH);
			GCellRgns gCellRgns = GCellRgns.EMPTY;
			SingleGCellRgns lastRow = null;
			int rowsAdded = 0;
			int curRowIx = firstRowIx - 1;
			bool rowBreakAvoided = false;
			bool nextFromNewPage = false;
			long rowH;
			while (singleGCellRgns != null) {
				rowH = GridLayouter.getRowH(singleGCellRgns);
				// The first row on an empty page is always kept, even if split, because no later
				// page has more room for it.
				if (curRowIx != firstRowIx - 1 || !pageDim.isEmptyPage()) {
					// With avoidBreakingRows set and no forced break, a row that did not fit whole
					// is dropped. rowBreakAvoided tells the caller the break was avoided.
					if (dontBreakRow(singleGCellRgns)) {
						rowBreakAvoided = true;
						break;
					}
				}
				lastRow = singleGCellRgns;
				curRowIx++;
				// Each row's cells are stored at the height reached so far; curH then grows by the
				// row's height.
				gCellRgns = GridLayouter.concatExtractedRow(gCellRgns, lastRow, curH, false);
				curH += rowH;
				rowsAdded++;
				if (fixedBreakReached(lastRow, curRowIx))
					break;
				if (!GridLayouter.isWholeRowLayouted(lastRow))
					break;
				nextFromNewPage = isNextFromNewPage(lastRow);
				if (nextFromNewPage)
					break;
				if (curRowIx == numRows - 1)
					break;
				// The next row starts whole, before curRowIx + 1; a null result ends the loop and
				// keeps what was placed.
				singleGCellRgns = tryLayoutDetail(RowLinePtr.createBeforeRow(curRowIx + 1), curH, firstRowIx, footerH, pageFooterH);
			}
			GridRowsRgnsWithLast result = tryGetResult(lastRow, gCellRgns, rowsAdded, rowBreakAvoided, curH - startH, nextFromNewPage);
			return result;
		}
		
		/// <summary>
		/// True when any cell asks for the content after it to start on a new page.
		/// </summary>
		private bool isNextFromNewPage(SingleGCellRgns row) {
			for (int i = 0; i < row.size(); i++) {
				if (row.get(i).getNextFromNewPage()) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// A null last row means no row was placed, so the caller gets null and drops the page.
		/// </summary>
		private GridRowsRgnsWithLast tryGetResult(SingleGCellRgns rowOrNull, GCellRgns allCells, int rowsAdded, bool rowBreakAvoided, long totalH, bool nextFromNewPage) {
			GridRowsRgnsWithLast result;
			if (rowOrNull == null) {
				result = null;
			} else {
				GridRowsRgns gridRowsRgns = GridRowsRgns.create(allCells, totalH, rowsAdded);
				GridRowsRgnsWithLast gridRowsRgnsWithLast = GridRowsRgnsWithLast.create(gridRowsRgns, rowOrNull, rowBreakAvoided, nextFromNewPage);
				result = gridRowsRgnsWithLast;
			}
			return result;
		}
		
		/// <summary>
		/// Dropping a row happens only when no forced break is given, avoidBreakingRows is on and
		/// the row was split.
		/// </summary>
		private bool dontBreakRow(SingleGCellRgns row) {
			int result;
			if (breakToFitOrNull != null || !avoidBreakingRows || isWholeRowLayouted(row))
				result = 0;
			else
				result = 1;
			return result != 0;
		}
		
		/// <summary>
		/// The row at gridStart is laid out again from height 0 with no footer room reserved. If it
		/// now finishes and it is the grid's last row, the row passed in is used instead. The
		/// result always holds one row, and its nextFromNewPage comes from the row passed in.
		/// </summary>
		private GridRowsRgnsWithLast relayoutOnlyDetail(SingleGCellRgns row, long headersH) {
			SingleGCellRgns singleGCellRgns;
			if (isWholeRowLayouted(row))
				singleGCellRgns = moveUp(row, headersH);
			else {
				singleGCellRgns = tryLayoutDetail(gridStart, 0L, getRowIx(gridStart), 0L, 0L);
				if (singleGCellRgns == null)
					SybeliaErr.err();
				if (isWholeRowLayouted(singleGCellRgns) && getRowIx(gridStart) == node.getNumRows() - 1)
					singleGCellRgns = moveUp(row, headersH);
			}
			GCellRgns gCellRgns = concatExtractedRow(GCellRgns.EMPTY, singleGCellRgns, 0L, false);
			long rowH = getRowH(singleGCellRgns);
			GridRowsRgnsWithLast result = GridRowsRgnsWithLast.create(GridRowsRgns.create(gCellRgns, rowH, 1), singleGCellRgns, false, isNextFromNewPage(row));
			return result;
		}
		
		/// <summary>
		/// Each header row gets the height left by getLayDimFract and must fit whole, unless the
		/// page is empty, or the whole grid fails. The two shown-checks repeat isHeaderVisible and
		/// isPageHeaderVisible.
		/// </summary>
		private GridRowsRgns tryLayoutHeaders(long curH, bool isDetailVisible) {
			bool q = true;
			long startH = curH;
			int rowsAdded = 0;
			GCellRgns gCellRgns = GCellRgns.EMPTY;
			int i;
			if (!hasHeader() || !showHidden && node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createHeader()), gridSel.getSelValues()))
				i = 0;
			else
				i = 1;
			bool showHeader = i != 0;
			int j;
			if (!hasPageHeader() || !showHidden && node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createPageHeader()), gridSel.getSelValues()))
				j = 0;
			else
				j = 1;
			bool showPageHeader = j != 0;
			GridRowsRgns result;
			if (showHeader) {
				SingleGCellRgns singleGCellRgns = tryLayoutHeader(getLayDimFract(curH));
				if (!fitsWhole(singleGCellRgns)) {
					return null;
				}
				GCellRgns gCellRgns2 = gCellRgns;
				SingleGCellRgns singleGCellRgns2 = singleGCellRgns;
				long rowY = curH;
				int belowHeader;
				// The header is drawn with an additional border only when neither a page header
				// nor detail rows follow it.
				if (!showPageHeader && !isDetailVisible)
					belowHeader = 0;
				else
					belowHeader = 1;
				gCellRgns = concatExtractedRow(gCellRgns2, singleGCellRgns2, rowY, (belowHeader ^ 1) != 0);
				curH += getRowH(singleGCellRgns);
				rowsAdded++;
			}
			if (showPageHeader) {
				// Starting before row 5 passes row 5; starting inside row 5 passes row 6, since
				// row 5 was partly printed already.
				int pageHeaderRowIx = getPageHeaderRowIx(gridStart);
				SingleGCellRgns singleGCellRgns3 = tryLayoutPageHeader(pageHeaderRowIx, getLayDimFract(curH));
				if (!fitsWhole(singleGCellRgns3)) {
					return null;
				}
				// isDetailVisible ^ q is true only when no detail rows follow the page header.
				gCellRgns = concatExtractedRow(gCellRgns, singleGCellRgns3, curH, isDetailVisible ^ q);
				curH += getRowH(singleGCellRgns3);
				rowsAdded++;
			}
			result = GridRowsRgns.create(gCellRgns, curH - startH, rowsAdded);
			return result;
		}

		/// <summary>
		/// Page footer comes before footer. With emptyFootersWanted nothing is laid out and the
		/// height is 0, so no border thickness is added either.
		/// </summary>
		private GridRowsRgns layoutFooters(int lastRowIx, bool isGridEnd, long curH, bool emptyFootersWanted) {
			long startH = curH;
			int rowsAdded = 0;
			GCellRgns gCellRgns = GCellRgns.EMPTY;
			int i;
			if (!hasPageFooter(isGridEnd) || !showHidden && node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createPageFooter()), gridSel.getSelValues()))
				i = 0;
			else
				i = 1;
			bool showPageFooter = i != 0;
			int j;
			if (!hasFooter(isGridEnd) || !showHidden && node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createFooter()), gridSel.getSelValues()))
				j = 0;
			else
				j = 1;
			bool showFooter = j != 0;
			if (!emptyFootersWanted) {
				if (showPageFooter) {
					// The page footer gets the additional border only when no header, page header
					// or detail row is shown above it.
					SingleGCellRgns singleGCellRgns = layoutPageFooter(lastRowIx, isGridEnd, curH);
					int k;
					if (!headerVisible && !pageHeaderVisible && !detailVisible)
						k = 0;
					else
						k = 1;
					bool z = (k ^ 1) != 0;
					gCellRgns = concatExtractedRow(gCellRgns, singleGCellRgns, curH, z);
					curH += getRowH(singleGCellRgns);
					rowsAdded++;
				}
				if (showFooter) {
					SingleGCellRgns singleGCellRgns2 = layoutFooter(lastRowIx, curH, isGridEnd);
					int l;
					// The footer's additional border also needs the page footer to be absent.
					if (!headerVisible && !pageHeaderVisible && !detailVisible && !showPageFooter)
						l = 0;
					else
						l = 1;
					bool z2 = (l ^ 1) != 0;
					gCellRgns = concatExtractedRow(gCellRgns, singleGCellRgns2, curH, z2);
					curH += getRowH(singleGCellRgns2);
					rowsAdded++;
				}
				// The closing border height is added once: footer borders if a footer ends the
				// grid here, else page-footer borders, else the grid's bottom border.
				if (addBorderThickness) {
					if (hasFooter(isGridEnd))
						curH += calcLinesH(node.getFooterHBorders());
					else if (hasPageFooter(isGridEnd))
						curH += calcLinesH(node.getPageFooterHBorders());
					else
						curH += calcLinesH(node.getRS().getBorder().getBottom());
				}
			}
			GridRowsRgns result = GridRowsRgns.create(gCellRgns, curH - startH, rowsAdded);
			return result;
		}
		
		/// <summary>
		/// Reserves room below a detail row. Example: footerH 50 and pageFooterH 30 give decH(80)
		/// for the last row when the node has a page footer there, and decH(30) for any other row.
		/// The first row on an empty page keeps the empty-page mark.
		/// </summary>
		private LayDim getDetailLayDim(LayDim dim, bool isFirstRow, bool isLastRow, long footerH, long pageFooterH) {
			long reservedH;
			if (isLastRow) {
				reservedH = footerH;
				if (node.hasPageFooter(isLastRow))
					reservedH += pageFooterH;
			} else
				reservedH = pageFooterH;
			dim = dim.decH(reservedH);
			if (isFirstRow && pageDim.isEmptyPage()) {
				dim = GridLayouter.setEmptyPage(dim);
			}
			LayDim result = dim;
			return result;
		}
		
		/// <summary>
		/// Compares the forced break with the break this row would leave, so laying out stops
		/// exactly at that position.
		/// </summary>
		private bool fixedBreakReached(SingleGCellRgns row, int curRowIx) {
			RowItemPos rowItemPos = breakToFitOrNull;
			bool result;
			if (rowItemPos == null)
				result = false;
			else {
				RowItemPos rowItemPos2 = createTableBreak(row, curRowIx);
				result = rowItemPos.eq(rowItemPos2);
			}
			return result;
		}
		
		/// <summary>
		/// Cell Y values are row-relative; curH turns them into grid-relative values. Example: a
		/// cell at y 0 in a row placed at curH 300 is stored at y 300. A null row adds nothing.
		/// </summary>
		private static GCellRgns concatExtractedRow(GCellRgns allCells, SingleGCellRgns rgnsOrNull, long curH, bool drawAdditional) {
			if (rgnsOrNull != null) {
				for (int i = 0; i < rgnsOrNull.size(); i++) {
					SingleGCellRgn singleGCellRgn = rgnsOrNull.get(i);
					long y = singleGCellRgn.getCell().getY();
					y += curH;
					allCells = allCells.add(singleGCellRgn.getCell().setY(y).setDrawAdditionalBorder(drawAdditional));
				}
			}
			GCellRgns result = allCells;
			return result;
		}
		
		/// <summary>
		/// Example: page height 1000 and curH 100 give (1000 - 100) * 0.2 = 180, so
		/// pageDim.decH(180) is returned. The decrease is applied to pageDim, not to
		/// pageDim.decH(curH).
		/// </summary>
		private LayDim getLayDimFract(long curH) {
			LayDim result = pageDim.decH(Utilities.doubleToLong((pageDim.getH() - curH)*(1d - MAX_HEADER_FRACT)));
			return result;
		}
		
		/// <summary>
		/// A null row never fits. On an empty page a split row is accepted; otherwise only a whole
		/// row is.
		/// </summary>
		private bool fitsWhole(SingleGCellRgns rowOrNull) {
			int result;
			if (rowOrNull == null || !pageDim.isEmptyPage() && !isWholeRowLayouted(rowOrNull))
				result = 0;
			else
				result = 1;
			return result != 0;
		}
		
		private RowItemPos createTableBreak(GridRowsRgnsWithLast detailsRows) {
			int lastRowIx = GridLayouter.getLastRowIx(detailsRows.getRows(), firstRowIx);
			SingleGCellRgns lastRow = detailsRows.getLastRow();
			RowItemPos result = createTableBreak(lastRow, lastRowIx);
			return result;
		}
		
		/// <summary>
		/// A whole row leads to the next row, or to Last when it was the grid's final row. A split
		/// row yields a pointer inside that row with one continuation per column.
		/// </summary>
		private RowItemPos createTableBreak(SingleGCellRgns row, int rowIx) {
			RowItemPos result;
			if (GridLayouter.isWholeRowLayouted(row)) {
				if (rowIx == numRows - 1)
					result = RowItemPos.createLast();
				else
					result = RowItemPos.createPos(RowLinePtr.createBeforeRow(rowIx + 1));
			} else {
				RSLinePtrOptions colsBreaks = getColsBreaks(row);
				result = RowItemPos.createPos(RowLinePtr.mkInsideRow(rowIx, colsBreaks));
			}
			return result;
		}
		
		/// <summary>
		/// Gives one entry per column, shown or not. Row cells exist only for shown columns, so cellIx
		/// steps through the cells separately from i. Hidden columns get None.
		/// </summary>
		private RSLinePtrOptions getColsBreaks(SingleGCellRgns row) {
			RSLinePtrOptions rSLinePtrOptions = RSLinePtrOptions.EMPTY;
			int cellIx = 0;
			for (int i = 0; i < cellVisible.Length; i++) {
				if (cellVisible[i]) {
					// Example: visibility [true, false, true] and cells [Line a, None] give [Line
					// a, None, None].
					RSLinePtrOption rSLinePtrOption = row.get(cellIx).getNext();
					if (rSLinePtrOption.isLine())
						rSLinePtrOptions = rSLinePtrOptions.add(RSLinePtrOption.createLine(rSLinePtrOption.asLine()));
					else if (rSLinePtrOption.isNone())
						rSLinePtrOptions = rSLinePtrOptions.add(RSLinePtrOption.createNone());
					else {
						throw SybeliaErr.err();
					}
					cellIx++;
				} else
					rSLinePtrOptions = rSLinePtrOptions.add(RSLinePtrOption.createNone());
			}
			RSLinePtrOptions result = rSLinePtrOptions;
			return result;
		}
		
		/// <summary>
		/// The region sits at (0, 0) with size tableW by curH. A before-sign is added only when the
		/// grid starts on this page and an after-sign only when it ends here. The two breaked flags
		/// tell whether this page starts, or the next one resumes, inside a row.
		/// </summary>
		private SingleGridRgn result(GCellRgns cells, RowItemPos nextBreak, int rowsAdded, bool isGridBegin, bool isGridEnd, long curH, bool nextFromNewPage) {
			int contentPos = node.getParent().getContentPos();
			DelimitingSign afterSign = null;
			DelimitingSign beforeSign = null;
			if (isGridEnd)
				afterSign = CommonSigns.mkAfterElemSign(tableW, curH, pageDim);
			if (isGridBegin)
				beforeSign = CommonSigns.mkBeforeElemSign(tableW, curH, pageDim);
			bool isHidden = node.isHidden(gridSel.getWholeElemModifiers(node.getRS()), gridSel.getSelValues());
			bool isFirstBreaked = isRowBreaked(RowItemPos.createPos(gridStart));
			bool isLastBreaked = isRowBreaked(nextBreak);
			SingleGridRgn result = SingleGridRgn.create(GridRgn.create(0L, 0L, tableW, curH, contentPos, cells, beforeSign, afterSign, mkGridColSigns(), isHidden, getRowIx(gridStart), rowsAdded, lastNotHiddenCol, isFirstBreaked, isLastBreaked), nextBreak, nextFromNewPage);
			return result;
		}
		
		/// <summary>
		/// Only the height is kept; the footer is laid out as at grid end, with numRows as the row
		/// argument.
		/// </summary>
		private long calcFooterH(long curH) {
			SingleGCellRgns singleGCellRgns;
			long rowH;
			if (node.hasFooter()) {
				singleGCellRgns = layoutFooter(numRows, curH, true);
				rowH = getRowH(singleGCellRgns);
			} else
				rowH = 0L;
			return rowH;
		}

		/// <summary>
		/// Only the height is kept, from a page footer laid out with row 0 and not at grid end.
		/// </summary>
		private long calcPageFooterH(long curH) {
			SingleGCellRgns singleGCellRgns;
			long rowH;
			if (node.hasPageFooter(false)) {
				singleGCellRgns = layoutPageFooter(0, false, curH);
				rowH = getRowH(singleGCellRgns);
			} else
				rowH = 0L;
			return rowH;
		}

		/// <summary>
		/// Takes the thickest of the first numCols lines, in logical pixels: None counts 0, the
		/// four drawn styles count their thickness, any other style throws. Example: 1, 3 and 0
		/// give 3; no columns give 0.
		/// </summary>
		private static long calcMaxThickness(RSBorderLines lines, int numCols) {
			long maxThickness = 0L;
			for (int i = 0; i < numCols; i++) {
				RSBorderLine rSBorderLine = lines.get(i);
				LineStyle lineStyle = rSBorderLine.getLineStyle();
				long thickness;
				if (lineStyle.isNone())
					thickness = 0L;
				else if (lineStyle.isDashed() || lineStyle.isDotdash() || lineStyle.isDotted() || lineStyle.isSolid())
					thickness = LengthHelper.calcLogPx(rSBorderLine.getThickness());
				else {
					throw Err.err();
				}
				maxThickness = java.lang.Math.max(thickness, maxThickness);
			}
			long result = maxThickness;
			return result;
		}
		
		private long calcLinesH(RSBorderLines lines) {
			long maxThickness = GridLayouter.calcMaxThickness(lines, numCol);
			return maxThickness;
		}
		
		/// <summary>
		/// The row is first tried with room for footer and page footer if it is the grid's last
		/// row. The first row on this page adds the grid's top border height, later rows the middle
		/// border height, each only with addBorderThickness.
		/// </summary>
		private SingleGCellRgns tryLayoutDetail(RowLinePtr start, long curH, int firstRowNo, long footerH, long pageFooterH) {
			GridSelAccessor gridSelAccessor = gridSel.trimToRow(RSIterRow.createDetail());
			int rowIx = GridLayouter.getRowIx(start);
			GridCellNode[] detailRow = node.getDetailRow(rowIx);
			bool isLastRow = rowIx == numRows - 1;
			bool isFirstRow = rowIx == firstRowNo;
			LayDim layDim = pageDim.decH(curH);
			LayDim detailLayDim = getDetailLayDim(layDim, isFirstRow, isLastRow, footerH, pageFooterH);
			long upperLineH;
			if (isFirstRow) {
				upperLineH = !addBorderThickness ? 0L : calcLinesH(node.getRS().getBorder().getTop());
			} else {
				upperLineH = !addBorderThickness ? 0L : calcLinesH(node.getRS().getBorder().getMiddle());
			}
			SingleGCellRgns singleGCellRgns = tryLayoutGridRow(start, detailRow, detailLayDim, gridSelAccessor, upperLineH);
			// The last row split with the footer reserved, so it is tried again with only the page
			// footer reserved. If it then fits whole it is refused, returning null, so it moves to
			// the next page with the footer, unless it is the first row on an empty page. If the
			// retry still splits or gives null, that result is returned.
			if (isLastRow && singleGCellRgns != null && !GridLayouter.isWholeRowLayouted(singleGCellRgns)) {
				detailLayDim = getDetailLayDim(layDim, isFirstRow, false, footerH, pageFooterH);
				singleGCellRgns = tryLayoutGridRow(start, detailRow, detailLayDim, gridSelAccessor, upperLineH);
				if (singleGCellRgns != null && GridLayouter.isWholeRowLayouted(singleGCellRgns)) {
					if (firstRowNo != rowIx || !pageDim.isEmptyPage()) {
						return null;
					}
					return singleGCellRgns;
				}
			}
			return singleGCellRgns;
		}

		private SingleGCellRgns layoutFooter(int rowNum, long curH, bool isGridEnd) {
			// The footer is placed on a dimension marked as an empty page and must give a row; a
			// null row raises an error through SybeliaErr.ensure.
			LayDim dim = GridLayouter.setEmptyPage(pageDim.decH(curH));
			long upperLineH = 0L;
			if (addBorderThickness) {
				if (hasPageFooter(isGridEnd))
					upperLineH = calcLinesH(node.getPageFooterHBorders());
				else
					upperLineH = calcLinesH(node.getRS().getBorder().getBottom());
			}
			// Above the footer is the page footer's border when one is shown here, otherwise the
			// grid's bottom border.
			SingleGCellRgns singleGCellRgns = tryLayoutGridRow(node.getFooterRow(rowNum), dim, gridSel.trimToRow(RSIterRow.createFooter()), upperLineH);
			int laidOut;
			if (singleGCellRgns == null)
				laidOut = 0;
			else
				laidOut = 1;
			SybeliaErr.ensure(laidOut != 0);
			SingleGCellRgns result = singleGCellRgns;
			return result;
		}

		/// <summary>
		/// Example: starting inside row 7, with row 7 the only detail row here and the grid ending,
		/// gives lastFooterAfterRow 7 and lastRowIx 8.
		/// </summary>
		private SingleGCellRgns layoutPageFooter(int lastRowIx, bool isGridEnd, long curH) {
			int lastFooterAfterRow = GridLayouter.getRowIx(gridStart) - 1;
			if (isRowBreaked(gridStart))
				lastFooterAfterRow++;
			if (isGridEnd && isRowBreaked(gridStart) && firstRowIx == lastRowIx)
				lastRowIx++;
			GridCellNode[] pageFooterRow = node.getPageFooterRow(lastRowIx, lastFooterAfterRow);
			long upperLineH = !addBorderThickness ? 0L : calcLinesH(node.getRS().getBorder().getBottom());
			LayDim dim = GridLayouter.setEmptyPage(pageDim.decH(curH));
			SingleGCellRgns singleGCellRgns = tryLayoutGridRow(pageFooterRow, dim, gridSel.trimToRow(RSIterRow.createPageFooter()), upperLineH);
			int laidOut;
			if (singleGCellRgns == null)
				laidOut = 0;
			else
				laidOut = 1;
			SybeliaErr.ensure(laidOut != 0);
			SingleGCellRgns result = singleGCellRgns;
			return result;
		}

		/// <summary>
		/// start comes from getPageHeaderRowIx; the same adjustment gives 4 for a page starting
		/// before row 5 and 5 for one starting inside row 5.
		/// </summary>
		private SingleGCellRgns tryLayoutPageHeader(int start, LayDim dim) {
			int lastFooterBeforeRow = GridLayouter.getRowIx(gridStart) - 1;
			if (isRowBreaked(gridStart))
				lastFooterBeforeRow++;
			GridSelAccessor gridSelAccessor = gridSel.trimToRow(RSIterRow.createPageHeader());
			dim = GridLayouter.setEmptyPage(dim);
			long upperLineH = !addBorderThickness ? 0L : calcLinesH(node.getPageHeaderHBorders());
			SingleGCellRgns result = tryLayoutGridRow(node.getPageHeaderRow(start, lastFooterBeforeRow), dim, gridSelAccessor, upperLineH);
			return result;
		}
		
		private SingleGCellRgns tryLayoutHeader(LayDim dim) {
			GridSelAccessor gridSelAccessor = gridSel.trimToRow(RSIterRow.createHeader());
			dim = GridLayouter.setEmptyPage(dim);
			long upperLineH = !addBorderThickness ? 0L : calcLinesH(node.getHeaderHBorders());
			SingleGCellRgns result = tryLayoutGridRow(node.getHeaderRow(0), dim, gridSelAccessor, upperLineH);
			return result;
		}
		
		private SingleGCellRgns tryLayoutGridRow(GridCellNode[] row, LayDim layDim, GridSelAccessor sel, long upperLineH) {
			SingleGCellRgns result = GridRowLayouter.tryLayoutRow(row, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
			return result;
		}
		
		/// <summary>
		/// An inside-row pointer resumes each column from its own continuation; a before-row
		/// pointer lays the row out from its start; any other pointer is an error.
		/// </summary>
		private SingleGCellRgns tryLayoutGridRow(RowLinePtr gridPtr, GridCellNode[] row, LayDim layDim, GridSelAccessor sel, long upperLineH) {
			SingleGCellRgns result;
			if (gridPtr.isInsideRow()) {
				RSLinePtrOptions cols = gridPtr.asInsideRow().getCols();
				result = GridRowLayouter.tryLayoutRow(cols, row, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
			} else if (gridPtr.isBeforeRow())
				result = tryLayoutGridRow(row, layDim, sel, upperLineH);
			else {
				throw SybeliaErr.err();
			}
			return result;
		}
		
		/// <summary>
		/// A footer is shown only when the node has one and the grid ends on this page.
		/// </summary>
		private bool hasFooter(bool isLastRowFinished) {
			int result;
			if (!node.hasFooter() || !isLastRowFinished)
				result = 0;
			else
				result = 1;
			return result != 0;
		}
		
		private bool hasPageFooter(bool isLastRowFinished) {
			bool result = node.hasPageFooter(isLastRowFinished);
			return result;
		}
		
		private bool hasPageHeader() {
			bool result = node.hasPageHeader(GridLayouter.isGridBegin(gridStart));
			return result;
		}
		
		/// <summary>
		/// The header appears only on the page that starts before row 0.
		/// </summary>
		private bool hasHeader() {
			int result;
			if (!node.hasHeader() || !GridLayouter.isGridBegin(gridStart))
				result = 0;
			else
				result = 1;
			return result != 0;
		}
		
		/// <summary>
		/// True only when this page started inside a row, held only that row, and did not finish
		/// the grid with it. Example: starting inside row 3 and placing just row 3 of 10 gives
		/// true.
		/// </summary>
		private bool isOnlyDetailWanted(GridRowsRgnsWithLast detailsRows) {
			SingleGCellRgns lastRow = detailsRows.getLastRow();
			int rowIx = GridLayouter.getRowIx(gridStart);
			int lastRowIx = GridLayouter.getLastRowIx(detailsRows.getRows(), rowIx);
			int result;
			if (GridLayouter.getRowIx(gridStart) != lastRowIx || lastRowIx == node.getNumRows() - 1 && GridLayouter.isWholeRowLayouted(lastRow) || !isRowBreaked(gridStart))
				result = 0;
			else
				result = 1;
			return result != 0;
		}
		
		/// <summary>
		/// One square sign of 4 pt per column, centered on the column's middle and on y 0. Example:
		/// if one point were 4 log px, colX 100 and colW 60 give middle 130, a 16 px sign at x 122
		/// and y -8.
		/// </summary>
		private GridColSigns mkGridColSigns() {
			GridColSigns gridColSigns = new GridColSigns();
			long onePt = LengthHelper.calcLogPx(LengthHelper.createPt(1d));
			long signW = 4L*onePt;
			long signH = 4L*onePt;
			for (int i = 0; i < numCol; i++) {
				long colMiddle = colX[i] + colW[i]/2L;
				long x = colMiddle - signW/2L;
				long y = -signH/2L;
				gridColSigns = gridColSigns.add(GridColSign.create(Rect.create(x, y, signW, signH)));
			}
			GridColSigns result = gridColSigns;
			return result;
		}
		
		/// <summary>
		/// Example: 3 rows starting at row 5 end at row 7; 0 rows give row 5.
		/// </summary>
		private static int getLastRowIx(GridRowsRgns rows, int firstRowIx) {
			int result;
			if (rows.getRowsNum() == 0)
				result = firstRowIx;
			else
				result = firstRowIx + rows.getRowsNum() - 1;
			return result;
		}
		
		private static int getRowIx(RowLinePtr ptr) {
			int result;
			if (ptr.isInsideRow())
				result = ptr.asInsideRow().getRow();
			else if (ptr.isBeforeRow())
				result = ptr.asBeforeRow();
			else {
				throw SybeliaErr.err();
			}
			return result;
		}
		
		private static int getPageHeaderRowIx(RowLinePtr start) {
			int rowIx = GridLayouter.getRowIx(start);
			if (GridLayouter.isRowBreaked(start))
				rowIx++;
			int result = rowIx;
			return result;
		}
		
		/// <summary>
		/// The first cell's height stands for the row's height; a null or empty row counts 0.
		/// </summary>
		private static long getRowH(SingleGCellRgns rowOrNull) {
			long rowH;
			if (rowOrNull == null || rowOrNull.size() == 0)
				rowH = 0L;
			else
				rowH = rowOrNull.get(0).getCell().getH();
			return rowH;
		}
		
		private static LayDim setEmptyPage(LayDim dim) {
			LayDim result = dim.setEmptyPage();
			return result;
		}
		
		/// <summary>
		/// True only for a pointer before row 0; a pointer inside a row is never the grid's start.
		/// </summary>
		private static bool isGridBegin(RowLinePtr start) {
			bool result;
			if (start.isInsideRow())
				result = false;
			else if (start.isBeforeRow()) {
				int isRowZero;
				if (start.asBeforeRow() != 0)
					isRowZero = 0;
				else
					isRowZero = 1;
				result = isRowZero != 0;
			} else {
				throw SybeliaErr.err();
			}
			return result;
		}
		
		private static bool isGridEnd(RowItemPos next) {
			bool result;
			if (next.isLast())
				result = true;
			else if (next.isPos())
				result = false;
			else {
				throw SybeliaErr.err();
			}
			return result;
		}
		
		private static bool isRowBreaked(RowLinePtr pos) {
			bool result;
			if (pos.isInsideRow())
				result = true;
			else if (pos.isBeforeRow())
				result = false;
			else {
				throw SybeliaErr.err();
			}
			return result;
		}
		
		/// <summary>
		/// Last counts as unbroken; a position breaks a row only when it points inside one.
		/// </summary>
		private static bool isRowBreaked(RowItemPos nextBreak) {
			bool result;
			if (nextBreak.isPos())
				result = GridLayouter.isRowBreaked(nextBreak.asPos());
			else if (nextBreak.isLast())
				result = false;
			else {
				throw SybeliaErr.err();
			}
			return result;
		}
		
		/// <summary>
		/// A row is whole when no cell has a line to continue from; an empty row counts as whole,
		/// and any other option throws.
		/// </summary>
		private static bool isWholeRowLayouted(SingleGCellRgns row) {
			for (int i = 0; i < row.size(); i++) {
				SingleGCellRgn singleGCellRgn = row.get(i);
				RSLinePtrOption next = singleGCellRgn.getNext();
				if (next.isLine()) {
					return false;
				}
				if (next.isNone()) {
					continue;
				}
				throw SybeliaErr.err();
			}
			return true;
		}
		
		private static SingleGCellRgns moveUp(SingleGCellRgns row, long delta) {
			delta = 0L;
			SingleGCellRgns singleGCellRgns = SingleGCellRgns.EMPTY;
			for (int i = 0; i < row.size(); i++) {
				GCellRgn gCellRgn = row.get(i).getCell();
				gCellRgn = gCellRgn.setY(gCellRgn.getY() - delta);
				singleGCellRgns = singleGCellRgns.add(row.get(i).setCell(gCellRgn));
			}
			SingleGCellRgns result = singleGCellRgns;
			return result;
		}
	}
}
