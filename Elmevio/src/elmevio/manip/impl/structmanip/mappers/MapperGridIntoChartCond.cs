/*
 * tryMap sends normal selections to tryMapNormal and grid or grid-cell selections at pos to
 * tryMapGridCondSel. Table and iteration selections, and grid selections elsewhere, pass through.
 * Every selection that keeps a link becomes a normal selection whose pointers at pos use the chart
 * element pointer. The detail row from RSIterRow.createDetail() is the reference point: comparing
 * a row against it decides whether a pointer lands on the chart.
 */
namespace elmevio.manip.impl.structmanip.mappers
{
using RSCondSel = elmevio.reportschema.document.RSCondSel;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using RSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel;
using RSContentElem = elmevio.reportschema.document.RSContentElem;
using SelCompare = elmevio.manip.impl.helpers.SelCompare;
using RSGridCondSel = elmevio.reportschema.document.RSGridCondSel;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using SelHelper = elmevio.manip.impl.helpers.SelHelper;
using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
using RSIterRow = elmevio.reportschema.document.RSIterRow;
using RSGridSelPtr = elmevio.reportschema.document.RSGridSelPtr;
using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
/// <summary>
/// Converts the grid at pos into a chart. A selection keeps a link to the chart only if it covers
/// the detail row. Selections of other elements are kept unchanged.
/// </summary>
public class MapperGridIntoChartCond : CondSelMapper
{
    private readonly int pos;
    private readonly int lastCol;
    private readonly RSContentElem nextOrNull;
    private readonly RSContentElem prevOrNull;
    public MapperGridIntoChartCond(int pos, int lastCol, RSContentElem nextOrNull, RSContentElem prevOrNull)
    {
        this.pos = pos;
        this.lastCol = lastCol;
        this.nextOrNull = nextOrNull;
        this.prevOrNull = prevOrNull;
    }
    public virtual RSCondSel tryMap(RSCondSel selOrNull)
    {
        RSCondSel result;
        if ((selOrNull) == null)
            result = null;
        else if ((selOrNull).isNormal())
        {
            RSNormalCondSel sel = selOrNull.asNormal();
            result = this.tryMapNormal(sel);
        }
        else if ((selOrNull).isGrid())
        {
            RSGridCondSel gs = selOrNull.asGrid();
            result = gs.getPos() == this.pos ? this.tryMapGridCondSel(gs) : selOrNull;
        }
        else if ((selOrNull).isGridCells())
        {
            RSGridCondSel gs = selOrNull.asGridCells();
            result = gs.getPos() == this.pos ? this.tryMapGridCondSel(gs) : selOrNull;
        }
        else if ((selOrNull).isTable() || (selOrNull).isIter())
            result = selOrNull;
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return result;
    }
    private RSCondSel tryMapGridCondSel(RSGridCondSel gs)
    {
        RSCondSel result;
        if (gs.getPos() == this.pos)
        {
            RSNormalCondSel n = this.tryMapGrid(gs.getBegin(), gs.getEnd());
            if ((n) == null)
                result = null;
            else
                result = RSCondSel.createNormal(n);
        }
        else
            result = null;
        return result;
    }
    /// <summary>
    /// Handles three cases. A selection outside pos is rewrapped unchanged. A selection wholly
    /// inside the grid becomes the chart-to-chart selection only if its rows span the detail row. A
    /// selection crossing the grid's edge keeps its outside end and has its inside end moved.
    /// </summary>
    private RSCondSel tryMapNormal(RSNormalCondSel sel)
    {
        RSCondSel result;
        if (sel.getEnd().getPos() < this.pos || sel.getBegin().getPos() > this.pos)
            result = RSCondSel.createNormal(sel);
        else if (sel.getBegin().getPos() == this.pos && sel.getEnd().getPos() == this.pos)
        {
            RSIterRow row1 = this.getGridRow(sel.getBegin().getElemPtr());
            RSIterRow row2 = this.getGridRow(sel.getEnd().getElemPtr());
            if (SelCompare.isLessOrEqual(row1, RSIterRow.createDetail()) && SelCompare.isGreaterOrEqual(row2, RSIterRow.createDetail()))
                result = RSCondSel.mkNormal(RSSelPtr.create(this.pos, RSSelElemPtr.createChart()), RSSelPtr.create(this.pos, RSSelElemPtr.createChart()));
            else
                result = null;
        }
        else
        {
            // A begin at or before the detail row lands on the chart. A begin after it would leave
            // the chart out, so it moves to the start of the next element at pos + 1, and the
            // selection is dropped when there is none.
            if (sel.getBegin().getPos() == this.pos)
            {
                RSIterRow row1 = this.getGridRow(sel.getBegin().getElemPtr());
                if (SelCompare.isLessOrEqual(row1, RSIterRow.createDetail()))
                    sel = sel.setBegin(sel.getBegin().setElemPtr(RSSelElemPtr.createChart()));
                else
                {
                    RSContentElem next = this.nextOrNull; // wont throw npe
                    if ((next) == null)
                        return null;
                    sel = sel.setBegin(SelHelper.createPtrToBeginOfContentElem(next, this.pos + 1));
                }
            }
            // Symmetric for the end: at or after the detail row it lands on the chart. Before the
            // detail row it moves to the end of the previous element at pos - 1, or the selection
            // is dropped when there is none.
            if (sel.getEnd().getPos() == this.pos)
            {
                RSIterRow row2 = this.getGridRow(sel.getEnd().getElemPtr());
                if (SelCompare.isGreaterOrEqual(row2, RSIterRow.createDetail()))
                    sel = sel.setEnd(sel.getEnd().setElemPtr(RSSelElemPtr.createChart()));
                else
                {
                    RSContentElem prev = this.prevOrNull; // wont throw npe
                    if ((prev) == null)
                        return null;
                    sel = sel.setEnd(SelHelper.createPtrToEndOfContentElem(prev, this.pos - 1));
                }
            }
            result = RSCondSel.createNormal(sel);
        }
        return result;
    }
    /// <summary>
    /// Normal pointers at pos must point at a grid row. Other known element kinds are wrong data,
    /// and unknown kinds mean an inconsistent schema.
    /// </summary>
    private RSIterRow getGridRow(RSSelElemPtr elemPtr)
    {
        if ((elemPtr).isChart() || (elemPtr).isIter() || (elemPtr).isPageBr() || (elemPtr).isPar() || (elemPtr).isTableRow())
        {
            throw ManipErrors.wrongData();
        }
        RSIterRow result;
        if ((elemPtr).isGridRow())
            result = elemPtr.asGridRow();
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// A grid selection survives only when it spans the whole width, column 0 to lastCol, and its
    /// rows run from at or before the detail row to at or after it. It then collapses to a single
    /// chart pointer at pos for both ends.
    /// </summary>
    private RSNormalCondSel tryMapGrid(RSGridSelPtr begin, RSGridSelPtr end)
    {
        RSNormalCondSel result;
        if (begin.getCol() == 0 && SelCompare.isLessOrEqual(begin.getRow(), RSIterRow.createDetail()) && end.getCol() == this.lastCol && SelCompare.isGreaterOrEqual(end.getRow(), RSIterRow.createDetail()))
            result = RSNormalCondSel.create(RSSelPtr.create(this.pos, RSSelElemPtr.createChart()), RSSelPtr.create(this.pos, RSSelElemPtr.createChart()));
        else
            result = null;
        return result;
    }
}


}
