/*
 * Updates conditional selections after the grid row position given by PosHelper.getPos(isHeader,
 * isPage) is cut from the grid gr at pos. Grid and grid-cell selections at pos, and normal
 * selections whose ends point into that grid, have any end on the cut row moved inward to the
 * nearest remaining grid row. Iteration and table selections pass through. When no grid row
 * remains on that side, a normal selection's end moves into the neighbouring content element
 * before or after. A selection that cannot be moved, or whose ends cross, is dropped.
 */
namespace elmevio.manip.impl.structmanip.mappers
{
using RSCondSel = elmevio.reportschema.document.RSCondSel;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using RSGrid = elmevio.reportschema.document.RSGrid;
using RSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel;
using RSContentElem = elmevio.reportschema.document.RSContentElem;
using PosHelper = elmevio.manip.impl.helpers.PosHelper;
using SelCompare = elmevio.manip.impl.helpers.SelCompare;
using RSGridCondSel = elmevio.reportschema.document.RSGridCondSel;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using SelHelper = elmevio.manip.impl.helpers.SelHelper;
using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
using RSIterRow = elmevio.reportschema.document.RSIterRow;
using RSGridSelPtr = elmevio.reportschema.document.RSGridSelPtr;
using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
public class MapperGridHeadersCutCond : CondSelMapper
{
    private readonly bool isHeader;
    private readonly bool isPage;
    private readonly int cutPos;
    private readonly int pos;
    private readonly RSContentElem before;
    private readonly RSContentElem after;
    private readonly RSGrid gr;
    public MapperGridHeadersCutCond(int pos, RSGrid gr, RSContentElem before, RSContentElem after, bool isHeader, bool isPage)
    {
        this.pos = pos;
        this.isHeader = isHeader;
        this.isPage = isPage;
        this.before = before;
        this.after = after;
        this.gr = gr;
        this.cutPos = PosHelper.getPos(isHeader, isPage);
    }
    public virtual RSCondSel tryMap(RSCondSel selOrNull)
    {
        RSCondSel result;
        if ((selOrNull) == null)
            result = null;
        else if ((selOrNull).isGrid())
        {
            RSGridCondSel gsel = this.tryMapGridSel(selOrNull.asGrid());
            if ((gsel) == null)
                result = null;
            else
                result = RSCondSel.createGrid(gsel);
        }
        else if ((selOrNull).isGridCells())
        {
            RSGridCondSel gsel = this.tryMapGridSel(selOrNull.asGridCells());
            if ((gsel) == null)
                result = null;
            else
                result = RSCondSel.createGridCells(gsel);
        }
        else if ((selOrNull).isIter() || (selOrNull).isTable())
            result = selOrNull;
        else if ((selOrNull).isNormal())
        {
            RSNormalCondSel mapped = this.tryMapNormalSel(selOrNull.asNormal());
            if ((mapped) != null)
                result = RSCondSel.createNormal(mapped);
            else
                result = null;
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// Only pointers at pos are remapped. The result must still have begin strictly before end by
    /// SelCompare.isLess; otherwise, and also when either end cannot be placed, the selection is
    /// dropped.
    /// </summary>
    private RSNormalCondSel tryMapNormalSel(RSNormalCondSel sel)
    {
        RSSelPtr begin = sel.getBegin();
        RSSelPtr end = sel.getEnd();
        if (begin.getPos() == this.pos)
            begin = this.tryMapLeftNormal(begin);
        if (end.getPos() == this.pos)
            end = this.tryMapRightNormal(end);
        RSNormalCondSel result;
        if ((begin) == null || (end) == null)
            result = null;
        else if (SelCompare.isLess(begin, end))
        {
            sel = sel.setBegin(begin);
            sel = sel.setEnd(end);
            result = sel;
        }
        else
            result = null;
        return result;
    }
    /// <summary>
    /// Moves an end pointer on the cut row back to the nearest valid grid row before it. With no
    /// such row it points to the end of before at pos - 1, and with no before either it yields
    /// null. Pointers to other element kinds or to other grid rows stay as they are.
    /// </summary>
    private RSSelPtr tryMapRightNormal(RSSelPtr end)
    {
        RSSelElemPtr elP = end.getElemPtr();
        RSSelPtr result;
        if ((elP).isIter() || (elP).isPageBr() || (elP).isPar() || (elP).isTableRow() || (elP).isChart())
            result = end;
        else if ((elP).isGridRow())
        {
            RSIterRow rowR = elP.asGridRow();
            if (PosHelper.getGridPos(rowR) != PosHelper.getPos(this.isHeader, this.isPage))
                result = end;
            else
            {
                RSIterRow next = this.tryGetFirstBefore(rowR);
                if ((next) != null)
                    result = end.setElemPtr(RSSelElemPtr.createGridRow(next));
                else if ((this.before) != null)
                    result = SelHelper.createPtrToEndOfContentElem(this.before, end.getPos() - 1);
                else
                    result = null;
            }
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// Mirror of tryMapRightNormal for the begin pointer: it moves forward to the nearest valid row
    /// after the cut row, else to the start of after at pos + 1, else null.
    /// </summary>
    private RSSelPtr tryMapLeftNormal(RSSelPtr begin)
    {
        RSSelElemPtr elP = begin.getElemPtr();
        RSSelPtr result;
        if ((elP).isIter() || (elP).isPageBr() || (elP).isPar() || (elP).isTableRow() || (elP).isChart())
            result = begin;
        else if ((elP).isGridRow())
        {
            RSIterRow rowR = elP.asGridRow();
            if (PosHelper.getGridPos(rowR) != PosHelper.getPos(this.isHeader, this.isPage))
                result = begin;
            else
            {
                RSIterRow next = this.tryGetFirstAfter(rowR);
                if ((next) != null)
                    result = begin.setElemPtr(RSSelElemPtr.createGridRow(next));
                else if ((this.after) != null)
                    result = SelHelper.createPtrToBeginOfContentElem(this.after, begin.getPos() + 1);
                else
                    result = null;
            }
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// Begin and end are remapped in turn, and either one failing drops the selection. The
    /// selection is also dropped when the begin's row position ends up above the end's.
    /// </summary>
    private RSGridCondSel tryMapGridSel(RSGridCondSel sel)
    {
        if (sel.getPos() == this.pos)
        {
            RSGridSelPtr begin = sel.getBegin();
            begin = this.tryMapLeftGridSel(begin);
            if ((begin) == null)
                return null;
            RSGridSelPtr end = sel.getEnd();
            end = this.tryMapRightGridSel(end);
            if ((end) == null)
                return null;
            if (PosHelper.getGridPos(begin.getRow()) > PosHelper.getGridPos(end.getRow()))
                return null;
            sel = sel.setBegin(begin);
            sel = sel.setEnd(end);
        }
        return sel;
    }
    /// <summary>
    /// When the grid begins with the cut row, an end on it has no earlier row in the grid to move
    /// to, so the selection is dropped. Otherwise the end moves to the nearest valid row before.
    /// </summary>
    private RSGridSelPtr tryMapRightGridSel(RSGridSelPtr gsPtr)
    {
        RSIterRow row = gsPtr.getRow();
        RSGridSelPtr result;
        if (PosHelper.getGridPos(row) != PosHelper.getPos(this.isHeader, this.isPage))
            result = gsPtr;
        else if (PosHelper.getBegin(this.gr) == PosHelper.getPos(this.isHeader, this.isPage))
            result = null;
        else
        {
            RSIterRow next = this.tryGetFirstBefore(row);
            result = ((next) != null) ? gsPtr.setRow(next) : null;
        }
        return result;
    }
    /// <summary>
    /// Scans grid positions downward from the row's position. It returns a row for the first
    /// position the grid accepts by PosHelper.isValidPosition, or null once the scan passes 0.
    /// </summary>
    private RSIterRow tryGetFirstBefore(RSIterRow row)
    {
        int temp = PosHelper.getGridPos(row);
        RSIterRow result;
        while (true)
        {
            temp--;
            if (temp < 0)
            {
                result = null;
                break;
            }
            if (PosHelper.isValidPosition(this.gr, temp))
            {
                result = PosHelper.setPos(temp);
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Begin-side counterpart of tryMapRightGridSel: when the cut row ends the grid, nothing
    /// follows it and the selection is dropped.
    /// </summary>
    private RSGridSelPtr tryMapLeftGridSel(RSGridSelPtr gsPtr)
    {
        RSIterRow row = gsPtr.getRow();
        RSGridSelPtr result;
        if (PosHelper.getGridPos(row) != PosHelper.getPos(this.isHeader, this.isPage))
            result = gsPtr;
        else if (PosHelper.getEnd(this.gr) == PosHelper.getPos(this.isHeader, this.isPage))
            result = null;
        else
        {
            RSIterRow next = this.tryGetFirstAfter(row);
            result = ((next) != null) ? gsPtr.setRow(next) : null;
        }
        return result;
    }
    /// <summary>
    /// Scans upward like tryGetFirstBefore, giving up once the position exceeds 4.
    /// </summary>
    private RSIterRow tryGetFirstAfter(RSIterRow row)
    {
        int temp = PosHelper.getGridPos(row);
        RSIterRow result;
        while (true)
        {
            temp++;
            if (temp > 4)
            {
                result = null;
                break;
            }
            if (PosHelper.isValidPosition(this.gr, temp))
            {
                result = PosHelper.setPos(temp);
                break;
            }
        }
        return result;
    }
}


}
