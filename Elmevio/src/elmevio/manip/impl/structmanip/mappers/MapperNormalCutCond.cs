/*
 * Maps each conditional selection onto the content between begin and end, seen as a range of its
 * own, or to null when the selection falls outside it. Normal selections are clipped to the range
 * and renumbered by moveCondSel. That method shifts content positions by begin's position and,
 * inside begin's paragraph, element and character offsets by begin's own offset. Grid and table
 * selections are kept only if they reach into the range, with rows clipped at its edges, and table
 * rows are renumbered from the first cut row. Iterator selections are always dropped.
 */
using elmevio.reportschema.document;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;

namespace elmevio.manip.impl.structmanip.mappers
{
    public class MapperNormalCutCond : CondSelMapper {
        /// <summary>
        /// Inclusive bounds of the range; result positions are counted from begin's position.
        /// </summary>
        private readonly RSSelPtr begin;
        private readonly RSSelPtr end;
        /// <summary>
        /// Content element at begin's position, read only when begin is a paragraph-end pointer, to
        /// learn whether that paragraph has elements.
        /// </summary>
        private readonly RSContentElem beginElem;
        /// <summary>
        /// Adds one extra step of downward shift to grid and table positions.
        /// </summary>
        private readonly bool isEndOfPar;
        public MapperNormalCutCond(RSSelPtr begin, RSSelPtr end, RSContentElem beginContentElem, bool isEndOfPar) {
            this.begin = begin;
            this.end = end;
            this.beginElem = beginContentElem;
            this.isEndOfPar = isEndOfPar;
        }

        public virtual RSCondSel tryMap(RSCondSel selOrNull) {
            if (selOrNull == null) {
                return null;
            } else if (selOrNull.isNormal()){
                RSNormalCondSel normal = tryMapNormal(selOrNull.asNormal());
                if (normal == null) {
                    return null;
                } else {
                    return RSCondSel.createNormal(normal);
                }
            } else if (selOrNull.isGrid()){
                RSGridCondSel grid = tryMapGrid(selOrNull.asGrid());
                if (grid == null) {
                    return null;
                } else {
                    return RSCondSel.createGrid(grid);
                }
            } else if (selOrNull.isGridCells()){
                RSGridCondSel grid = tryMapGrid(selOrNull.asGridCells());
                if (grid == null) {
                    return null;
                } else {
                    return RSCondSel.createGridCells(grid);
                }
            } else if (selOrNull.isTable()){
                RSTableCondSel table = tryMapTable(selOrNull.asTable());
                if (table == null) {
                    return null;
                } else {
                    return RSCondSel.createTable(table);
                }
             } else if (selOrNull.isIter()){
                return null;
            }
            else  {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private RSNormalCondSel tryMapNormal(RSNormalCondSel condSel) {
            RSSelPtr tmpBegin = begin;
            RSSelPtr tmpEnd = end;
            // Selections that touch the range only at a shared pointer are kept, since both tests
            // use strict isLess.
            if (SelCompare.isLess(end, condSel.getBegin())) {
                return null;
            } else if (SelCompare.isLess(condSel.getEnd(), begin)) {
                return null;
            } else {
                // The result is the intersection: the later of the two begins and the earlier of
                // the two ends.
                if (SelCompare.isLessOrEqual(begin, condSel.getBegin())) {
                    tmpBegin = condSel.getBegin();
                }
                if (SelCompare.isLessOrEqual(condSel.getEnd(), end)) {
                    tmpEnd = condSel.getEnd();
                }

                return moveCondSel(RSNormalCondSel.create(tmpBegin, tmpEnd));
            }
        }

        private RSGridCondSel tryMapGrid(RSGridCondSel sel) {
            int selPos = sel.getPos();
            // Example: with begin at position 3, a grid at 5 gets position 2, or 1 when isEndOfPar
            // is set.
            int newPos = selPos - begin.getPos();
            if (isEndOfPar) {
                newPos--; // it comes from changing pr_beg into end_par_elem
            }
            RSIterRow beginRow = sel.getBegin().getRow();
            RSIterRow endRow = sel.getEnd().getRow();
            // sel now carries the new position, so the range checks below compare the saved
            // selPos.
            sel = sel.setPos(newPos);
            // A grid at begin's position is dropped if it ends before begin's row, and one at
            // end's position if it starts after end's row. Whenever a grid sits at one of those
            // positions, begin or end must point at a grid row, or getGridRow throws.
            if (selPos > end.getPos() || selPos < begin.getPos()) {
                return null;
            } else if (selPos == begin.getPos() && SelCompare.isLess(endRow, getGridRow(begin.getElemPtr()))) {
                return null;
            } else if (selPos == end.getPos() && SelCompare.isGreater(beginRow, getGridRow(end.getElemPtr()))) {
                return null;
            } else {
                // Grid rows are only clipped, not renumbered as table rows are.
                if (selPos == begin.getPos()) {
                    RSIterRow beginBegin = getGridRow(begin.getElemPtr());
                    if (SelCompare.isLess(beginRow, beginBegin)) {
                        sel = sel.setBegin(sel.getBegin().setRow(beginBegin));
                    }
                }
                if (selPos == end.getPos()) {
                    RSIterRow endEnd = getGridRow(end.getElemPtr());
                    if (SelCompare.isGreater(endRow, endEnd)) {
                        sel = sel.setEnd(sel.getEnd().setRow(endEnd));
                    }
                }
                return sel;
            }
        }

        /// <summary>
        /// Accepts only a grid-row pointer; known other kinds throw wrongData and unknown kinds
        /// throw inconsistentSchema.
        /// </summary>
        private RSIterRow getGridRow(RSSelElemPtr elemPtr) {
            if (elemPtr.isGridRow()) {
                return elemPtr.asGridRow();
            } else if (elemPtr.isPar() || elemPtr.isTableRow() || elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private RSTableCondSel tryMapTable(RSTableCondSel sel) {
            int selPos = sel.getPos();
            int newPos = selPos - begin.getPos();
            if (isEndOfPar) {
                newPos--; // it comes from changing pr_beg into end_par_elem
            }
            int beginRow = sel.getBegin().getRow();
            int endRow = sel.getEnd().getRow();
            sel = sel.setPos(newPos);
            // Same range tests as for grids, with table rows held as plain integers.
            if (selPos > end.getPos() || selPos < begin.getPos()) {
                return null;
            } else if (selPos == begin.getPos() && endRow < getTableRow(begin.getElemPtr())) {
                return null;
            } else if (selPos == end.getPos() && beginRow > getTableRow(end.getElemPtr())) {
                return null;
            } else {
                // Table rows are renumbered from the cut's first row. Example: with beginBegin = 2
                // and rows 1..5, the result is 0..3. The begin and end are both shifted; a begin
                // before the cut's first row is clipped to 0.
                if (selPos == begin.getPos()) {
                    int beginBegin = getTableRow(begin.getElemPtr());
                    if (beginRow < beginBegin) {
                        sel = sel.setBegin(sel.getBegin().setRow(0));
                    } else {
                        sel = sel.setBegin(sel.getBegin().setRow(beginRow - beginBegin));
                    }
                    sel = sel.setEnd(sel.getEnd().setRow(endRow - beginBegin));
                }
                if (selPos == end.getPos()) {
                    int endEnd = getTableRow(end.getElemPtr());
                    if (endRow > endEnd) {
                        sel = sel.setEnd(sel.getEnd().setRow(endEnd));
                    }
                }
                return sel;
            }
        }

        private int getTableRow(RSSelElemPtr elemPtr) {
            if (elemPtr.isTableRow()) {
                return elemPtr.asTableRow();
            } else if (elemPtr.isPar() || elemPtr.isGridRow() || elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Renumbers a clipped normal selection. Every content position drops by begin's position,
        /// and by one more when begin is a paragraph-end pointer into a paragraph with elements.
        /// Pointers sharing begin's position also have begin's in-paragraph offset subtracted.
        /// Example: begin at position 4 on the end of a paragraph with two elements gives delta 5,
        /// so a pointer at position 7 becomes 2.
        /// </summary>
        private RSNormalCondSel moveCondSel(RSNormalCondSel condSel) {
            RSSelPtr beginSelPtr = condSel.getBegin();
            RSSelPtr endSelPtr = condSel.getEnd();

            RSSelElemPtr elemBeginPtr = begin.getElemPtr();
            if (elemBeginPtr.isPar()) {
                if (beginSelPtr.getPos() == begin.getPos()) {
                    beginSelPtr = beginSelPtr.setElemPtr(moveSelElemPtr (beginSelPtr.getElemPtr(), elemBeginPtr.asPar()));
                }
                if (endSelPtr.getPos() == begin.getPos()) {
                    endSelPtr = endSelPtr.setElemPtr(moveSelElemPtr (endSelPtr.getElemPtr(), elemBeginPtr.asPar()));
                }
                int delta = begin.getPos();
                RSSelParPtr elemBeginPar = elemBeginPtr.asPar();
                if (elemBeginPar.isParEnd()) {
                    RSPar paragraph = getBeginAsPar();
                    if (paragraph.getElems().size() > 0) {
                        delta++;
                    }
                } else if (!elemBeginPar.isOtherElem() && !elemBeginPar.isTextElem()) {
                    throw ManipErrors.inconsistentSchema();
                }
                beginSelPtr = beginSelPtr.setPos(beginSelPtr.getPos() - delta);
                endSelPtr = endSelPtr.setPos(endSelPtr.getPos() - delta);
            } else if(elemBeginPtr.isTableRow() || elemBeginPtr.isGridRow() || elemBeginPtr.isIter() || elemBeginPtr.isPageBr()
                    || elemBeginPtr.isChart()) {
                int delta = begin.getPos();
                beginSelPtr = beginSelPtr.setPos(beginSelPtr.getPos()-delta);
                endSelPtr = endSelPtr.setPos(endSelPtr.getPos() - delta);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return RSNormalCondSel.create(beginSelPtr, endSelPtr);
        }

        /// <summary>
        /// Reached only when begin is a paragraph pointer, so its content element is expected to be
        /// a paragraph; known other kinds throw wrongData.
        /// </summary>
        private RSPar getBeginAsPar() {
            RSContentElem beginElem = this.beginElem;
            if (beginElem.isPar()) {
                return beginElem.asPar();
            } else if (beginElem.isTable() || beginElem.isGrid() || beginElem.isIter() || beginElem.isPageBr()
                || beginElem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Only paragraph pointers carry offsets to shift; row, iterator, page-break and chart
        /// pointers are kept as they are.
        /// </summary>
        private RSSelElemPtr moveSelElemPtr(RSSelElemPtr toMove, RSSelParPtr delta) {
            if (toMove.isPar()) {
                return RSSelElemPtr.createPar(moveSelParPtr(toMove.asPar(), delta));
            } else if (toMove.isTableRow() || toMove.isGridRow() || toMove.isIter() || toMove.isPageBr() || toMove.isChart()) {
                return toMove;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Subtracts begin's in-paragraph offset from a pointer in the same paragraph. A text
        /// pointer in begin's own text element loses begin's character offset and becomes element
        /// 0. One in a later element only has its element index reduced. Example: with begin at
        /// text element 2, character 5, a pointer at element 2, character 8 becomes element 0,
        /// character 3, and one at element 4, character 1 becomes element 2, character 1. A
        /// paragraph-end begin leaves every pointer unchanged.
        /// </summary>
        private RSSelParPtr moveSelParPtr(RSSelParPtr toMove, RSSelParPtr delta) {
            if (toMove.isParEnd()){
                return toMove;
            } else if (toMove.isTextElem()){
                RSSelTextPtr textToMove = toMove.asTextElem();
                if (delta.isParEnd()) {
                    return toMove;
                } else if (delta.isTextElem()) {
                    RSSelTextPtr textDelta = delta.asTextElem();
                    if (textDelta.getParElemPos() != textToMove.getParElemPos()) {
                        textToMove = textToMove.setParElemPos(textToMove.getParElemPos()-textDelta.getParElemPos());
                    } else {
                        textToMove = textToMove.setCharPos(textToMove.getCharPos() - textDelta.getCharPos());
                        textToMove = textToMove.setParElemPos(0);
                    }
                    return RSSelParPtr.createTextElem(textToMove);
                } else if(delta.isOtherElem()) {
                    textToMove = textToMove.setParElemPos(textToMove.getParElemPos()-delta.asOtherElem());
                    return RSSelParPtr.createTextElem(textToMove);
                }
                throw ManipErrors.inconsistentSchema();
            } else if (toMove.isOtherElem()) {
                if (delta.isParEnd()) {
                    return toMove;
                } else if (delta.isTextElem()) {
                    return RSSelParPtr.createOtherElem(toMove.asOtherElem()-delta.asTextElem().getParElemPos());
                } else if (delta.isOtherElem()) {
                    return RSSelParPtr.createOtherElem(toMove.asOtherElem()-delta.asOtherElem());
                }
                throw ManipErrors.inconsistentSchema();
            }
            throw ManipErrors.inconsistentSchema();
        }
    }
}
