/*
 * Tracks which conditional selection modifiers apply to a grid element at index elemNr as output
 * moves through its rows. The accessor starts at the header row. trimToRow moves it to a later row
 * and drops selections that end before that row, so rows must be visited in non-decreasing order.
 * Instances never change: trimToRow and updateSelValues return new accessors. The query methods
 * always start from the parent modifiers and add the selections that cover a given cell, the whole
 * grid, a whole row or a whole column. Selections are grid, grid-cell or normal ones, and table or
 * iteration selections are rejected with Err.err.
 */
using java.lang;
using ocean.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using elmevio.sybelia.data.types;

namespace elmevio.sybelia.data.formating
{
	public class GridSelAccessor
	{
	    /// <summary>
	    /// parentModif applies to the whole element and heads every result list. selections holds
	    /// the row-dependent modifiers still live at row. elemNr is this grid's element position,
	    /// compared with the positions in normal selection pointers.
	    /// </summary>
	    private readonly RSContentModifierArray parentModif;
	    private readonly RSContentModifierArray selections;
	    private readonly RSIterRow row;
	    private readonly int elemNr;
	    private readonly ExprValues selValues;
	    
        private GridSelAccessor(RSContentModifierArray parent,
            RSContentModifierArray sel, RSIterRow row, int elem, ExprValues selValues)
        {
            this.parentModif = parent;
            this.selections = sel;
            this.row = row;
            this.elemNr = elem;
            this.selValues = selValues;
        }
        
        public static GridSelAccessor create(RSContentModifierArray parent,
            RSContentModifierArray sel, int elem, ExprValues selValues)
        {
            GridSelAccessor result = new GridSelAccessor(parent, sel, 
                RSIterRow.createHeader(), elem, selValues);
            return result;
        }
        
        /// <summary>
        /// Rows can only move forward. Asking for a row before the current one calls Err.err
        /// without throwing and returns this accessor unchanged. Otherwise only the selections
        /// still live at rowNr are kept.
        /// </summary>
        public virtual GridSelAccessor trimToRow(RSIterRow rowNr)
        {
            GridSelAccessor result;
            if (!isLaterOrEqual(rowNr, row))
            {
                Err.err("Cannot trim to " + rowNr + ", already further.");
                result = this;
            }
            else
            {
                RSContentModifierArray sel = RSContentModifierArray.EMPTY;
                for (int i = 0; i < selections.size(); i++)
                {
                    RSContentModifier modif = selections.get(i);
                    // A selection is dropped once its end lies before rowNr, so later cell queries
                    // only need to check where a selection begins.
                    if (isLater(modif.getSelection(), rowNr, elemNr))
                    {
                        sel = sel.add(modif);
                    }
                }
                result = new GridSelAccessor(parentModif, sel, rowNr, elemNr, selValues);
            }
            return result;
        }
        
        /// <summary>
        /// Grid and grid-cell selections are still live while their end row is at or after rowNr.
        /// Normal selections are judged by where their end pointer lies.
        /// </summary>
        private static bool isLater(RSCondSel sel,
            RSIterRow rowNr, int elemNr)
        {
            bool resultValue;
            if (sel.isGrid())
            {
                resultValue = isLaterOrEqual(sel.asGrid().getEnd().getRow(), rowNr);
            }
            else if (sel.isGridCells())
            {
                resultValue = isLaterOrEqual(sel.asGridCells().getEnd().getRow(), rowNr);
            }
            else if (sel.isNormal())
            {
                resultValue = isLaterOrEqual(sel.asNormal(), rowNr, elemNr);
            }
            else if (sel.isTable())
            {
                throw Err.err("grid selecion expected");
            }
            else if (sel.isIter())
            {
                throw Err.err("grid selecion expected");
            }
            else
            {
                throw Err.errM(sel);
            }
            return resultValue;
        }
        
        /// <summary>
        /// A normal selection must not end in an earlier element, which Err.ensure checks. If it
        /// ends inside this grid, its end pointer must name a grid row, and that row is compared
        /// with rowNr. If it ends in a later element, it covers every row of this grid and counts
        /// as live.
        /// </summary>
        private static bool isLaterOrEqual(RSNormalCondSel sel, RSIterRow rowNr, int elemNr)
        {
            RSSelPtr end = sel.getEnd();
            Err.ensure(end.getPos() >= elemNr);
            bool result;
            if (end.getPos() == elemNr)
            {
                RSIterRow row = tryGetGridRow(end.getElemPtr());
                if (row != null) 
                {
                    result = isLaterOrEqual(row, rowNr);
                }
                else
                {
                    throw Err.err("expected grid row");
                }
            }
            else
            {
                result = true;
            }
            return result;
        }
        
        /// <summary>
        /// Only grid-row pointers yield a row. Paragraph, table-row, iteration, page-break and
        /// chart pointers yield null, which callers turn into an "expected grid row" error. Any
        /// other pointer kind throws.
        /// </summary>
        private static RSIterRow tryGetGridRow(RSSelElemPtr ptr)
        {
            RSIterRow result;
            if (ptr.isPar())
            {
                result = null;
            }
            else if (ptr.isTableRow())
            {
                result = null;
            }
            else if (ptr.isGridRow())
            {
                result = ptr.asGridRow();
            }
            else if (ptr.isIter())
            {
                result = null;
            }
            else if (ptr.isPageBr())
            {
                result = null;
            }
            else if (ptr.isChart())
            {
                result = null;
            }
            else 
            {
                throw Err.errM(ptr);
            }
            return result;
        }
        
        private static bool isLaterOrEqual(RSIterRow a, RSIterRow b)
        {
            bool result = GridRowHelper.isAfterOrEqual(a, b);
            return result;
        }
        
        private static bool isEarlierOrEqual(RSIterRow a, RSIterRow b)
        {
            bool result = GridRowHelper.isBeforeOrEqual(a, b);
            return result;
        }
        
        /// <summary>
        /// Wraps the modifiers for column col of the current row in a ContentSelAccessor, together
        /// with the current selection values.
        /// </summary>
        public virtual ContentSelAccessor getCellContent(int col)
        {
            ContentSelAccessor result = ContentSelAccessor.create(
                getCurrentCellModifiers(col), selValues);
            return result;
        }
        
        public virtual RSContentModifierArray getParentModifiers()
        {
            RSContentModifierArray result = parentModif;
            return result;
        }
        
        /// <summary>
        /// Keeps the selections and the row, and merges the new values into the existing ones with
        /// ExprValuesHelper.merge.
        /// </summary>
        public virtual GridSelAccessor updateSelValues(ExprValues newSelValues)
        {
            GridSelAccessor result = new GridSelAccessor(parentModif, selections, row, 
				elemNr, ExprValuesHelper.merge(selValues, newSelValues));
            return result;
        }
        
        public virtual ExprValues getSelValues()
        {
            ExprValues result = selValues;
            return result;
        }
        
        public virtual RSContentModifierArray getSelectionModifiers()
        {
            RSContentModifierArray result = selections;
            return result;
        }
        
		/// <summary>
		/// Parent modifiers come first, then the live selections, so the selections are applied
		/// later.
		/// </summary>
		public virtual RSContentModifierArray getAllModifiers()
        {
            RSContentModifierArray result = parentModif.concat(selections);
            return result;
        }

        /// <summary>
        /// The end row is not checked here because trimToRow has already removed selections that
        /// ended before the current row. A grid selection applies when it began at or before this
        /// row and its column range includes col.
        /// </summary>
        public virtual RSContentModifierArray getCurrentCellModifiers(int col)
        {
            RSContentModifierArray result = parentModif;
            for (int i = 0; i < selections.size(); i++)
            {
                RSCondSel sel = selections.get(i).getSelection();
                if (sel.isGrid())
                {
                    if (isEarlierOrEqual(sel.asGrid(), row, col))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isGridCells())
                {
                    // Grid-cell selections apply only on detail rows. A header, footer or page
                    // header/footer row skips them even inside the column range.
                    if (this.isDetail(row) && isEarlierOrEqual(sel.asGridCells(), 
                        row, col))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isNormal())
                {
                    if (isNormalSelCurrent(sel.asNormal(), row, elemNr))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isTable())
                {
                    throw Err.err("grid selecion expected");
                }
                else if (sel.isIter())
                {
                    throw Err.err("grid selecion expected");
                }
                else
                {
                    throw Err.errM(sel);
                }
            }
            return result;
        }
        
        /// <summary>
        /// A normal selection that begins in this grid applies once its begin row is reached. One
        /// that begins in another element, which is earlier given the end check in trimToRow,
        /// counts as current for every row.
        /// </summary>
        private static bool isNormalSelCurrent(RSNormalCondSel nsel, RSIterRow row, 
			int elemNr)
        {
            RSSelPtr beg = nsel.getBegin();
            bool resultValue;
            if (beg.getPos() == elemNr)
            {
                RSIterRow begRow = tryGetGridRow(beg.getElemPtr());
                if (begRow == null)
                {
                    throw Err.err("expected grid row");
                }
                if (isEarlierOrEqual(begRow, row))
                {
                    resultValue = true;
                }
                else
                {
                    resultValue = false;
                }
            }
            else
            {
                resultValue = true;
            }
            return resultValue;
        }
        
        /// <summary>
        /// Detail rows return true and the four header and footer kinds return false. Any other row
        /// kind throws, so new row kinds must be added here.
        /// </summary>
        private bool isDetail(RSIterRow row)
        {
            bool resultValue;
            if (row.isDetail())
            {
                resultValue = true;
            }
            else if (row.isPageHeader() || row.isHeader() || row.isPageFooter() || row.isFooter())
            {
                resultValue = false;
            }
            else
            {
                throw Err.errM(row);
            }
            return resultValue;
        }
        
        private static bool isErlierOrEqual(RSNormalCondSel sel, int elemNr, 
			RSIterRow row)
        {
            RSSelPtr beg = sel.getBegin();
            RSSelPtr end = sel.getEnd();
            Err.ensure(beg.getPos() == elemNr || end.getPos() == elemNr);
            bool resultValue;
            if (beg.getPos() == elemNr)
            {
                RSIterRow begRow = tryGetGridRow(beg.getElemPtr());
                if (begRow != null)
                {
                    resultValue = isEarlierOrEqual(begRow, row);
                } 
                else
                {
                    throw Err.err("expected grid row");
                }
            }
            else 
            {
                RSIterRow endRow = tryGetGridRow(end.getElemPtr());
                if (endRow != null)
                {
                    Err.ensure(isLaterOrEqual(endRow, row));
                } 
                else
                {
                    throw Err.err("expected grid row");
                }
                resultValue = true;
            }
            return resultValue;
        }
        
        /// <summary>
        /// The column range is inclusive at both ends. For example, a selection over columns 1..3
        /// whose begin row has been reached matches col 1, 2 and 3 but not col 0 or 4, and it
        /// matches no column before its begin row.
        /// </summary>
        private static bool isEarlierOrEqual(RSGridCondSel sel, 
            RSIterRow row, int col)
        {
            int ret;
            if (!isEarlierOrEqual(sel.getBegin().getRow(), row) 
                || sel.getBegin().getCol() > col || sel.getEnd().getCol() < col)
            {
                ret = 0;
            }
            else
            {
                ret = 1;
            }
            bool result = ret != 0;
            return result;
        }
        
        /// <summary>
        /// Collects the selections that span the entire grid element. This is checked with
        /// ContentSelHelper for grid and grid-cell selections, and with the pointer test below for
        /// normal selections.
        /// </summary>
        public virtual RSContentModifierArray getWholeElemModifiers(RSGrid grid)
        {
            RSContentModifierArray result = parentModif;
            for (int i = 0; i < selections.size(); i++)
            {
                RSCondSel sel = selections.get(i).getSelection();
                if (sel.isGrid())
                {
                    if (ContentSelHelper.isWholeSelected(grid, 
                        sel.asGrid().getBegin(), sel.asGrid().getEnd()))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isGridCells())
                {
                    if (ContentSelHelper.isWholeSelected(grid, 
                        sel.asGridCells().getBegin(), sel.asGridCells().getEnd()))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isNormal())
                {
                    RSSelPtr beg = sel.asNormal().getBegin();
                    RSSelPtr end = sel.asNormal().getEnd();
                    if (this.isWholeSelected(grid, beg, end))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isTable() || sel.isIter())
                {
                    throw Err.err("grid selecion expected");
                }
                else
                {
                    throw Err.errM(sel);
                }
            }
            return result;
        }
        
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the result is false if either of two things holds:
        /// the begin lies in this or a later element and is not the grid's begin, or the end lies
        /// in this or an earlier element and is not the grid's end. A normal selection that begins
        /// in an earlier element and ends in a later one covers the whole grid.
        /// </summary>
        private bool isWholeSelected(RSGrid grid, RSSelPtr beg, RSSelPtr end)
        {
            int ret;
            if (beg.getPos() >= elemNr && !ContentSelHelper.isGridBeginSel(grid, 
                beg.getElemPtr()) || end.getPos() <= elemNr 
                && !ContentSelHelper.isGridEndSel(grid, end.getElemPtr()))
            {
                ret = 0;
            }
            else
            {
                ret = 1;
            }
            return ret != 0;
        }
        
        /// <summary>
        /// last is the index of the final column. For a grid with 4 columns, last is 3, so a
        /// selection covers a row only when it spans columns 0 through at least 3.
        /// </summary>
        public virtual RSContentModifierArray getWholeRowModifiers(RSGrid grid, 
			RSIterRow rowNr)
        {
            int last = grid.getColumns().size() - 1;
            RSContentModifierArray result = parentModif;
            for (int i = 0; i < selections.size(); i++)
            {
                RSCondSel sel = selections.get(i).getSelection();
                if (sel.isGrid())
                {
                    RSGridCondSel gsel = sel.asGrid();
                    if (this.isWholeRow(gsel, rowNr, last))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isGridCells())
                {
                    RSGridCondSel gsel = sel.asGridCells();
                    if (this.isWholeRow(gsel, rowNr, last))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isNormal())
                {
                    if (this.isWholeRow(sel.asNormal(), rowNr))
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isTable() || sel.isIter())
                {
                    throw Err.err("grid selecion expected");
                }
                else
                {
                    throw Err.errM(sel);
                }
            }
            return result;
        }
        
        /// <summary>
        /// When the selection begins in this grid, rowNr must lie between its begin row and its
        /// end, using the same end test as trimToRow. When it begins in another element, only true
        /// is returned, and the end is not checked here.
        /// </summary>
        private bool isWholeRow(RSNormalCondSel sel, RSIterRow rowNr)
        {
            RSSelPtr beg = sel.getBegin();
            bool resultValue;
            if (beg.getPos() == elemNr)
            {
                RSIterRow begRow = tryGetGridRow(beg.getElemPtr());
                if (begRow != null)
                {
                    if (isEarlierOrEqual(begRow, rowNr) 
                        && isLaterOrEqual(sel, rowNr, elemNr))
                    {
                        resultValue = true;
                    }
                    else
                    {
                        resultValue = false;
                    }
                }
                else
                {
                    throw Err.err("expected grid row");
                }
            }
            else
            {
                resultValue = true;
            }
            return resultValue;
        }
        
        /// <summary>
        /// Both rows are inclusive. For example, a selection from column 0 to column 3 with last 3,
        /// over rows that include rowNr, returns true. The same selection starting at column 1
        /// returns false.
        /// </summary>
        private bool isWholeRow(RSGridCondSel condSel, RSIterRow rowNr, int last)
        {
            bool resultValue;
            if (isEarlierOrEqual(condSel.getBegin().getRow(), rowNr)
                && isLaterOrEqual(condSel.getEnd().getRow(), rowNr)
                && condSel.getBegin().getCol() == 0
                && condSel.getEnd().getCol() >= last)
            {
                resultValue = true;
            }
            else
            {
                resultValue = false;
            }
            return resultValue;
        }        
        
        private bool isWholeRow(RSCondSel sel, int last)
        {
            bool result;
            if (sel.isGrid())
            {
                RSGridCondSel gsel = sel.asGrid();
                int ret;
                if (gsel.getBegin().getCol() != 0 
                    || gsel.getEnd().getCol() != last)
                {
                    ret = 0;
                }
                else
                {
                    ret = 1;
                }
                result = ret != 0;
            }
            else if (sel.isGridCells())
            {
                RSGridCondSel gsel = sel.asGridCells();
                int cellsRet;
                if (gsel.getBegin().getCol() != 0 
                    || gsel.getEnd().getCol() != last)
                {
                    cellsRet = 0;
                }
                else
                {
                    cellsRet = 1;
                }
                result = cellsRet != 0;
            }
            else if (sel.isNormal())
            {
                result = true;
            }
            else
            {
                if (sel.isTable() || sel.isIter())
                {
                    throw Err.err("grid selecion expected");
                }
                throw Err.errM(sel);
            }
            return result;
        }
        
        /// <summary>
        /// A grid or grid-cell selection covers column colNr only when it runs from the grid's
        /// first row to its last row, as judged by ContentSelHelper, and its inclusive column range
        /// holds colNr. Normal selections must cover the whole grid element, by the same test as
        /// getWholeElemModifiers.
        /// </summary>
        public virtual RSContentModifierArray getWholeColModifiers(RSGrid grid, int colNr)
        {
            RSContentModifierArray result = parentModif;
            for (int i = 0; i < selections.size(); i++)
            {
                RSCondSel sel = selections.get(i).getSelection();
                if (sel.isGrid())
                {
                    if (ContentSelHelper.isRowBeginSel(grid, sel.asGrid().getBegin().getRow())
                        && ContentSelHelper.isRowEndSel(grid, sel.asGrid().getEnd().getRow())
                        && sel.asGrid().getBegin().getCol() <= colNr
                        && sel.asGrid().getEnd().getCol() >= colNr)
                    {
                    	result = result.add(selections.get(i));
                    }
                }
                else if (sel.isGridCells())
                {
                    RSGridCondSel gsel = sel.asGridCells();
                    if (ContentSelHelper.isRowBeginSel(grid, gsel.getBegin().getRow())
                        && ContentSelHelper.isRowEndSel(grid, gsel.getEnd().getRow())
                        && gsel.getBegin().getCol() <= colNr 
                        && gsel.getEnd().getCol() >= colNr)
                    {
                        result = result.add(selections.get(i));
                    }
                }
                else if (sel.isNormal())
                {
                    RSSelPtr beg = sel.asNormal().getBegin();
                    RSSelPtr end = sel.asNormal().getEnd();
                    if (this.isWholeSelected(grid, beg, end))
                    {
                        result = result.add(selections.get(i));
                    }            
                }
                else if (sel.isTable() || sel.isIter())
                {
                    throw Err.err("grid selecion expected");
                }
                else
                {
                    throw Err.errM(sel);
                }                
            }
            return result;
        }
    }
}
