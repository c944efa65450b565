/*
 * Lays out as many rows of a report table as fit in the given page area and returns the placed
 * cell regions plus the position where the next region must resume. Layout can start at a row
 * boundary or partway through a row whose cells were split. tryLayout validates the start and
 * builds a layouter that fixes column visibility, widths and x offsets once; then tryDoLayout lays
 * out rows one by one. The mutable curH, the height used so far, is shared by row layout, the fit
 * test, cell positioning and the final region, so it must grow only after a row's cells are
 * positioned. A caller-given break position, when present, replaces the fit test.
 */
namespace elmevio.sybelia.layout.@base{
	
	using elmevio.sybelia.rdom.intf;
	using elmevio.sybelia.sybelia_doc;
	using elmevio.sybelia.intf.types;
	using elmevio.sybelia.layout.typeset;
	using elmevio.sybelia.layout.types;
	using elmevio.sybelia;
	using elmevio.sybelia.common;
	using elmevio.reportschema;
	using elmevio.reportschema.@base;
	using elmevio.reportschema.document;
	using elmevio.sybelia.data.formating;
	using java.lang;
	
	public class TableLayouter
	{
		
		
		
		
		/// <summary>
		/// Width of each column in logical pixels; its length sets numCols.
		/// </summary>
		private readonly long[] cellWidths;
		
		/// <summary>
		/// One flag per column; hidden columns get no cell region, so per-row region lists are
		/// shorter than numCols whenever any flag is false.
		/// </summary>
		private readonly bool[] cellVisible;

		private readonly int numCols;
		
		private readonly int numRows;

		/// <summary>
		/// Index of the last visible column, or 0 when no column is visible.
		/// </summary>
		private readonly int lastNotHiddenCol;
		
		/// <summary>
		/// X offset of each column, indexed by real column number, used when cells are positioned.
		/// </summary>
		private readonly long[] cellX;
		
		private readonly long rowW;
		
		private readonly bool showHidden;
		
		/// <summary>
		/// When not null, layout must stop exactly at this position instead of where the page runs
		/// out.
		/// </summary>
		private readonly elmevio.sybelia.layout.types.RowItemPos breakToFitOrNull;
		
		private readonly elmevio.sybelia.layout.typeset.LayDim layDim;
		
		private readonly elmevio.sybelia.rdom.intf.RDOM.TableNode node;
		
		private readonly ElemLayouter elemLayouter;
		
		private readonly elmevio.sybelia.data.formating.TableSelAccessor sel;
		
		private readonly bool addBorderThickness;
		
		/// <summary>
		/// Height consumed by rows placed so far; reset at the start of each layout and read as the
		/// y of the next row.
		/// </summary>
		private long curH;
		
		/// <summary>
		/// Returns null when the first row cannot be laid out or does not fit; otherwise a region
		/// with the rows placed and the next break.
		/// </summary>
		public static elmevio.sybelia.layout.types.SingleTableRgn  tryLayout(elmevio.sybelia.rdom.intf.RDOM.TableNode node,LayDim dim,TableSelAccessor sel,RowLinePtr start,RowItemPos breakToFitOrNull,ElemLayouter elemLayouter,bool showHidden)
		{
			TableLayouter.validate(start); 
			TableLayouter layouter=new TableLayouter(node,dim,sel,breakToFitOrNull,elemLayouter,showHidden); 
			SingleTableRgn rgn=layouter.tryDoLayout(start);return rgn;
		}
		
		private  TableLayouter(elmevio.sybelia.rdom.intf.RDOM.TableNode node, elmevio.sybelia.layout.typeset.LayDim layDim, elmevio.sybelia.data.formating.TableSelAccessor sel, elmevio.sybelia.layout.types.RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden)
		{
			this.node = node;
			// Visibility must be known first: column widths are computed from it and
			// lastNotHiddenCol scans it.
			this.cellVisible = TableLayouter.calculateCellVisibility(node, sel, showHidden);
			this.lastNotHiddenCol = TableLayouter.calculateLastNotHiddenCol(this.cellVisible);

			var w = ColumnWidths.calcCellWidths(node.getRS(), layDim.getW(), this.cellVisible);
			this.cellWidths = ColumnWidths.asLogPx(w);

			this.numCols = cellWidths.Length;
			this.numRows = node.getNumRows();
			this.cellX = ColumnWidths.calcX(w);
			this.rowW = ColumnWidths.totalSum(w);
			this.sel = sel;
			this.breakToFitOrNull = breakToFitOrNull;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			this.addBorderThickness = node.getRS().getAddBorderThickness();
			this.layDim = layDim;
		}

		private static int calculateLastNotHiddenCol(bool[] cellVisible)
		{
			// Example: flags [true, false, true, false] give 2; with no visible column the result
			// stays 0.
			var res = 0;
			for (var i = 0; i < cellVisible.Length; i++)
			{
				if (cellVisible[i])
				{
					res = i;
				}
			}
			return res;
		}
		
		private static bool[] calculateCellVisibility(elmevio.sybelia.rdom.intf.RDOM.TableNode node, elmevio.sybelia.data.formating.TableSelAccessor sel, bool showHidden)
		{
			var arr=new bool[node.getNumCols()];
			// With showHidden every column is visible; otherwise each column is tested against its
			// whole-column modifiers and the current selection values.
			if(showHidden)
			{
				for (var i1 = 0; i1 < arr.Length; i1++)
				{
					arr[i1]=true;
				}
			}
			else
			{
				for (var i2 = 0; i2 < arr.Length; i2++)
				{
					arr[i2]=!node.isHidden(sel.getWholeColModifiers(node.getRS(), i2),sel.getSelValues());
				}
			}
			bool[] res=arr;
			return res;
     	}
		
		private static void  validate(elmevio.reportschema.RowLinePtr start)
		{
			const bool f=true;
			// XOR with true negates the check, so a start inside a row must still have at least
			// one column with a line left to lay out. A pointer that is neither inside nor before
			// a row throws.
			if (start.isInsideRow())
			{
				elmevio.sybelia.common.SybeliaErr.ensure(isWholeRowLayouted(start.asInsideRow().getCols()) ^ f);
			}
			else
			if (start.isBeforeRow())
			{}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
		}
		
		/// <summary>
		/// Adds the thickest line of the border under the given row to curH. The border list is
		/// read through column 0's cell, but getMaxThickness scans every column of it.
		/// </summary>
		private  void  addBottomLineH(int rowIx)
		{
			TableRowNode tableRowNode = TableRowNode.createRow(node, rowIx);
			TableCellNode cellNode = tableRowNode.getCell(0);
			RSBorderLines bottomBorders = cellNode.getBottomBorders();
			long lineH = this.getMaxThickness(bottomBorders);
			curH += lineH;
		}
		
		private  elmevio.sybelia.layout.types.SingleTableRgn  tryDoLayout(elmevio.reportschema.RowLinePtr start)
		{
			// Layout state starts fresh for each call, so curH counts only the rows of this
			// region.
			curH = 0L;
			TCellRgns allCells = TCellRgns.EMPTY;
			// The first row may start partway through its cells; later rows always start at their
			// beginning.
			SingleTCellRgns firstRowOrNull = this.tryDoLayoutRow(start);
			// Holds the last accepted row; it stays null if the first row fails or does not fit,
			// which makes the whole result null.
			SingleTCellRgns ___outputOrNull_afterSetCell = null;
			int firstRowNo = TableLayouter.getRowIx(start);
			int rowsAdded = 0;
			// Starts one before the first row because it is incremented as each row is accepted.
			int curRowIx = firstRowNo - 1;
			bool isNextFromNewPage = false;
			long rowH;
            
			for (;;)
			{
				if (firstRowOrNull!=null)
				{
					rowH = TableLayouter.calcRowH(firstRowOrNull);
					// A row that does not fit ends the loop before it is accepted. The output and
					// curRowIx then still describe the previous row, so the next break falls
					// before the rejected row.
					if (!this.fitsInPage(rowH))
					{
						break;
					}
					___outputOrNull_afterSetCell = firstRowOrNull;
					curRowIx++;
				}
				else
				{
					break;
				}
				// Hidden rows are still laid out and still advance curRowIx, but they add no cells
				// and no height to the region.
				if (this.showHidden||!this.node.isHidden(this.sel.getWholeRowModifiers(this.node.getRS(),curRowIx),this.sel.getSelValues()))
				{
					// Positioning must happen before curH grows, because it uses curH as the row's
					// top y.
					___outputOrNull_afterSetCell = this.updateCellsPos(___outputOrNull_afterSetCell, rowH);
					allCells = TableLayouter.concat(allCells, ___outputOrNull_afterSetCell);
					rowsAdded++;
					curH += rowH;
				}
				// Stop conditions in order: the last table row is reached, the requested break is
				// reached, a cell of this row continues past the region, or a cell asks for its
				// continuation on a new page.
				if (curRowIx == numRows - 1)
				{
					if (this.addBorderThickness)
					{
						// The border below the last row is counted in the height only at the
						// table's end.
						addBottomLineH(curRowIx);
					}
					break;
				}
				else
				if (this.fixedBreakReached(___outputOrNull_afterSetCell, curRowIx, numRows))
				{
					break;
				}
				else
				if (!TableLayouter.isWholeRowLayouted(___outputOrNull_afterSetCell))
				{
					break;
				}
				else
				{
					isNextFromNewPage = this.isNextFromNewPage(___outputOrNull_afterSetCell);
					if (isNextFromNewPage)
					{
						break;
					}
					else
					{
						firstRowOrNull = this.tryDoLayoutRow(curRowIx + 1);
						continue;
					}
				}
			}
			SingleTableRgn rgn = this.tryGetResult(___outputOrNull_afterSetCell, curRowIx, allCells, firstRowNo, rowsAdded, start, isNextFromNewPage);
            
			return rgn;
		}
		
		private  bool isNextFromNewPage(SingleTCellRgns row)
		{
			// True as soon as any cell in the row carries the new-page flag; an empty row gives
			// false.
			for (int i = 0, j = row.size(); i < j; i++)
			{
				if (row.get(i).getNextFromNewPage())
				{
					return true;
				}
			}
			return false;
		}
		
		private  SingleTableRgn  tryGetResult(SingleTCellRgns rowOrNull, int rowIx, TCellRgns allCells, int firstRow, int rowsAdded, RowLinePtr start, bool nextFromNewPage)
		{
			SingleTableRgn result;
			if (rowOrNull == null)
			{
				result = null;
			}
			else
			{
				// The next break is derived from the last accepted row's cell pointers and its
				// index.
				RowItemPos next = createTableBreak(rowOrNull, rowIx, numRows, cellVisible);
				result = this.result(allCells, next, firstRow, rowsAdded, this.isTableBegin(start), TableLayouter.isTableEnd(next), nextFromNewPage);
			}
			return result;
		}
		
		private static bool isTableEnd(RowItemPos next)
		{
			bool res;
			// Only a Last break marks the table end; a position does not, and any other kind
			// throws.
			if (next.isLast())
			{
				res = true;
			}
			else
			if (next.isPos())
			{
				res = false;
			}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
			return res;
		}
		
		private  bool isTableBegin(RowLinePtr start)
		{
			bool o;
			if (start.isInsideRow())
			{
				o = false;
			}
			else
			if (start.isBeforeRow())
			{
				// Only a start before row 0 is the table's beginning; a start inside any row never
				// is.
				o = start.asBeforeRow() == 0 ? true : false;
			}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
			return o;
		}
		
		private  SingleTCellRgns  tryDoLayoutRow(int startRow)
		{
			SingleTCellRgns result = this.tryDoLayoutRow(RowLinePtr.createBeforeRow(startRow));
			return result;
		}
		
		private  SingleTCellRgns  tryDoLayoutRow(RowLinePtr start)
		{
			int rowIx = TableLayouter.getRowIx(start);
			// The selection accessor is narrowed to this row before cells read their modifiers.
			TableSelAccessor currentSel = this.sel.trimToRow(rowIx);
			
			TableRowNode row = TableRowNode.createRow(this.node, rowIx);
			long upperLineH = 0L;
			// The border height above the row counts only when the table adds border thickness to
			// its size.
			if (addBorderThickness)
			{
				upperLineH = this.calcUpperLineH(row);
			}
			// Cells get the height left after the rows already placed; a null result from any cell
			// makes the whole row null.
			SingleTCellRgns rowOrNull = TableLayouter.tryLayoutRow(row, rowIx, this.layDim.decH(curH), currentSel.getCurrentRowAccessor(), start, this.numCols, this.cellWidths, upperLineH, this.breakToFitOrNull, this.elemLayouter, showHidden, cellVisible);
            
			SingleTCellRgns result;
			if (rowOrNull == null)
			{
				return null;
			}
			else
			{
				// Vertical alignment is applied right after layout, before updateCellsPos
				// stretches cells to the row height.
				result = TableLayouter.alignCells(this.node.getRS().getRows().get(rowIx), rowOrNull, start, cellVisible);
				return result;
			}
		}
		
		private static bool isWholeRowLayouted(SingleTCellRgns row)
		{
			// True when every cell's next pointer is None, meaning every cell finished. Any Line
			// pointer gives false, any other kind throws, and an empty list gives true.
			int i = 0;
			for (int j = row.size(); i < j; i++)
			{
				RSLinePtrOption next = row.get(i).getNext();
				if (next.isLine())
				{
					return false;
				}
				if (next.isNone())
				{}
				else
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return true;
		}
		
		private static bool isWholeRowLayouted(RSLinePtrOptions colPtrs)
		{
			int i = 0;
			for (int j = colPtrs.size(); i < j; i++)
			{
				RSLinePtrOption next = colPtrs.get(i);
				if (next.isLine())
				{
					return false;
				}
				if (next.isNone())
				{}
				else
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return true;
		}
		
		private static int  getRowIx(RowLinePtr ptr)
		{
			int index;
			if (ptr.isInsideRow())
			{
				index = ptr.asInsideRow().getRow();
			}
			else
			if (ptr.isBeforeRow())
			{
				index = ptr.asBeforeRow();
			}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
			return index;
		}
		
		private  bool fixedBreakReached(SingleTCellRgns row, int curRowIx, int numRows)
		{
			// Without a requested break nothing fixed is reached; otherwise the break this row
			// would produce is compared with the requested one.
			RowItemPos next = breakToFitOrNull;
			bool result;
			if (next == null)
			result = false;
			else
			{
				RowItemPos isNext = createTableBreak(row, curRowIx, numRows, cellVisible);
				result = next.eq(isNext);
			}
			return result;
		}
		
		private  bool fitsInPage(long hight)
		{
			bool result;
			// With a requested break the row always counts as fitting, since that break alone ends
			// the layout.
			if (breakToFitOrNull!=null)
			result = true;
			else
			{
				LayDim layDim2 = layDim.decH(curH);
				// An empty page accepts any height, so a row taller than a blank page is still
				// placed; otherwise the row must fit in the height left after curH.
				result = (layDim2.isEmptyPage() || hight <= layDim2.getH())?true:false;
			}
			return result;
		}
		
		private static RowItemPos createTableBreak(SingleTCellRgns row, int rowIx, int numRows, bool[] cellVisible)
		{
			// Stays true only while every visible cell has finished.
			bool flag=true;
			RSLinePtrOptions insideRow=RSLinePtrOptions.EMPTY;
			int j = 0;
			// The row holds only visible cells, so j steps through it while index covers every
			// column; hidden columns get None, giving one entry per column. Example: visibility
			// [true, false, true] and cell pointers [Line, None] give [Line, None, None] and a
			// break inside rowIx.
			for (int index = 0; index < cellVisible.Length; ++index)
			{
				if (cellVisible[index])
				{
					RSLinePtrOption next = row.get(j).getNext();
					if (next.isLine())
					{
						flag = false;
						insideRow = insideRow.add(RSLinePtrOption.createLine(next.asLine()));
					}
					else if (next.isNone())
					{
						insideRow = insideRow.add(RSLinePtrOption.createNone());
					}
					else
					{
						throw SybeliaErr.err();
					}
					++j;
				}
				else
				{
					insideRow = insideRow.add(RSLinePtrOption.createNone());
				}
			}
			RowItemPos rowItemPos;
			if (flag)
			{
				// When all cells finished, the last row ends the table (rowIx 4 of 5 rows gives
				// Last); otherwise the next region starts before rowIx + 1.
				if (rowIx == numRows - 1)
				{
					rowItemPos = RowItemPos.createLast();
				}
				else
				{
					rowItemPos = RowItemPos.createPos(RowLinePtr.createBeforeRow(rowIx + 1));
				}
			}
			else
			{
				rowItemPos = RowItemPos.createPos(RowLinePtr.mkInsideRow(rowIx, insideRow));
			}
			return rowItemPos;
		}
		
		private static TCellRgns concat(TCellRgns allCells, SingleTCellRgns row)
		{
			int index = 0;
			for (int j = row.size(); index < j; ++index)
			{
				allCells = allCells.add(row.get(index).getCell());
			}
			return allCells;
		}
		
		private  SingleTableRgn  result(TCellRgns cells, RowItemPos nextBreak, int rowNo, int rowsAdded, bool isTableBegin, bool isTableEnd, bool nextFromNewPage)
		{
			// The end mark is made only when the table ends here and the begin mark only when it
			// begins here; both use the region's width and final height.
			DelimitingSign afterMark = null;
			if (isTableEnd)
			{
				afterMark = CommonSigns.mkAfterElemSign(this.rowW, this.curH, this.layDim);
			}
			DelimitingSign beforeMark = null;
			if (isTableBegin)
			{
				beforeMark = CommonSigns.mkBeforeElemSign(this.rowW, this.curH, this.layDim);
			}
			int parent = this.node.getParent().getContentPos();
			// The hidden flag comes from the table's whole-element modifiers tested against the
			// selection values.
			bool f2 = this.node.isHidden(this.sel.getWholeElemModifiers(this.node.getRS()),this.sel.getSelValues());
			// The table region sits at 0,0 with width rowW and height curH; its cells carry their
			// own x and y.
			SingleTableRgn rgn = SingleTableRgn.create(TableRgn.create(0L, 0L, this.rowW, this.curH, parent, cells, beforeMark, afterMark,f2, rowNo, rowsAdded,lastNotHiddenCol), nextBreak, nextFromNewPage);
			return rgn;
		}
		
		/// <summary>
		/// Returns the thickest of the first numCols lines in logical pixels. None counts 0, the
		/// four drawn styles count their thickness, and any other style throws. Example: none,
		/// solid and dotted give the larger of the solid and dotted widths.
		/// </summary>
		private  long  getMaxThickness(RSBorderLines lines)
		{
			long res=0L;
			for (int i = 0; i < numCols; i++)
			{
				RSBorderLine line=lines.get(i);
				LineStyle style=line.getLineStyle();
				long w;
				if(style.isNone())
				{
					w=0L;
				}
				else
				{
					if (style.isDashed() || style.isDotdash() || style.isDotted() || style.isSolid())
					{
						w = LengthHelper.calcLogPx(line.getThickness());
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
				res=Math.max(w, res);
			}
			return res;
		}
		
		/// <summary>
		/// Height of the border line above a row, read through the row's column 0 as in
		/// addBottomLineH.
		/// </summary>
		private  long  calcUpperLineH(TableRowNode row)
		{
			TableCellNode cellNode = row.getCell(0);
			RSBorderLines upperBorders = cellNode.getUpperBorders();
			long horizontalLineHeight = this.getMaxThickness(upperBorders);
			return horizontalLineHeight;
		}
		
		private static SingleTCellRgns  tryLayoutRow(TableRowNode row, int rowIx, LayDim layDim, TableRowSelAccessor sel, RowLinePtr start, int numCols, long[] cellWidths, long upperLineH, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, bool[] cellVisible)
		{
			// The result holds one entry per visible column, in column order; hidden columns are
			// skipped entirely.
			SingleTCellRgns acc=SingleTCellRgns.EMPTY;
			for (int ix = 0; ix < numCols; ix++)
			{
				if (cellVisible[ix])
				{
					TableCellNode n = row.getCell(ix);
					LayDim dim = layDim.setW(cellWidths[ix]);
					RSLinePtrOption rslp = TableLayouter.getCellStart(start, ix);
					Color bgColor = n.getCellBgColor(sel);
					SingleTCellRgn rgnOrNull;
					// A Line pointer means the cell still has content from that line on; a null
					// cell result abandons the whole row.
					if (rslp.isLine())
					{
						rgnOrNull = TableLayouter.tryLayoutCell(ix, rowIx, n, dim, upperLineH, sel, rslp.asLine(), breakToFitOrNull, elemLayouter, showHidden, bgColor);
						if (rgnOrNull == null)
						{
							return null;
						}
					}
					else
					{
						// A None pointer means the cell already finished in an earlier region, so
						// only an empty cell with its background is placed.
						if (rslp.isNone())
						{
							rgnOrNull = TableCellLayouter.createEmptyCell(n, dim, bgColor);
						}
                        else
                        {
                            throw SybeliaErr.err();
                        }
					}
					acc = acc.add(rgnOrNull);
				}
			}
			return acc;
		}
		
		private static SingleTCellRgn  tryLayoutCell(int colIx, int rowIx, TableCellNode cellNode, LayDim cellLayDim, long upperLineH, TableRowSelAccessor sel, RSLinePtr cellStart, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, Color bgColor)
		{
			// The cell end limit is null when no break is requested.
			LBreak maxLineEndInTableAndPageTerms= TableLayouter.tryGetCellEnd(breakToFitOrNull,colIx, rowIx);
			
			ContentSelAccessor contentAccessor = sel.getContentSelAccessor(colIx);
			
			SingleTCellRgn rgn = TableCellLayouter.tryLayout(cellNode, cellLayDim,upperLineH, contentAccessor, cellStart, maxLineEndInTableAndPageTerms, elemLayouter,showHidden,bgColor);
			return rgn;
		}
		
		private static RSLinePtrOption  getCellStart(RowLinePtr start, int colIx)
		{
			RSLinePtrOption result;
			if (start.isInsideRow())
			{
				result = start.asInsideRow().getCols().get(colIx);
			}
			else
			if (start.isBeforeRow())
			{
				result = RSLinePtrOption.mkLine(0, LineType.createBeforeElem());
			}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
			return result;
		}
		
		/// <summary>
		/// Turns the requested table break into a limit for one cell. Rows before the break row
		/// must finish entirely. On the break row, the column's own pointer gives the line to stop
		/// at, or End when it is None. A break before a later row, or a Last break, also means End,
		/// while a row past the break is an error.
		/// </summary>
		private static LBreak  tryGetCellEnd(RowItemPos breakToFitOrNull, int colIx, int rowIx)
		{
			LBreak res;
			if (breakToFitOrNull == null)
			{
				res = null;
			}
			else
			if (breakToFitOrNull.isPos())
			{
				RowLinePtr end = breakToFitOrNull.asPos();
				if (end.isInsideRow())
				{
					InsideRowPtr iRow = end.asInsideRow();
					SybeliaErr.ensure((rowIx <=iRow.getRow() ? true:false));
					if (rowIx < iRow.getRow())
					{
						res = LBreak.createEnd();
					} //cell line should end
					else
					if (rowIx == iRow.getRow())
					{
						RSLinePtrOption rslo = iRow.getCols().get(colIx);
						if (rslo.isLine())
						{
							res = LBreak.createBreak(rslo.asLine());
						} // set cell end as line no.
						else
						if (rslo.isNone())
						{
							res = LBreak.createEnd();
						}
						else
						throw elmevio.sybelia.common.SybeliaErr.err();
					}
					else
					throw elmevio.sybelia.common.SybeliaErr.err("next fixed break passed");
				}
				else
				if (end.isBeforeRow())
				{
					SybeliaErr.ensure(((rowIx < end.asBeforeRow())?true:false));
					res = LBreak.createEnd();
				}
				else
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			else
			if (breakToFitOrNull.isLast())
			{
				res = LBreak.createEnd();
			}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
			return res;
		}
		
		/// <summary>
		/// Stretches each visible cell to the row height, sets its y to curH (the row's top) and
		/// sets its x from cellX by real column index. j tracks the position in the visible-only
		/// list.
		/// </summary>
		private  SingleTCellRgns  updateCellsPos(SingleTCellRgns row, long rowH)
		{
			int j = 0;
			for (int ix = 0; ix < numCols; ix++)
			{
				if (cellVisible[ix])
				{
					SingleTCellRgn rgn = row.get(j);
					TCellRgn cell = rgn.getCell();
					if (cell.getH() < rowH)
					{
						cell = cell.setH(rowH);
					}
					cell = cell.setY(curH).setX(cellX[ix]);
					row = row.put(j, rgn.setCell(cell));
					j++;
				}
			}
			return row;
		}
		
		/// <summary>
		/// Row height is the tallest cell; an empty list gives 0.
		/// </summary>
		private static long  calcRowH(SingleTCellRgns rowCells)
		{
			long h = 0L;
			for (int i = 0; i < rowCells.size(); i++)
			{
				h = Math.max(h, rowCells.get(i).getCell().getH());
			}
			return h;
		}
		
		/// <summary>
		/// Moves the content inward by rx and ry and shrinks its width and height by twice each
		/// amount. For example, ry 10 turns a content box at y 0, height 100 into y 10, height 80.
		/// Only a content region returns a value; other kinds end at a thrown error.
		/// </summary>
		private static TCellRgn  movePosition(TCellRgn rgn, long rx, long ry)
		{
			CellRgnContent content = rgn.getContent();
			if (content.isContent())
			{
				ContentRgn inner = content.asContent();
				inner = inner.setX(inner.getX() + rx);
				inner = inner.setW(inner.getW() - 2 * rx);
				inner = inner.setY(inner.getY() + ry);
				inner = inner.setH(inner.getH() - 2 * ry);
				TCellRgn rgn2=rgn.setContent(CellRgnContent.createContent(inner));
				return rgn2;
			}
			else
			if (content.isEmptyContinuation())
			{}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
			throw elmevio.sybelia.common.SybeliaErr.err();
		}
		
		/// <summary>
		/// Example with maxH 120 and a cell 80 high: top leaves it unchanged, middle offsets it by
		/// 20 and bottom by 40.
		/// </summary>
		private static TCellRgn  vertAlignCell(RSVAlign align, long maxH, TCellRgn rgn)
		{
			TCellRgn tCellRgn;
			if (align.isTop())
			{
				tCellRgn = rgn;
			}
			else 
			if (align.isMiddle())
			{
				long ry = (maxH - rgn.getH()) / 2;
				tCellRgn = TableLayouter.movePosition(rgn, 0L, ry);
			}
			else
			if (align.isBottom())
			{
				long ry = maxH - rgn.getH();
				tCellRgn = TableLayouter.movePosition(rgn, 0L, ry);
			}
			else
			throw elmevio.sybelia.common.SybeliaErr.err();
			return tCellRgn;
		}
		
		private static SingleTCellRgns  alignCells(RSTableRow row, SingleTCellRgns laytCells, RowLinePtr cellsStart, bool[] cellVisible)
		{
			// Only cells that finished in this region and began at the row's start are aligned;
			// cells resuming partway through the row or continuing further keep their position. k
			// indexes the visible-only list.
			RSTableCells cells = row.getCells();
			int k = 0;
			for (int i = 0; i < cells.size(); i++)
			{
				if (cellVisible[i])
				{
					SingleTCellRgn rgn = laytCells.get(k);
					RSLinePtrOption next = rgn.getNext();
					if (next.isLine())
					{}
					else
					if (next.isNone())
					{
						if (cellsStart.isInsideRow())
						{}
						else
						if (cellsStart.isBeforeRow())
						{
							// The row height is measured on unstretched cells, so the offset
							// reflects the gap between this cell and the tallest one.
							long rowH = TableLayouter.calcRowH(laytCells);
							TCellRgn cell = TableLayouter.vertAlignCell(cells.get(i).getCell().getVAlign(), rowH, rgn.getCell());
							laytCells = laytCells.put(k, rgn.setCell(cell));
						}
						else
						throw elmevio.sybelia.common.SybeliaErr.err();
					}
					else
					throw elmevio.sybelia.common.SybeliaErr.err();
					k++;
				}
			}
			return laytCells;
		}
		
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result= base.MemberwiseClone();
			return result;
		}
		
		public override  string ToString()
		{
			string result= com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
