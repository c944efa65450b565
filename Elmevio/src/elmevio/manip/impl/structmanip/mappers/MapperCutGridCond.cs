/*
 * Maps selections onto a block cut from the grid at pos, spanning rows and columns begin..end. The
 * result sits at position 0 with the block's first column as column 0. Grid and grid-cell
 * selections at pos are clipped to the block. Normal selections that reach pos become grid
 * selections across the block's full width. Anything outside the block, any table or iter
 * selection, and grid selections at another position map to null.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip.mappers {
    public class MapperCutGridCond : CondSelMapper {
        
        readonly int pos;
        
        readonly RSGridSelPtr begin;
        
        readonly RSGridSelPtr end;
        
        public MapperCutGridCond(int pos, RSGridSelPtr begin, RSGridSelPtr end) {
            this.pos = pos;
            this.begin = begin;
            this.end = end;
        }
        
        public virtual RSCondSel tryMap(RSCondSel selOrNull) {            
            if (selOrNull == null) {
                return null;
            } else if (selOrNull.isNormal()) {
                RSNormalCondSel sel = selOrNull.asNormal();
                return this.tryMapNormal(sel);
            } else if (selOrNull.isGrid()) {
                RSGridCondSel sel = selOrNull.asGrid();
                if (sel.getPos() != pos) {
                    return null;
                }
                RSGridCondSel gridCondSel = this.tryMapGrid(sel.getBegin(), sel.getEnd());
                if (gridCondSel == null) {
                    return null;
                } else {
                    return RSCondSel.createGrid(gridCondSel);
                }
            } else if (selOrNull.isGridCells()) {
                RSGridCondSel sel = selOrNull.asGridCells();
                if (sel.getPos() != pos) {
                    return null;
                }
                RSGridCondSel gridCondSel = this.tryMapGrid(sel.getBegin(), sel.getEnd());
                if (gridCondSel == null) {
                    return null;
                } else {
                    return RSCondSel.createGridCells(gridCondSel);
                }
            } else if (selOrNull.isTable()) {
                return null;
            } else if (selOrNull.isIter()) {
                return null;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        
        RSGridCondSel tryMapGrid(RSGridSelPtr bPtr, RSGridSelPtr ePtr) {
            // No overlap on rows or columns gives null. Rows are then clamped into begin..end, and
            // columns are clamped and shifted by begin's column. With the block at columns 2..5, a
            // selection over columns 1..3 becomes 0..1 and one over 3..7 becomes 1..3.
            if (SelCompare.isGreater(bPtr.getRow(), end.getRow()) || (SelCompare.isLess(ePtr.getRow(), begin.getRow()) || ((bPtr.getCol() > end.getCol()) || (ePtr.getCol() < begin.getCol())))) {
                return null;
            }
            if (SelCompare.isLess(bPtr.getRow(), begin.getRow())) {
                bPtr = bPtr.setRow(begin.getRow());
            }
            if (SelCompare.isGreater(ePtr.getRow(), end.getRow())) {
                ePtr = ePtr.setRow(end.getRow());
            }
            if (bPtr.getCol() < begin.getCol()) {
                bPtr = bPtr.setCol(0);
            } else {
                bPtr = bPtr.setCol(bPtr.getCol() - begin.getCol());
            }
            if (ePtr.getCol() > end.getCol()) {
                ePtr = ePtr.setCol(end.getCol() - begin.getCol());
            } else {
                ePtr = ePtr.setCol(ePtr.getCol() - begin.getCol());
            }
            return RSGridCondSel.create(0, bPtr, ePtr);
        }

        RSCondSel tryMapNormal(RSNormalCondSel sel) {            
            int beginPos = sel.getBegin().getPos();
            int endPos = sel.getEnd().getPos();
            RSIterRow bRow = begin.getRow();
            RSIterRow eRow = end.getRow();
            // A normal selection must start at or before pos and end at or after it. If it starts
            // at pos, its grid row becomes the start row when later than begin's row, and a start
            // after end's row gives null. An end at pos is checked the same way against begin's
            // row; ends elsewhere take the block's own bounds.
            if ((beginPos > pos) || (endPos < pos)) {
                return null;
            }
            if (beginPos == pos) {
                RSIterRow gridRow = this.getGridRow(sel.getBegin());
                if (SelCompare.isGreater(gridRow, end.getRow())) {
                    return null;
                }
                if (SelCompare.isGreater(gridRow, begin.getRow())) {
                    bRow = gridRow;
                } else {
                    bRow = begin.getRow();
                }
            }
            if (endPos == pos) {
                RSIterRow gridRow = this.getGridRow(sel.getEnd());
                if (SelCompare.isLess(gridRow, begin.getRow())) {
                    return null;
                }
                if (SelCompare.isLess(gridRow, end.getRow())) {
                    eRow = gridRow;
                 } else {
                    eRow = end.getRow();
                }
            }
            return RSCondSel.mkGrid(0, RSGridSelPtr.create(0, bRow), RSGridSelPtr.create(end.getCol() - begin.getCol(), eRow));
        }
        
        /// <summary>
        /// Only a grid-row element pointer is accepted; another known kind throws wrongData and an
        /// unrecognized one throws inconsistentSchema.
        /// </summary>
        RSIterRow getGridRow(RSSelPtr ptr) {
            RSSelElemPtr rowptr = ptr.getElemPtr();
            if (rowptr.isGridRow()) {
                return rowptr.asGridRow();
            } else if (rowptr.isTableRow() || (rowptr.isPar() || (rowptr.isIter() || (rowptr.isPageBr() || rowptr.isChart())))) {
                throw ManipErrors.wrongData();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
    }
}
