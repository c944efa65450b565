/*
 * Rewrites normal selections that touch the element at pos into grid pointers; grid, table, iter
 * and grid-cell selections pass through unchanged, and any other kind throws.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.structmanip.mappers {
    /** Mapper when we need to place a chart inside a table (replacing one of the element). */
    public class MapperChartIntoGridCond : CondSelMapper {
        
        readonly int pos;
        
        readonly int lastCol;

        public MapperChartIntoGridCond(int pos, int lastCol) {
            this.pos = pos;
            this.lastCol = lastCol;
        }
        
        public virtual RSCondSel tryMap(RSCondSel selOrNull) {            
            if (selOrNull == null) {
                return null;
            } else if (selOrNull.isNormal()) {
                RSNormalCondSel sel = selOrNull.asNormal();
                return this.mapNormal(sel);
            } else if (selOrNull.isGrid() || selOrNull.isTable() || selOrNull.isIter() || selOrNull.isGridCells()) {
                return selOrNull;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        
        RSCondSel mapNormal(RSNormalCondSel sel) {
            // A selection wholly before or after pos is kept. One that both starts and ends at pos
            // becomes a grid selection at pos from column 0 of the header row to column lastCol of
            // the detail row. Otherwise a begin at pos points at the header row and an end at pos
            // at the detail row.
            if ((sel.getEnd().getPos() < pos) || (sel.getBegin().getPos() > pos)) {
                return RSCondSel.createNormal(sel);
            }
            if ((sel.getBegin().getPos() == pos) && (sel.getEnd().getPos() == pos)) {
                return RSCondSel.mkGrid(pos, RSGridSelPtr.create(0, RSIterRow.createHeader()), RSGridSelPtr.create(lastCol, RSIterRow.createDetail()));
            }
            if (sel.getBegin().getPos() == pos) {
                sel = sel.setBegin(sel.getBegin().setElemPtr(RSSelElemPtr.createGridRow(RSIterRow.createHeader())));
            }
            if (sel.getEnd().getPos() == pos) {
                sel = sel.setEnd(sel.getEnd().setElemPtr(RSSelElemPtr.createGridRow(RSIterRow.createDetail())));
            }
            return RSCondSel.createNormal(sel);        
        }
    }
}
