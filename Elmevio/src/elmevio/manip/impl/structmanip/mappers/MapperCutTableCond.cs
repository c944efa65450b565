/*
 * Maps conditional selections onto a rectangle cut out of the table at pos, with columns
 * ixCB..ixCE and rows ixRB..ixRE. tryMap sends normal selections to tryMapNormal and table
 * selections at pos to tryMapTable. Grid, grid-cell and iteration selections, and table selections
 * at other positions, yield null. Every selection that survives becomes a table selection at
 * position 0, with indices taken relative to the cut's top-left corner and clamped to the cut.
 */
namespace elmevio.manip.impl.structmanip.mappers
{
using RSCondSel = elmevio.reportschema.document.RSCondSel;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using RSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel;
using RSTableCondSel = elmevio.reportschema.document.RSTableCondSel;
using RSTableSelPtr = elmevio.reportschema.document.RSTableSelPtr;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
public class MapperCutTableCond : CondSelMapper
{
    private readonly int pos;
    private readonly int ixCB;
    private readonly int ixCE;
    private readonly int ixRB;
    private readonly int ixRE;
    public MapperCutTableCond(int pos, int ixCB, int ixCE, int ixRB, int ixRE)
    {
        this.pos = pos;
        this.ixCB = ixCB;
        this.ixCE = ixCE;
        this.ixRB = ixRB;
        this.ixRE = ixRE;
    }
    public virtual RSCondSel tryMap(RSCondSel selOrNull)
    {
        RSCondSel result;
        if ((selOrNull) == null)
            result = null;
        else if ((selOrNull).isNormal())
        {
            RSNormalCondSel ncsel = selOrNull.asNormal();
            result = this.tryMapNormal(ncsel);
        }
        else if ((selOrNull).isGrid() || (selOrNull).isGridCells() || (selOrNull).isIter())
            result = null;
        else if ((selOrNull).isTable())
        {
            if ((selOrNull).asTable().getPos() == this.pos)
            {
                RSTableCondSel tcsel = selOrNull.asTable();
                RSTableSelPtr beg = tcsel.getBegin();
                RSTableSelPtr end = tcsel.getEnd();
                result = this.tryMapTable(beg.getCol(), end.getCol(), beg.getRow(), end.getRow());
            }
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
    /// Turns a normal selection that spans pos into a table selection that covers all cut columns,
    /// narrowing only the rows. A boundary outside pos leaves that side at the cut's edge, while a
    /// boundary at pos is read as a table row and clamped. Example with ixRB=2, ixRE=5, ixCB=1,
    /// ixCE=3: a selection starting at table row 3 and ending past pos gives rows 1..3 and columns
    /// 0..2.
    /// </summary>
    private RSCondSel tryMapNormal(RSNormalCondSel sel)
    {
        int beginPos = sel.getBegin().getPos();
        int endPos = sel.getEnd().getPos();
        int r1 = 0;
        int diff = this.ixRE - this.ixRB;
        if (beginPos > this.pos || endPos < this.pos)
            return null;
        if (beginPos == this.pos)
        {
            int rowB = this.getTableRow(sel.getBegin());
            // A start after the cut's last row leaves nothing of the cut selected, and a start at
            // or before ixRB keeps r1 at 0.
            if (rowB > this.ixRE)
                return null;
            else if (rowB > this.ixRB)
                r1 = rowB - this.ixRB;
            else
                r1 = this.ixRB - this.ixRB;
        }
        if (endPos == this.pos)
        {
            int rowE = this.getTableRow(sel.getEnd());
            if (rowE < this.ixRB)
                return null;
            else if (rowE < this.ixRE)
                diff = rowE - this.ixRB;
            else
                diff = this.ixRE - this.ixRB;
        }
        return RSCondSel.mkTable(0, RSTableSelPtr.create(r1, 0), RSTableSelPtr.create(diff, this.ixCE - this.ixCB));
    }
    /// <summary>
    /// Intersects the table selection with the cut rectangle and rebases it. A side outside the cut
    /// is clamped to the cut's edge, and a side inside is shifted by ixCB or ixRB. Example with
    /// rows 2..5 and columns 1..3 cut: columns 0..2 and rows 4..7 become columns 0..1 and rows
    /// 2..3.
    /// </summary>
    private RSCondSel tryMapTable(int bCol, int eCol, int bRow, int eRow)
    {
        RSCondSel result;
        // No overlap on either axis leaves nothing to map.
        if (eCol < this.ixCB || bCol > this.ixCE || eRow < this.ixRB || bRow > this.ixRE)
            result = null;
        else
        {
            if (bCol < this.ixCB)
                bCol = 0;
            else
                bCol -= this.ixCB;
            if (bRow < this.ixRB)
                bRow = 0;
            else
                bRow -= this.ixRB;
            if (eCol > this.ixCE)
                eCol = this.ixCE - this.ixCB;
            else
                eCol -= this.ixCB;
            if (eRow > this.ixRE)
                eRow = this.ixRE - this.ixRB;
            else
                eRow -= this.ixRB;
            result = RSCondSel.mkTable(0, RSTableSelPtr.create(bRow, bCol), RSTableSelPtr.create(eRow, eCol));
            }
        return result;
    }
    /// <summary>
    /// Reads the table-row index of a normal pointer. A pointer to any other known element kind is
    /// wrong data, and an unknown kind means the schema is inconsistent.
    /// </summary>
    private int getTableRow(RSSelPtr ptr)
    {
        RSSelElemPtr elP = ptr.getElemPtr();
        int result;
        if ((elP).isTableRow())
            result = (elP).asTableRow();
        else if ((elP).isGridRow() || (elP).isPar() || (elP).isIter() || (elP).isPageBr() || (elP).isChart())
        {
            throw ManipErrors.wrongData();
        }
        else
            throw ManipErrors.inconsistentSchema();
        return result;
    }
}


}
