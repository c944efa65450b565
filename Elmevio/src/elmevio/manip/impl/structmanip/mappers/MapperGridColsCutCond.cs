/*
 * Updates grid conditional selections after columns ixCB..ixCE are cut from the grid at pos, which
 * had colCount columns. tryMap rebuilds grid and grid-cell selections from tryMapGridSel and
 * passes iteration, normal and table selections through unchanged. A selection at pos has its
 * begin and end columns remapped separately. It is dropped when either end falls outside the
 * remaining columns or the begin ends up after the end.
 */
namespace elmevio.manip.impl.structmanip.mappers
{
using RSCondSel = elmevio.reportschema.document.RSCondSel;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using RSGridCondSel = elmevio.reportschema.document.RSGridCondSel;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
using RSGridSelPtr = elmevio.reportschema.document.RSGridSelPtr;
public class MapperGridColsCutCond : CondSelMapper
{
    private readonly RSReportContPtr context;
    private readonly int pos;
    private readonly int ixCB;
    private readonly int ixCE;
    private readonly int colCount;
    public MapperGridColsCutCond(RSReportContPtr context, int pos, int ixCB, int ixCE, int colCount)
    {
        this.context = context;
        this.pos = pos;
        this.ixCB = ixCB;
        this.ixCE = ixCE;
        this.colCount = colCount;
    }
    public virtual RSCondSel tryMap(RSCondSel selOrNull)
    {
        RSCondSel result;
        if ((selOrNull) == null)
            result = null;
        else if ((selOrNull).isGrid())
        {
            RSGridCondSel gridSel = this.tryMapGridSel(selOrNull.asGrid());
            if (gridSel == null)
                result = null;
            else
                result = RSCondSel.createGrid(gridSel);
        }
        else if ((selOrNull).isGridCells())
        {
            RSGridCondSel gridSel = this.tryMapGridSel(selOrNull.asGridCells());
            if (gridSel == null)
                result = null;
            else
                result = RSCondSel.createGridCells(gridSel);
        }
        else if ((selOrNull).isIter() || (selOrNull).isNormal() || (selOrNull).isTable())
            result = selOrNull;
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// Example with ixCB=2, ixCE=4 and colCount=8: columns 3..6 become 2..3 and 1..3 become 1..1.
    /// Columns 2..4, lying wholly in the cut, become 2..1 and are dropped.
    /// </summary>
    private RSGridCondSel tryMapGridSel(RSGridCondSel gridSel)
    {
        RSGridSelPtr begin;
        RSGridSelPtr end;
        RSGridCondSel result;
        if (gridSel.getPos() == this.pos)
        {
            begin = this.tryMapBegin(gridSel.getBegin());
            end = this.tryMapEnd(gridSel.getEnd());
            if ((begin) == null || (end) == null || begin.getCol() > end.getCol())
            {
                result = null;
            }
            else
            {
                gridSel = gridSel.setBegin(begin);
                gridSel = gridSel.setEnd(end);
                result = gridSel;
            }
        }
        else
            result = gridSel;
        return result;
    }
    /// <summary>
    /// An end inside the cut moves to the last column before it, and an end past the cut shifts
    /// left by the cut width. With ixCB=0, an end inside the cut becomes -1 and yields null.
    /// </summary>
    private RSGridSelPtr tryMapEnd(RSGridSelPtr end)
    {
        int cutEnd = end.getCol();
        if (cutEnd >= this.ixCB && cutEnd <= this.ixCE)
            cutEnd = this.ixCB - 1;
        else if (cutEnd > this.ixCE)
            cutEnd -= this.ixCE - this.ixCB + 1;
        RSGridSelPtr result;
        if (cutEnd < 0)
            result = null;
        else
            result = end.setCol(cutEnd);
        return result;
    }
    /// <summary>
    /// A begin inside the cut moves to the first column after it, which now has index ixCB. If that
    /// index reaches the new column count, as when the cut runs to the last column, no column
    /// remains and null is returned.
    /// </summary>
    private RSGridSelPtr tryMapBegin(RSGridSelPtr begin)
    {
        int cutBegin = begin.getCol();
        int newColCount = this.colCount - (this.ixCE - this.ixCB + 1);
        if (cutBegin >= this.ixCB && cutBegin <= this.ixCE)
            cutBegin = this.ixCB;
        else if (cutBegin > this.ixCE)
            cutBegin -= this.ixCE - this.ixCB + 1;
        RSGridSelPtr result;
        if (cutBegin >= newColCount)
            result = null;
        else
            result = begin.setCol(cutBegin);
        return result;
    }
}


}
