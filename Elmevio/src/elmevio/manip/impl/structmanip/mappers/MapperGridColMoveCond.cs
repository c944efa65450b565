/*
 * Updates grid conditional selections after one column of the grid at pos moves from fromCol to
 * toCol. Grid and grid-cell selections are rebuilt from mapGridSel, which changes only selections
 * at pos. Iteration, normal and table selections pass through unchanged, and null stays null.
 */
namespace elmevio.manip.impl.structmanip.mappers
{
using RSCondSel = elmevio.reportschema.document.RSCondSel;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using RSGridCondSel = elmevio.reportschema.document.RSGridCondSel;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using RSGridSelPtr = elmevio.reportschema.document.RSGridSelPtr;
public class MapperGridColMoveCond : CondSelMapper
{
    private readonly int fromCol;
    private readonly int toCol;
    private readonly int pos;
    public MapperGridColMoveCond(int pos, int fromCol, int toCol)
    {
        this.pos = pos;
        this.fromCol = fromCol;
        this.toCol = toCol;
    }
    public virtual RSCondSel tryMap(RSCondSel selOrNull)
    {
        RSCondSel result;
        if ((selOrNull) == null)
            result = null;
        else if ((selOrNull).isGrid())
            result = RSCondSel.createGrid(this.mapGridSel(selOrNull.asGrid()));
        else if ((selOrNull).isGridCells())
            result = RSCondSel.createGridCells(this.mapGridSel(selOrNull.asGridCells()));
        else if ((selOrNull).isIter() || (selOrNull).isNormal() || (selOrNull).isTable())
            result = selOrNull;
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// Rewrites the column range of a selection at pos. A range wholly on one side of both columns
    /// stays, and a single-column range on fromCol follows it to toCol. Any other range has each
    /// end shifted one step as the column leaves fromCol and lands at toCol. Example with
    /// fromCol=1, toCol=3: columns 2..2 become 1..1, and 2..4 become 1..4.
    /// </summary>
    private RSGridCondSel mapGridSel(RSGridCondSel gridSel)
    {
        int beg;
        int end;
        if (gridSel.getPos() == this.pos)
        {
            beg = gridSel.getBegin().getCol();
            end = gridSel.getEnd().getCol();
            if (end < this.toCol && end < this.fromCol || beg > this.toCol && beg > this.fromCol)
            { // do nothing
            }
            else if (beg == end && beg == this.fromCol)
            {
                beg = this.toCol;
                end = this.toCol;
            }
            else if (beg <= this.fromCol && beg <= this.toCol && end >= this.toCol && end >= this.fromCol)
            { // moving within, range is the same
            }
            else
            {
                if (beg > this.fromCol)
                    beg = beg - 1;
                if (beg >= this.toCol)
                    beg = beg + 1;
                if (end >= this.fromCol)
                    end = end - 1;
                if (end >= this.toCol)
                    end = end + 1;
            }
            gridSel = gridSel.setBegin(gridSel.getBegin().setCol(beg));
            gridSel = gridSel.setEnd(gridSel.getEnd().setCol(end));
        }
        return gridSel;
    }
}


}
