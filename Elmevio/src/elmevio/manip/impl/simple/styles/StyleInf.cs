/*
 * Works out the combined style shown for a selection or caret in a report schema. It walks every
 * part the selection touches and feeds each style value it meets into one StyleJoiner.
 * getSelectionStyle dispatches on the selection kind, and each path finds its content through
 * ReportManip.getContent. From there it descends through content elements, paragraphs, tables,
 * grids, iterators and charts, calling the joiner's join methods for margins, alignment, borders,
 * fonts and tab positions. A normal selection that spans several content elements is split into a
 * partial first element, fully visited middle elements and a partial last element. The joiner is
 * the only state, and its result is read only at the end of getSelectionStyle.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.simple.styles
{
	/// <summary>
	/// Collects style values from the report tree into a StyleJoiner; one instance holds one joiner
	/// for its whole lifetime.
	/// </summary>
	public class StyleInf
	{
		/// <summary>
		/// Created once in the constructor and never replaced here, so every getSelectionStyle call
		/// on the same instance feeds the same joiner.
		/// </summary>
		private readonly StyleJoiner joiner;

		public StyleInf(ManipFontStyle styleOrNull)
		{
			// The optional font style goes straight to the joiner; how a null value is treated is
			// up to StyleJoiner.
			this.joiner = new StyleJoiner(styleOrNull);
		}

		/// <summary>
		/// Each branch only pushes values into the joiner and returns nothing; the combined style
		/// is read from the joiner after the branch finishes.
		/// </summary>
		public virtual ManipStyle getSelectionStyle(ReportSchema report, RSSel sel)
		{
			if (sel.isCaret())
			{
				this.checkSelectionStyleInCaret(report, sel.asCaret());
			}
			else if (sel.isGrid())
			{
				this.checkSelectionStyleInGrid(report, sel.asGrid());
			}
			else if (sel.isNormal())
			{
				this.checkSelectionStyleInNormal(report, sel.asNormal());
			}
			else if (sel.isTable())
			{
				// With false as the last argument, checkSelectionInPartOfTable joins the table's
				// cell margin and horizontal alignment a second time and also joins the borders
				// around the selected block.
				this.checkSelectionStyleInTable(report, sel.asTable(), false);
			}
			else if (sel.isIter())
			{
				this.checkSelectionStyleInIter(report, sel.asIter());
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
			ManipStyle result = this.joiner.getResult();
			return result;
		}

		/// <summary>
		/// Reads the begin and end cells of a table selection and visits the rectangle they span.
		/// The last argument is passed on as checkSelectionInPartOfTable's onlyFontStyle flag.
		/// </summary>
		private void checkSelectionStyleInTable(ReportSchema report, RSTableSel sel, bool checkBorders)
		{
			RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());
			// The table pointer's position must name a table element in its content before asTable
			// is used.
			ManipErrors.checkData(content.getElems().get(sel.getTablePtr().getPos()).isTable());
			RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();
			this.joiner.joinCellMargin(table.getMargin());
			this.joiner.joinHAlign(table.getHAlign());
			int colBegin = sel.getBegin().getCol();
			int colEnd = sel.getEnd().getCol();
			int rowBegin = sel.getBegin().getRow();
			int rowEnd = sel.getEnd().getRow();
			this.checkSelectionInPartOfTable(table, colBegin, colEnd, rowBegin, rowEnd, checkBorders);
		}

		/// <summary>
		/// Column and row bounds are inclusive. For example, ixCB=1, ixCE=2, ixRB=0, ixRE=0 visits
		/// cells (0,1) and (0,2). When onlyFontStyle is true, the table-level margin, alignment and
		/// borders are skipped and only the cells are visited.
		/// </summary>
		private void checkSelectionInPartOfTable(RSTable table, int ixCB, int ixCE, int ixRB, int ixRE, bool onlyFontStyle)
		{
			if (!onlyFontStyle)
			{
				this.joiner.joinCellMargin(table.getMargin());
				this.joiner.joinHAlign(table.getHAlign());
				this.joiner.joinTableBorders(table.getHorizBorders(), table.getVertBorders(), ixCB, ixRB, ixCE, ixRE);
			}
			for (int row = ixRB; row <= ixRE; row++)
			{
				for (int col = ixCB; col <= ixCE; col++)
				{
					this.checkSelectionInAllCell(table.getRows().get(row).getCells().get(col).getCell());
				}
			}
		}

		/// <summary>
		/// Joins the cell's own background and vertical alignment, then its content with
		/// onlyFontStyle true, so any table nested in the cell adds only its cells' values.
		/// </summary>
		private void checkSelectionInAllCell(RSCell cell)
		{
			this.joiner.joinBgColor(cell.getBgColor());
			this.joiner.joinVAlign(cell.getVAlign());
			this.checkSelectionInAllContent(cell.getContent(), true);
		}

		/// <summary>
		/// Visits every element of the content; an empty content joins nothing.
		/// </summary>
		private void checkSelectionInAllContent(RSContent content, bool onlyFontStyle)
		{
			for (int i = 0; i < content.getElems().size(); i++)
			{
				this.checkSelectionStyleInContentElem(content.getElems().get(i), onlyFontStyle);
			}
		}

		/// <summary>
		/// The lighter paragraph visit, used for paragraphs nested in cells or iterators. Unlike
		/// checkSelectionInAllParFull it does not join border, indentation or line spacing.
		/// </summary>
		private void checkSelectionInAllPar(RSPar par)
		{
			this.joiner.joinMargin(par.getMargin());
			this.joiner.joinTextAlign(par.getAlign());
			this.joiner.joinDirection(par.getDirection());
			this.joiner.joinFontStyle(par.getFont());
			this.joiner.joinHTabPos(par.getHTabPos());
			for (int i = 0; i < par.getElems().size(); i++)
			{
				this.checkSelectionStyleInParElem(par.getElems().get(i));
			}
		}

		/// <summary>
		/// A paragraph element contributes only its font.
		/// </summary>
		private void checkSelectionStyleInParElem(RSParElem elem)
		{
			this.joiner.joinFontStyle(elem.getFont());
		}

		/// <summary>
		/// Covers the whole table. For example, a table with 3 columns and 2 rows visits columns
		/// 0..2 and rows 0..1, which is 6 cells.
		/// </summary>
		private void checkSelectionInAllTable(RSTable table, bool onlyFontStyle)
		{
			this.checkSelectionInPartOfTable(table, 0, table.getCols().size() - 1, 0, table.getRows().size() - 1, onlyFontStyle);
		}

		/// <summary>
		/// Iterator contents are always visited with onlyFontStyle false, so nested tables add
		/// their margin, alignment and borders.
		/// </summary>
		private void checkSelectionInAllIter(RSIter iter)
		{
			this.checkSelectionInAllContent(iter.getContent(), false);
		}

		/// <summary>
		/// Each optional header and footer section is visited only when it exists. Page header and
		/// footer are reached through getHeader.
		/// </summary>
		private void checkSelectionInAllGrid(RSGrid grid)
		{
			if (grid.tryGetNormalHeader() != null)
			{
				this.checkSelectionStyleInAllHeader(grid.tryGetNormalHeader());
			}
			if (grid.tryGetPageHeader() != null)
			{
				this.checkSelectionStyleInAllHeader(grid.tryGetPageHeader().getHeader());
			}
			if (grid.tryGetNormalFooter() != null)
			{
				this.checkSelectionStyleInAllHeader(grid.tryGetNormalFooter());
			}
			if (grid.tryGetPageFooter() != null)
			{
				this.checkSelectionStyleInAllHeader(grid.tryGetPageFooter().getHeader());
			}
			// Then every column's detail cell is visited.
			for (int i = 0; i < grid.getColumns().size(); i++)
			{
				this.checkSelectionInAllCell(grid.getColumns().get(i).getDetail());
			}
		}

		private void checkSelectionStyleInAllHeader(RSGridHeader header)
		{
			for (int i = 0; i < header.getCells().size(); i++)
			{
				this.checkSelectionInAllCell(header.getCells().get(i));
			}
		}

		/// <summary>
		/// When begin and end share a content position, one element is visited between the two
		/// element pointers. Otherwise the first element is visited from its pointer to its end,
		/// the last from its start to its pointer, and every element in between is visited fully.
		/// </summary>
		private void checkSelectionStyleInNormal(ReportSchema report, RSNormalSel sel)
		{
			RSContent content = ReportManip.getContent(report, sel.getContext());
			if (sel.getBegin().getPos() == sel.getEnd().getPos())
			{
				this.checkSelectionStyleInPartOfContentElem(content.getElems().get(sel.getBegin().getPos()), sel.getBegin().getElemPtr(), sel.getEnd().getElemPtr());
			}
			else
			{
				this.checkSelectionStyleInContentElemFromPtr(content.getElems().get(sel.getBegin().getPos()), sel.getBegin().getElemPtr());
				// For example, begin position 2 and end position 5 visit elements 3 and 4 fully.
				// Adjacent positions such as 2 and 3 skip this loop.
				for (int pos = sel.getBegin().getPos() + 1; pos <= sel.getEnd().getPos() - 1; pos++)
				{
					this.checkSelectionStyleInContentElemFull(content.getElems().get(pos));
				}
				this.checkSelectionStyleInContentElemToPtr(content.getElems().get(sel.getEnd().getPos()), sel.getEnd().getElemPtr());
			}
		}

		/// <summary>
		/// The full visit used for elements wholly inside a normal selection. Paragraphs go through
		/// the fuller paragraph visit, and charts add their fonts as well as their horizontal
		/// alignment.
		/// </summary>
		private void checkSelectionStyleInContentElemFull(RSContentElem elem)
		{
			if (elem.isGrid())
			{
				this.checkSelectionInAllGrid(elem.asGrid());
			}
			else if (elem.isIter())
			{
				this.checkSelectionInAllIter(elem.asIter());
			}
			else if (elem.isPar())
			{
				this.checkSelectionInAllParFull(elem.asPar());
			}
			else if (elem.isTable())
			{
				this.checkSelectionInAllTable(elem.asTable(), false);
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isChart())
			{
				RSChart chart = elem.asChart();
                joiner.joinHAlign(chart.getHAlign());
				this.checkSelectionStyleInChart(elem.asChart());
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Joins every paragraph property, including border, indentation and line spacing, then the
		/// font of each paragraph element.
		/// </summary>
		private void checkSelectionInAllParFull(RSPar par)
		{
			this.joiner.joinMargin(par.getMargin());
			this.joiner.joinTextAlign(par.getAlign());
			this.joiner.joinDirection(par.getDirection());
			this.joiner.joinFontStyle(par.getFont());
			this.joiner.joinParBorder(par.getBorder());
			this.joiner.joinIndentation(par.getIndent());
			this.joiner.joinSpacing(par.getLineSpacing());
			this.joiner.joinHTabPos(par.getHTabPos());
			for (int i = 0; i < par.getElems().size(); i++)
			{
				this.checkSelectionStyleInParElem(par.getElems().get(i));
			}
		}

		/// <summary>
		/// Builds a begin pointer at the start of the element, matching the kind of the end
		/// pointer: header row for a grid, detail for an iterator, the first paragraph element, or
		/// table row 0. Then it visits the element between the two pointers.
		/// </summary>
		private void checkSelectionStyleInContentElemToPtr(RSContentElem elem, RSSelElemPtr ptr)
		{
			if (ptr.isGridRow())
			{
				this.checkSelectionStyleInPartOfContentElem(elem, RSSelElemPtr.createGridRow(RSIterRow.createHeader()), ptr);
			}
			else if (ptr.isIter())
			{
				this.checkSelectionStyleInPartOfContentElem(elem, RSSelElemPtr.createIter(RSIterRow.createDetail()), ptr);
			}
			else if (ptr.isPar())
			{
				ManipErrors.checkData(elem.isPar());
				// The paragraph check must come before createPtrToFirstElementOfPar, because that
				// method reads the element as a paragraph.
				this.checkSelectionStyleInPartOfContentElem(elem, RSSelElemPtr.createPar(this.createPtrToFirstElementOfPar(elem)), ptr);
			}
			else if (ptr.isTableRow())
			{
				this.checkSelectionStyleInPartOfContentElem(elem, RSSelElemPtr.createTableRow(0), ptr);
			}
			else if (ptr.isPageBr())
			{
			}
			else if (ptr.isChart())
			{
				// A chart has no inner range, so it is visited fully.
				this.checkSelectionStyleInContentElemFull(elem);
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// An empty paragraph yields the paragraph-end pointer. A leading text element yields a
		/// text pointer at element 0, offset 0. Any other leading element yields an element pointer
		/// at 0.
		/// </summary>
		private RSSelParPtr createPtrToFirstElementOfPar(RSContentElem elem)
		{
			if (elem.asPar().getElems().size() == 0)
			{
				return RSSelParPtr.createParEnd();
			}
			if (elem.asPar().getElems().get(0).getKind().isText())
			{
				return RSSelParPtr.createTextElem(RSSelTextPtr.create(0, 0));
			}
			return RSSelParPtr.createOtherElem(0);
		}

		/// <summary>
		/// The mirror of checkSelectionStyleInContentElemToPtr: keeps the given begin pointer and
		/// supplies an end pointer at the element's end. That end is the footer row for a grid, the
		/// paragraph end, or the last table row (row count minus 1, so row 3 for 4 rows).
		/// </summary>
		private void checkSelectionStyleInContentElemFromPtr(RSContentElem elem, RSSelElemPtr ptr)
		{
			if (ptr.isGridRow())
			{
				this.checkSelectionStyleInPartOfContentElem(elem, ptr, RSSelElemPtr.createGridRow(RSIterRow.createFooter()));
			}
			else if (ptr.isIter())
			{
				this.checkSelectionStyleInPartOfContentElem(elem, ptr, RSSelElemPtr.createIter(RSIterRow.createDetail()));
			}
			else if (ptr.isPar())
			{
				this.checkSelectionStyleInPartOfContentElem(elem, ptr, RSSelElemPtr.createPar(RSSelParPtr.createParEnd()));
			}
			else if (ptr.isTableRow())
			{
				ManipErrors.checkData(elem.isTable());
				this.checkSelectionStyleInPartOfContentElem(elem, ptr, RSSelElemPtr.createTableRow(elem.asTable().getRows().size() - 1));
			}
			else if (ptr.isPageBr())
			{
				ManipErrors.checkData(elem.isPageBr());
			}
			else if (ptr.isChart())
			{
				ManipErrors.checkData(elem.isChart());
				this.checkSelectionStyleInContentElemFull(elem);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Both pointers must match the element's kind. Iterator contents are visited in full
		/// whatever the pointers say.
		/// </summary>
		private void checkSelectionStyleInPartOfContentElem(RSContentElem elem, RSSelElemPtr begin, RSSelElemPtr end)
		{
			if (elem.isGrid())
			{
				ManipErrors.checkData(begin.isGridRow() && end.isGridRow());
				this.checkSelectionStyleInPartOfGrid(elem.asGrid(), begin.asGridRow(), end.asGridRow());
			}
			else if (elem.isIter())
			{
				ManipErrors.checkData(begin.isIter() && end.isIter());
				this.checkSelectionInAllContent(elem.asIter().getContent(), false);
			}
			else if (elem.isPar())
			{
				ManipErrors.checkData(begin.isPar() && end.isPar());
				this.checkSelectionStyleInPartOfPar(elem.asPar(), begin.asPar(), end.asPar());
			}
			else if (elem.isTable())
			{
				ManipErrors.checkData(begin.isTableRow() && end.isTableRow());
				this.checkSelectionStyleInPartOfTable(elem.asTable(), begin.asTableRow(), end.asTableRow());
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isChart())
			{
				RSChart chart = elem.asChart();
                joiner.joinHAlign(chart.getHAlign());
				this.checkSelectionStyleInChart(elem.asChart());
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Joins the fonts of the chart title, both axis value labels and every series label.
		/// </summary>
		private void checkSelectionStyleInChart(RSChart chart)
		{
			this.joiner.joinFontStyle(chart.getTitle().getTitle().getFont());
			this.joiner.joinFontStyle(chart.getAxes().getX().getValueLabelStyle());
			this.joiner.joinFontStyle(chart.getAxes().getY().getValueLabelStyle());
			RSChartSerieArray arr = chart.getSeries();
			for (int i = 0; i < arr.size(); ++i)
			{
				this.joiner.joinFontStyle(arr.get(i).getLabel().getFont());
			}
		}

		/// <summary>
		/// Paragraph-level properties are joined first, whatever part of the paragraph is selected.
		/// </summary>
		private void checkSelectionStyleInPartOfPar(RSPar par, RSSelParPtr begin, RSSelParPtr end)
		{
			this.joiner.joinMargin(par.getMargin());
			this.joiner.joinTextAlign(par.getAlign());
			this.joiner.joinSpacing(par.getLineSpacing());
			this.joiner.joinIndentation(par.getIndent());
			this.joiner.joinDirection(par.getDirection());
			this.joiner.joinParBorder(par.getBorder());
			this.joiner.joinHTabPos(par.getHTabPos());
			// A begin pointer at the paragraph end selects no element, so only the paragraph's own
			// font is joined.
			if (begin.isParEnd())
			{
				this.joiner.joinFontStyle(par.getFont());
			}
			else
			{
				// first and last are inclusive element indexes. If end is none of the three
				// handled kinds, last stays -1 and the loop visits nothing.
				int first = -1;
				int last = -1;
				if (begin.isOtherElem())
				{
					first = begin.asOtherElem();
				}
				else if (begin.isTextElem())
				{
					first = begin.asTextElem().getParElemPos();
				}
				else
				{
					ManipErrors.inconsistentSchema();
				}
				if (end.isOtherElem())
				{
					last = end.asOtherElem();
				}
				else if (end.isParEnd())
				{
					// The paragraph end means through the last element. For example, 4 elements
					// give last = 3.
					last = par.getElems().size() - 1;
				}
				else if (end.isTextElem())
				{
					last = end.asTextElem().getParElemPos();
				}
				for (int i = first; i <= last; i++)
				{
					this.checkSelectionStyleInParElem(par.getElems().get(i));
				}
			}
		}

		/// <summary>
		/// Selects whole rows: every column from 0 to the column count minus 1, for rows begin
		/// through end.
		/// </summary>
		private void checkSelectionStyleInPartOfTable(RSTable table, int begin, int end)
		{
			this.checkSelectionInPartOfTable(table, 0, table.getCols().size() - 1, begin, end, false);
		}

		/// <summary>
		/// Each section takes part only if it lies within the begin..end row range, as decided by
		/// GridRowHelper.isBetweenOrEqual, and, apart from detail, only if the grid has that
		/// section.
		/// </summary>
		private void checkSelectionStyleInPartOfGrid(RSGrid grid, RSIterRow begin, RSIterRow end)
		{
			bool withHeader = GridRowHelper.isBetweenOrEqual(RSIterRow.createHeader(), begin, end) && grid.tryGetNormalHeader() != null;
			bool withPageHeader = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageHeader(), begin, end) && grid.tryGetPageHeader() != null;
			bool withDetail = GridRowHelper.isBetweenOrEqual(RSIterRow.createDetail(), begin, end);
			bool withPageFooter = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageFooter(), begin, end) && grid.tryGetPageFooter() != null;
			bool withFooter = GridRowHelper.isBetweenOrEqual(RSIterRow.createFooter(), begin, end) && grid.tryGetNormalFooter() != null;
            // Borders are joined across all columns for the chosen sections before the cells are
            // visited.
            joiner.joinGridBorders(grid, 0, grid.getColumns().size() - 1, withHeader, withPageHeader, withDetail, withPageFooter, withFooter);
			this.checkSelectionStyleInPartOfGrid(grid, 0, grid.getColumns().size() - 1, withHeader, withPageHeader, withDetail, withFooter, withPageFooter);
		}

		/// <summary>
		/// The visit used for nested content. onlyFontStyle reaches tables only, and charts join
		/// only their horizontal alignment, not their fonts.
		/// </summary>
		private void checkSelectionStyleInContentElem(RSContentElem elem, bool onlyFontStyle)
		{
			if (elem.isGrid())
			{
				this.checkSelectionInAllGrid(elem.asGrid());
			}
			else if (elem.isIter())
			{
				this.checkSelectionInAllIter(elem.asIter());
			}
			else if (elem.isPar())
			{
				this.checkSelectionInAllPar(elem.asPar());
			}
			else if (elem.isTable())
			{
				this.checkSelectionInAllTable(elem.asTable(), onlyFontStyle);
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isChart())
			{
				RSChart chart = elem.asChart();
                joiner.joinHAlign(chart.getHAlign());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Works like the whole-row grid visit but takes its column range and row range from the
		/// selection, and first joins the grid's cell margin and horizontal alignment.
		/// </summary>
		private void checkSelectionStyleInGrid(ReportSchema report, RSGridSel sel)
		{
			RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());
			ManipErrors.checkData(content.getElems().get(sel.getGridPtr().getPos()).isGrid());
			RSGrid grid = content.getElems().get(sel.getGridPtr().getPos()).asGrid();
			this.joiner.joinCellMargin(grid.getMargin());
			this.joiner.joinHAlign(grid.getHAlign());
			int colBegin = sel.getBegin().getCol();
			int colEnd = sel.getEnd().getCol();
			// Header and footer sections count only if they exist and the selection's row range
			// covers them.
			bool withHeader = grid.tryGetNormalHeader() != null && GridRowHelper.isBetweenOrEqual(RSIterRow.createHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool withFooter = grid.tryGetNormalFooter() != null && GridRowHelper.isBetweenOrEqual(RSIterRow.createFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool withPageHeader = grid.tryGetPageHeader() != null && GridRowHelper.isBetweenOrEqual(RSIterRow.createPageHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool withPageFooter = grid.tryGetPageFooter() != null && GridRowHelper.isBetweenOrEqual(RSIterRow.createPageFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool withDetail = GridRowHelper.isBetweenOrEqual(RSIterRow.createDetail(), sel.getBegin().getRow(), sel.getEnd().getRow());
			this.joiner.joinGridBorders(grid, colBegin, colEnd, withHeader, withPageHeader, withDetail, withPageFooter, withFooter);
			this.checkSelectionStyleInPartOfGrid(grid, colBegin, colEnd, withHeader, withPageHeader, withDetail, withFooter, withPageFooter);
		}

		/// <summary>
		/// Joins nothing, so for an iterator selection getSelectionStyle returns whatever the
		/// joiner already holds.
		/// </summary>
		private void checkSelectionStyleInIter(ReportSchema report, RSIterSel sel)
		{
		}

		/// <summary>
		/// Column bounds are inclusive. The checks require every section flagged as selected to
		/// exist, because the loop dereferences it without a null test.
		/// </summary>
		private void checkSelectionStyleInPartOfGrid(RSGrid grid, int colB, int colE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
		{
			this.joiner.joinCellMargin(grid.getMargin());
			this.joiner.joinHAlign(grid.getHAlign());
			ManipErrors.checkData(!isHead || grid.tryGetNormalHeader() != null);
			ManipErrors.checkData(!isFoot || grid.tryGetNormalFooter() != null);
			ManipErrors.checkData(!isPageHead || grid.tryGetPageHeader() != null);
			ManipErrors.checkData(!isPageFoot || grid.tryGetPageFooter() != null);
			// For each column, the cell of every selected section is visited, so one column can
			// contribute up to five cells.
			for (int col = colB; col <= colE; col++)
			{
				if (isHead)
				{
					this.checkSelectionInAllCell(grid.tryGetNormalHeader().getCells().get(col));
				}
				if (isFoot)
				{
					this.checkSelectionInAllCell(grid.tryGetNormalFooter().getCells().get(col));
				}
				if (isPageHead)
				{
					this.checkSelectionInAllCell(grid.tryGetPageHeader().getHeader().getCells().get(col));
				}
				if (isPageFoot)
				{
					this.checkSelectionInAllCell(grid.tryGetPageFooter().getHeader().getCells().get(col));
				}
				if (isDetail)
				{
					this.checkSelectionInAllCell(grid.getColumns().get(col).getDetail());
				}
			}
		}

		/// <summary>
		/// A caret either sits in empty content, which is handled from the surrounding container,
		/// or points inside content at an element.
		/// </summary>
		private void checkSelectionStyleInCaret(ReportSchema report, RSCaret caret)
		{
			// The content is fetched before the suffix is examined, even though the empty-content
			// branch does not use it.
			RSContent content = ReportManip.getContent(report, caret.getPrefix());
			RSCaretPtr suffix = caret.getSufix();
			if (suffix.isEmptyContent())
			{
				this.checkSelectionStyleOutsideContent(report, caret.getPrefix());
			}
			else if (suffix.isInside())
			{
				this.checkSelectionStyleInsideContent(content, suffix.asInside());
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Empty content has no paragraph, so an empty tab-position array is joined. The styles
		/// then come from the grid or table cell that owns the content.
		/// </summary>
		private void checkSelectionStyleOutsideContent(ReportSchema report, RSReportContPtr repPtr)
		{
			this.joiner.joinHTabPos(RSHTabPosArray.EMPTY);
			RSContentPtr ptr = repPtr.getPtr();
			// A zero-length path means the content is not inside any element, so only the tab
			// positions are joined.
			if (ptr.size() > 0)
			{
				int last = ptr.size() - 1;
				// Dropping the last step gives the containing content. That step's position picks
				// the element, and its edge says which cell holds the empty content. For example,
				// a 2-step path uses the first step for the content and step 1 for the element.
				RSContent content = ReportManip.getContent(report, repPtr.setPtr(ptr.remove(last)));
				RSContentElem elem = content.getElems().get(ptr.get(last).getPos());
				if (ptr.get(last).getElemEdge().isGrid())
				{
					ManipErrors.checkData(elem.isGrid());
					RSGrid grid = elem.asGrid();
					RSGridEdge gridEdge = ptr.get(last).getElemEdge().asGrid();
					this.joiner.joinCellMargin(grid.getMargin());
					this.joiner.joinHAlign(grid.getHAlign());
					// Vertical alignment comes from the cell in the edge's column, taken from the
					// section named by the edge's row.
					if (gridEdge.getRow().isDetail())
					{
						this.joiner.joinVAlign(grid.getColumns().get(gridEdge.getCol()).getDetail().getVAlign());
					}
					else if (gridEdge.getRow().isHeader())
					{
						this.joiner.joinVAlign(grid.tryGetNormalHeader().getCells().get(gridEdge.getCol()).getVAlign());
					}
					else if (gridEdge.getRow().isFooter())
					{
						this.joiner.joinVAlign(grid.tryGetNormalFooter().getCells().get(gridEdge.getCol()).getVAlign());
					}
					else if (gridEdge.getRow().isPageHeader())
					{
						this.joiner.joinVAlign(grid.tryGetPageHeader().getHeader().getCells().get(gridEdge.getCol()).getVAlign());
					}
					else if (gridEdge.getRow().isPageFooter())
					{
						this.joiner.joinVAlign(grid.tryGetPageFooter().getHeader().getCells().get(gridEdge.getCol()).getVAlign());
					}
					else
					{
						ManipErrors.inconsistentSchema();
					}
				}
				else if (ptr.get(last).getElemEdge().isTable())
				{
					ManipErrors.checkData(elem.isTable());
					RSTable table = elem.asTable();
					RSTableEdge tableEdge = ptr.get(last).getElemEdge().asTable();
					this.joiner.joinCellMargin(table.getMargin());
					this.joiner.joinHAlign(table.getHAlign());
					this.joiner.joinVAlign(table.getRows().get(tableEdge.getRow()).getCells().get(tableEdge.getCol()).getCell().getVAlign());
				}
				else if (ptr.get(last).getElemEdge().isIter())
				{
					// An iterator owner contributes nothing beyond the empty tab positions already
					// joined.
					ManipErrors.checkData(elem.isIter());
				}
				else
				{
					ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary>
		/// The position must be a valid element index. A caret just before and a caret just after
		/// an element are treated the same way.
		/// </summary>
		private void checkSelectionStyleInsideContent(RSContent content, RSCaretInsidePtr ptr)
		{
			ManipErrors.checkData(ptr.getPos() >= 0 && ptr.getPos() < content.getElems().size());
			RSContentElem elem = content.getElems().get(ptr.getPos());
			if (ptr.getElemPtr().isAfterElem())
			{
				this.checkSelectionStyleNearContentElem(elem);
			}
			else if (ptr.getElemPtr().isBeforeElem())
			{
				this.checkSelectionStyleNearContentElem(elem);
			}
			else if (ptr.getElemPtr().isPar())
			{
				ManipErrors.checkData(elem.isPar());
				this.checkSelectionInPar(elem.asPar(), ptr.getElemPtr().asPar());
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Non-paragraph elements have no tab positions of their own, so each branch joins an empty
		/// array.
		/// </summary>
		private void checkSelectionStyleNearContentElem(RSContentElem elem)
		{
			if (elem.isGrid())
			{
				RSGrid grid = elem.asGrid();
				this.joiner.joinCellMargin(grid.getMargin());
				this.joiner.joinHAlign(grid.getHAlign());
				this.joiner.joinHTabPos(RSHTabPosArray.EMPTY);
			}
			else if (elem.isTable())
			{
				RSTable table = elem.asTable();
				this.joiner.joinCellMargin(table.getMargin());
				this.joiner.joinHAlign(table.getHAlign());
				this.joiner.joinHTabPos(RSHTabPosArray.EMPTY);
			}
			else if (elem.isPar())
			{
				RSPar par = elem.asPar();
				this.joiner.joinMargin(par.getMargin());
				this.joiner.joinTextAlign(par.getAlign());
				this.joiner.joinSpacing(par.getLineSpacing());
				this.joiner.joinIndentation(par.getIndent());
				this.joiner.joinDirection(par.getDirection());
				// Continues as a caret at the paragraph end, which joins the paragraph properties
				// again and then the font at the end.
				this.checkSelectionInPar(par, RSCaretParPtr.createParEnd());
			}
			else if (elem.isIter())
			{
				this.joiner.joinHTabPos(RSHTabPosArray.EMPTY);
			}
			else if (elem.isPageBr())
			{
				this.joiner.joinHTabPos(RSHTabPosArray.EMPTY);
			}
			else if (elem.isChart())
			{
				this.joiner.joinHAlign(elem.asChart().getHAlign());
				this.joiner.joinHTabPos(RSHTabPosArray.EMPTY);
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// At the paragraph end the font comes from the last element, or from the paragraph itself
		/// when it has no elements. A caret inside takes the font of the element it is in.
		/// </summary>
		private void checkSelectionInPar(RSPar par, RSCaretParPtr ptr)
		{
			this.joiner.joinMargin(par.getMargin());
			this.joiner.joinTextAlign(par.getAlign());
			this.joiner.joinIndentation(par.getIndent());
			this.joiner.joinSpacing(par.getLineSpacing());
			this.joiner.joinDirection(par.getDirection());
			this.joiner.joinParBorder(par.getBorder());
			this.joiner.joinHTabPos(par.getHTabPos());
			if (ptr.isParEnd())
			{
				if (par.getElems().size() == 0)
				{
					this.joiner.joinFontStyle(par.getFont());
				}
				else
				{
					this.checkSelectionStyleInParElem(par.getElems().get(par.getElems().size() - 1));
				}
			}
			else if (ptr.isInside())
			{
				// The caret's element index must lie in 0..count-1. For example, with 3 elements
				// only 0, 1 and 2 pass.
				ManipErrors.checkData(ptr.asInside().getParPos() >= 0 && ptr.asInside().getParPos() < par.getElems().size());
				this.checkSelectionStyleInParElem(par.getElems().get(ptr.asInside().getParPos()));
			}
			else
			{
				ManipErrors.inconsistentSchema();
			}
		}
	}
}
