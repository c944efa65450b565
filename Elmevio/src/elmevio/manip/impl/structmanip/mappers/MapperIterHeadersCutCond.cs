/*
 * Moves conditional selections off the iterator row at position cutPos, which PosHelper derives
 * from isHeader and isPage, so that no selection keeps pointing at that row. tryMap routes each
 * selection by kind. Grid, table and grid-cell selections pass through unchanged. Iterator
 * selections at content position pos have their begin and end rows stepped to the nearest row the
 * iterator still accepts. In normal selections, a pointer at an iterator row at pos is moved the
 * same way, or falls over to the content element before or after the iterator. A null result means
 * the selection is dropped.
 */
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.structmanip.mappers
{
    public class MapperIterHeadersCutCond : CondSelMapper {
        private readonly bool isHeader;
        private readonly bool isPage;
        private readonly int cutPos;

        /// <summary>
        /// Content position of the iterator; only selections and pointers at this position are
        /// changed.
        /// </summary>
        private readonly int pos;
        /// <summary>
        /// Neighbouring content elements at pos - 1 and pos + 1. Either may be null, in which case
        /// a pointer with no valid row to move to makes its whole selection drop.
        /// </summary>
        private readonly RSContentElem before;
        private readonly RSContentElem after;
        private readonly RSIter it;
        private readonly RSReportContPtr context;

        public MapperIterHeadersCutCond(RSReportContPtr context, int pos, RSIter it, RSContentElem before, RSContentElem after,
                                        bool isHeader, bool isPage) {
            this.pos = pos;
            this.isHeader = isHeader;
            this.isPage = isPage;
            this.before = before;
            this.after = after;
            this.it = it;
            this.context = context;
            cutPos = PosHelper.getPos(isHeader, isPage);
        }

        /// <summary>
        /// Returns null for null input and whenever the mapped selection would be empty; an unknown
        /// selection kind throws inconsistentSchema.
        /// </summary>
        public virtual RSCondSel tryMap(RSCondSel selOrNull) {
            if (selOrNull == null) {
                return null;
            } else if (selOrNull.isIter()) {
                RSIterCondSel iterMapped = tryMapIterSel(selOrNull.asIter());
                if (iterMapped != null) {
                    return RSCondSel.createIter(iterMapped);
                } else {
                    return null;
                }
            } else if (selOrNull.isGrid() || selOrNull.isTable() || selOrNull.isGridCells()) {
                return selOrNull;
            } else if (selOrNull.isNormal()) {
                RSNormalCondSel normalMapped = tryMapNormalSel(selOrNull.asNormal());
                if (normalMapped != null) {
                    return RSCondSel.createNormal(normalMapped);
                } else {
                    return null;
                }
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private RSNormalCondSel tryMapNormalSel(RSNormalCondSel sel) {
            RSSelPtr begin = sel.getBegin();
            RSSelPtr end = sel.getEnd();
            // A normal selection whose begin and end both sit at pos is rejected with wrongData
            // rather than mapped.
            if (begin.getPos() == pos && end.getPos() == pos) {
                throw ManipErrors.wrongData();
            }
            if (begin.getPos() == pos) {
                begin = tryMapLeftNormal(begin);
            }
            if (end.getPos() == pos) {
                end = tryMapRightNormal(end);
            }
            // Each side is mapped on its own, so the selection is dropped if either side loses its
            // anchor, even when the other side still points elsewhere.
            if (begin == null || end == null) {
                return null;
            } else {
                sel = sel.setBegin(begin);
                sel = sel.setEnd(end);
                return sel;
            }
        }

        /// <summary>
        /// An end pointing at the cut iterator row moves back to the nearest valid row before it. If no
        /// such row exists, it moves to the end of the element before the iterator, which sits one
        /// content position lower (pos - 1).
        /// </summary>
        private RSSelPtr tryMapRightNormal(RSSelPtr end) {
            RSSelElemPtr endElem = end.getElemPtr();
            if (endElem.isGridRow() || endElem.isPageBr() || endElem.isPar() || endElem.isTableRow() || endElem.isChart()) {
                return end;
            } else if (endElem.isIter()) {
                RSIterRow next = endElem.asIter();
                if (PosHelper.getIterPos(next) != cutPos) {
                    return end;
                } else if (PosHelper.getBegin(it) < cutPos) {
                    next = getFirstBefore(next);
                } else {
                    next = null;
                }
                if (next != null) {
                    return end.setElemPtr(RSSelElemPtr.createIter(next));
                } else if (before != null) {
                    return SelHelper.createPtrToEndOfContentElem(before, end.getPos() - 1);
                } else {
                    return null;
                }
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Mirror of tryMapRightNormal: a begin at the cut iterator row moves forward to the next valid row, or to the
        /// start of `after` at pos + 1. With no `after`, the selection is dropped.
        /// </summary>
        private RSSelPtr tryMapLeftNormal(RSSelPtr begin) {
            RSSelElemPtr beginElem = begin.getElemPtr();
            if (beginElem.isGridRow() || beginElem.isPageBr() || beginElem.isPar() || beginElem.isTableRow() || beginElem.isChart()) {
                return begin;
            } else if (beginElem.isIter()) {
                RSIterRow next = beginElem.asIter();
                if (PosHelper.getIterPos(next) != cutPos) {
                    return begin;
                } else if (PosHelper.getEnd(it) > cutPos) {
                    next = getFirstAfter(next);
                } else {
                    next = null;
                }
                if (next != null) {
                    return begin.setElemPtr(RSSelElemPtr.createIter(next));
                } else if (after != null) {
                    return SelHelper.createPtrToBeginOfContentElem(after, begin.getPos() + 1);
                } else {
                    return null;
                }
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// At pos, begin moves up off cutPos and end moves down off it; if they cross, the
        /// selection covered only the cut row and is dropped. Example: with cutPos 3, valid rows 2
        /// and 4, and an iterator spanning 1 to 5, a selection 3..3 maps to begin 4 and end 2, so 4
        /// &gt; 2 gives null, while 1..3 maps to 1..2.
        /// </summary>
        private RSIterCondSel tryMapIterSel(RSIterCondSel sel) {
            if (sel.getPos() != pos) {
                return sel;
            } else {
                RSIterRow begin = sel.getBegin();
                begin = tryMapLeftIterSel(begin);
                if (begin == null) {
                    return null;
                } else {
                    RSIterRow end = sel.getEnd();
                    end = tryMapRightIterSel(end);
                    if (end == null) {
                        return null;
                    } else if (PosHelper.getIterPos(begin) > PosHelper.getIterPos(end)) {
                        return null;
                    } else {
                        sel = sel.setBegin(begin);
                        sel = sel.setEnd(end);
                        return sel;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the iterator has no row below cutPos for the end to move back to;
        /// otherwise returns the nearest valid row below.
        /// </summary>
        private RSIterRow tryMapRightIterSel(RSIterRow end) {
            if (PosHelper.getIterPos(end) != PosHelper.getPos(isHeader, isPage)) {
                return end;
            } else if (PosHelper.getBegin(it) >= PosHelper.getPos(isHeader, isPage)) {
                return null;
            } else {
                return getFirstBefore(end);
            }
        }

        /// <summary>
        /// Steps down one position at a time until PosHelper.isValidPosition accepts it. The loop
        /// has no lower bound of its own, so callers reach it only after checking that the iterator
        /// begins below cutPos.
        /// </summary>
        private RSIterRow getFirstBefore(RSIterRow row) {
            int newPos = PosHelper.getIterPos(row);
            newPos--;
            while (!PosHelper.isValidPosition(it, newPos)) {
                newPos--;
            }
            RSIterRow newRow = PosHelper.setPos(newPos);
            return newRow;
        }

        /// <summary>
        /// Returns null when the iterator ends at or before cutPos; otherwise returns the nearest
        /// valid row above.
        /// </summary>
        private RSIterRow tryMapLeftIterSel(RSIterRow begin) {
            if (PosHelper.getIterPos(begin) != PosHelper.getPos(isHeader, isPage)) {
                return begin;
            } else if (PosHelper.getEnd(it) <= PosHelper.getPos(isHeader, isPage)) {
                return null;
            } else {
                return getFirstAfter(begin);
            }
        }

        /// <summary>
        /// Upward counterpart of getFirstBefore, reached only after checking that the iterator ends
        /// beyond cutPos.
        /// </summary>
        private RSIterRow getFirstAfter(RSIterRow row) {
            int newPos = PosHelper.getIterPos(row);
            newPos++;
            while (!PosHelper.isValidPosition(it, newPos)) {
                newPos++;
            }
            RSIterRow newRow = PosHelper.setPos(newPos);
            return newRow;
        }
    }
}
