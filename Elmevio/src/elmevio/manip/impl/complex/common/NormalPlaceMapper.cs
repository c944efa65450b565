/*
 * Works out where a report place (a caret, a grid or table line, a table cross or a chart place)
 * ends up after a normal selection's content is cut, or returns null when the place cannot survive
 * the cut. tryMapPlaceAfterNormalCut is the entry point. It first counts how many content elements
 * disappear. It then either shifts a position that lies after the selection, or hands a position
 * on the selection's begin or end element to the left-side or right-side mappers. leftCut and
 * rightCut decide whether a boundary element vanishes entirely, and getLeftParElemsCountAfterCut
 * gives the right-side caret mapping the number of begin-paragraph elements that remain, so a
 * caret in the end paragraph can be renumbered inside the joined paragraph. Malformed combinations
 * raise ManipErrors.wrongData or inconsistentSchema instead of returning a result.
 */
using System;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;
using com.ms.vjsharp.lang;

namespace elmevio.manip.impl.complex.common
{
    /// <summary>
    /// Every member is static and works only on its arguments, so the class holds no state between
    /// calls.
    /// </summary>
    public class NormalPlaceMapper
    {

        /** карта 'место после обычного выделения'. */
        public static RSPlace tryMapPlaceAfterNormalCut(RSPlace place
                , RSNormalSel sel, RSContent content)
        {
            RSSelPtr begin = sel.getBegin();
            RSSelPtr end = sel.getEnd();

            // Computed once, before either branch; it is the amount subtracted from every position
            // after the selection's end, in both the edge branch and the same-context branch.
            int elemsCutCount = getElemsCutCount(begin, end, content);

            RSReportContPtr placePtr = PlaceHelper.getPlacePtr(place);

            // A non-null edge gives the position, within the selection's content, of the element
            // that holds the place; the place is then re-pointed by rewriting only that edge.
            RSContentEdge edge = ContextHelper.tryGetEdge(placePtr, sel.getContext());
            if(edge!=null)
            {
                // An element after the selection's end survives intact and only slides left: with
                // 3 elements cut, an edge at position 7 becomes 4.
                if(edge.getPos()>end.getPos())
                {
                    edge = edge.setPos(edge.getPos()-elemsCutCount);
                }
                else
                if(edge.getPos()==end.getPos())
                {
                    // A single-element selection whose element holds the place through an edge is
                    // rejected as wrong data rather than mapped.
                    if(begin.getPos()==end.getPos())
                        throw ManipErrors.wrongData();
                    // The edge is first shifted like any later element; then NormalPlaceEdgeMapper
                    // decides whether the place inside the partly cut end element survives, and it
                    // may return null.
                    edge = edge.setPos(edge.getPos()-elemsCutCount);
                    edge = NormalPlaceEdgeMapper.tryMapRightEdge(edge, end, content);
                }
                else
                if(edge.getPos()==begin.getPos())
                {
                    // An edge on the begin element is not shifted, since nothing in front of it is
                    // removed; the left-edge mapper only decides whether it survives. Edges at any
                    // other position pass through unchanged.
                    edge = NormalPlaceEdgeMapper.tryMapLeftEdge(edge, begin, content);
                }

                // A null edge from either mapper means the place went with the cut, so the whole
                // place maps to null.
                if(edge==null)
                    return null;
                // The shifted edge is written back into the pointer, and the pointer into the
                // place; the result of setPlacePtr is what the caller gets.
                placePtr = ContextHelper.setElemEdge(placePtr, sel.getContext(), edge);
                place = PlaceHelper.setPlacePtr(place, placePtr);
                return place;
            }
            else
            {
                // The place sits directly in the selection's context, so its own position is
                // compared with begin and end. Places in any other context fall through and are
                // returned unchanged.
                if(ContextComparator.isSame(placePtr, sel.getContext()))
                {
                    int placePos = PlaceHelper.getPos(place);
                    // Same shift as for edges. With begin 2 and end 5, both partial paragraphs, 3
                    // elements go, so a place at 7 moves to 4.
                    if(placePos>end.getPos())
                    {
                        placePos -= elemsCutCount;
                        place = PlaceHelper.setPos(place, placePos);
                    }
                    else
                    if(placePos==end.getPos())
                    {
                        // Begin and end share one element here. Only a caret that is not before
                        // the selection start is remapped into the shortened paragraph; a caret
                        // before the start falls through to the final return unchanged.
                        if(begin.getPos()==end.getPos())
                        {
                            if(!isPlaceBeforeInsideParSel(place, begin))
                            {
                                int leftParElemsLeft = getLeftParElemsCountAfterCut(place, begin, content);
                                place = tryMapNormalPlace(place, begin, end, content, leftParElemsLeft);
                                return place;
                            }
                        }
                        else
                        {
                            // Unless the caret is judged to sit before the selection start, its
                            // position is pulled back by the cut count before the right-side
                            // mapping.
                            if(!isPlaceBeforeInsideParSel(place, begin))
                            {
                                placePos -= elemsCutCount;
                            }
                            place = PlaceHelper.setPos(place, placePos);

                            // The count of begin-paragraph elements left in front of the cut lets
                            // tryMapRightPlace renumber a caret from the end paragraph once both
                            // paragraphs are joined.
                            int leftParElemsLeft = getLeftParElemsCountAfterCut(place, begin, content);
                            place = tryMapRightPlace(place, end, content, leftParElemsLeft);
                            return place;
                        }
                    }
                    else
                    if(placePos==begin.getPos())
                    {
                        // A place on the begin element is not shifted, since nothing before it
                        // goes; tryMapLeftPlace only decides whether it is kept or dropped.
                        place = tryMapLeftPlace(place, begin, content);
                        return place;
                    }
                    else
                    {
                        // Positions that are not the begin, not the end and not past the end are
                        // returned as they are.
                        return place;
                    }
                }
            }
            // Reached when the place is in an unrelated context, or when a single-element cut has
            // a caret before the selection start.
            return place;
        }

        /// <summary>
        /// Any place that is not a grid vertical line, a table cross or a table vertical line is
        /// read as a caret and checked; those three kinds always give false.
        /// </summary>
        private static bool isPlaceBeforeInsideParSel(RSPlace place, RSSelPtr begin)
        {
            if(!place.isGridVLine() && !place.isTableCross() && !place.isTableVLine())
            {
                return isCaretBeforeInsideParSel(place.asCaret().getSufix(), begin);
            }
            return false;
        }


        /// <summary>
        /// Empty content has no position to compare, so the result is false. An inside caret counts
        /// only when it points at the same content element as the selection's begin, and gives
        /// false otherwise. Any other caret shape is a schema error.
        /// </summary>
        private static bool isCaretBeforeInsideParSel(RSCaretPtr ptr, RSSelPtr begin)
        {
            if(ptr.isEmptyContent())
                return false;

            if(ptr.isInside())
            {
                RSCaretInsidePtr insidePtr = ptr.asInside();
                if(insidePtr.getPos()!=begin.getPos())
                    return false;
                return isCaretBeforeInsideParSel(insidePtr, begin.getElemPtr());
            }

            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Only a paragraph selection can have a caret before it inside the same element; rows,
        /// iterations, page breaks and charts give false. A caret placed before or after the whole
        /// element is not inside the paragraph and also gives false.
        /// </summary>
        private static bool isCaretBeforeInsideParSel(RSCaretInsidePtr insidePtr, RSSelElemPtr elemPtr)
        {
            if(elemPtr.isGridRow() || elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isTableRow() || elemPtr.isChart())
            {
                return false;
            }

            if(elemPtr.isPar())
            {
                RSCaretParPtr caretParPtr = null;
                RSCaretElemPtr caretElemPtr = insidePtr.getElemPtr();
                if(caretElemPtr.isAfterElem() || caretElemPtr.isBeforeElem())
                {
                    return false;
                }
                else
                if(caretElemPtr.isPar())
                {
                    caretParPtr = caretElemPtr.asPar();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }

                RSSelParPtr selParPtr = elemPtr.asPar();
                // A selection starting at the paragraph end yields true for any caret inside the
                // paragraph, without comparing, including a caret at the paragraph end itself.
                if(selParPtr.isParEnd())
                {
                    return true;
                }
                else
                if(selParPtr.isOtherElem())
                {
                    return isCaretBeforeOtherElem(caretParPtr, selParPtr.asOtherElem());
                }
                else
                if(selParPtr.isTextElem())
                {
                    return isCaretBeforeTextElem(caretParPtr, selParPtr.asTextElem());
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Compares the paragraph element index first and then the character index. With the
        /// selection starting at element 2 char 5, a caret at element 1 or at element 2 char 3 is
        /// before it, while element 2 char 5 or element 3 is not. A caret at the paragraph end is
        /// never before.
        /// </summary>
        private static bool isCaretBeforeTextElem(RSCaretParPtr caretParPtr, RSSelTextPtr ptr)
        {
            if(caretParPtr.isParEnd())
                return false;
            if(caretParPtr.isInside())
            {
                RSCaretElemPar carParElem = caretParPtr.asInside();
                if(carParElem.getParPos()<ptr.getParElemPos())
                    return true;
                if(carParElem.getParPos()==ptr.getParElemPos())
                {
                    RSParElemPtr parElemPtr = carParElem.getParElemPtr();
                    // A caret on a non-text element at the same index counts as not before.
                    if(parElemPtr.isOther())
                        return false;
                    else
                    if(parElemPtr.isTextPos())
                    {
                        return parElemPtr.asTextPos().getCharPos()<ptr.getCharPos();
                    }
                    throw ManipErrors.inconsistentSchema();
                }
                return false;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// An other-element selection starts at the element's index, so only carets on lower
        /// element indexes are before it; a caret at the paragraph end never is.
        /// </summary>
        private static bool isCaretBeforeOtherElem(RSCaretParPtr caretParPtr, int otherPos)
        {
            if(caretParPtr.isParEnd())
                return false;
            if(caretParPtr.isInside())
            {
                RSCaretElemPar carParElem = caretParPtr.asInside();
                return carParElem.getParPos()<otherPos;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Counts the content elements that vanish from the list: the elements strictly between
        /// begin and end, plus each boundary element that is fully cut, plus one when two different
        /// partial paragraphs merge, plus one when the end paragraph is cut to its end and followed
        /// by a paragraph, unless the begin element is fully cut.
        /// </summary>
        private static int getElemsCutCount(RSSelPtr begin, RSSelPtr end, RSContent content)
        {
            // Elements strictly inside the selection always go. For begin 2 and end 5 that is 2
            // (positions 3 and 4); for begin equal to end it starts at -1.
            int count = end.getPos()-begin.getPos()-1;

            bool isLeftCut = leftCut(begin, content);
            bool isRightCut = rightCut(end, content);

            if(isRightCut)
                count++;

            if(isLeftCut)
                count++;

            // Only a single-element cut that is neither left- nor right-complete stays at -1, and
            // the clamp turns it into a shift of 0.
            if(count <0 )
                count = 0;
            // Two different partial paragraphs are merged into one, so one more element
            // disappears: begin 2, end 5, neither fully cut gives 2 + 1 = 3.
            if(isTextCut(begin.getElemPtr(), end.getElemPtr()) && !isLeftCut && !isRightCut
                && begin.getPos()!=end.getPos())
            {
                count++;
            }

            // Example: begin = end = 3, cut from the middle of the paragraph to its end, with a
            // paragraph at 4. This gives -1 + 1 (right cut) + 1 (join) = 1, so a place at 6 moves
            // to 5.
            if(areParJoined(end, content) && !isLeftCut)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// True only when the end pointer is in a paragraph, that paragraph is cut to its end, and
        /// the following content element is also a paragraph. Being the last element, or being
        /// followed by a chart, grid, iteration, page break or table, gives false.
        /// </summary>
        private static bool areParJoined(RSSelPtr end, RSContent content)
        {
            RSSelElemPtr ptr = end.getElemPtr();
            if(ptr.isPar())
            {
                if(rightCut(end, content))
                {
                    int pos = end.getPos();
                    pos++;
                    if(pos==content.getElems().size()) //если за концом выделения последний абзац - аварии нет
                    {
                        return false;
                    }
                    ManipErrors.checkData(pos<content.getElems().size());
                    RSContentElem elem = content.getElems().get(pos);
                    if(elem.isPar())
                    {
                        return true;
                    }
                    if(elem.isChart() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isTable())
                    {
                        return false;
                    }
                    throw ManipErrors.inconsistentSchema();
                }
                return false;
            }
            if(ptr.isChart() || ptr.isGridRow() || ptr.isIter() || ptr.isPageBr() || ptr.isTableRow())
            {
                return false;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// The cut is a text cut only when both ends are paragraph pointers; any mix with a row,
        /// iteration, page break or chart gives false, and unknown kinds are schema errors.
        /// </summary>
        private static bool isTextCut(RSSelElemPtr begin, RSSelElemPtr end)
        {
            if(begin.isPar())
            {
                if(end.isPar())
                    return true;
                if(end.isGridRow() || end.isIter() || end.isPageBr() || end.isTableRow() || end.isChart())
                    return false;
                throw ManipErrors.inconsistentSchema();
            }
            if(begin.isGridRow() || begin.isIter() || begin.isPageBr() || begin.isTableRow() || begin.isChart())
                return false;
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Decides whether the begin element is removed whole. Page breaks and charts always are.
        /// Grids, iterations, paragraphs and tables defer to AllSelected after checkData confirms
        /// that the content element has the kind the pointer claims. rightCut mirrors this for the
        /// end element.
        /// </summary>
        private static bool leftCut(RSSelPtr begin, RSContent content)
        {
            RSSelElemPtr beginElemPtr = begin.getElemPtr();
            RSContentElem beginContElem = content.getElems().get(begin.getPos());
            if(beginElemPtr.isGridRow())
            {
                RSIterRow gr = beginElemPtr.asGridRow();
                ManipErrors.checkData(beginContElem.isGrid());
                return AllSelected.allBeginGridSelected(gr, beginContElem.asGrid());
            }
            if(beginElemPtr.isIter())
            {
                RSIterRow ir = beginElemPtr.asIter();
                ManipErrors.checkData(beginContElem.isIter());
                return AllSelected.allBeginIterSelected(ir, beginContElem.asIter());
            }
            if(beginElemPtr.isPageBr())
            {
                return true;
            }
            if(beginElemPtr.isChart())
            {
                return true;
            }
            if(beginElemPtr.isPar())
            {
                RSSelParPtr parPtr = beginElemPtr.asPar();
                ManipErrors.checkData(beginContElem.isPar());
                return AllSelected.allBeginParSelected(parPtr, beginContElem.asPar());
            }
            if(beginElemPtr.isTableRow())
            {
                int row = beginElemPtr.asTableRow();
                ManipErrors.checkData(beginContElem.isTable());
                return AllSelected.allBeginTableSelected(row, beginContElem.asTable());
            }
            throw ManipErrors.inconsistentSchema();
        }

        private static RSPlace mapRightGridPlace(RSPlace place, RSIterRow gr, RSGrid grid)
        {
            return place;
        }


        private static RSPlace mapRightIterPlace(RSPlace place, RSIterRow it, RSIter iter)
        {
            return place;
        }


        /// <summary>
        /// Maps a place on a table whose rows up to tableRow are cut. Carets, grid lines and chart
        /// places give null here.
        /// </summary>
        private static RSPlace mapRightTablePlace(RSPlace place, int tableRow)
        {
            if(place.isCaret()) return null;
            if(place.isGridVLine()) return null;
            if(place.isChart()) return null;
            if(place.isTableCross())
            {
                RSTablePlace tPlace = place.asTableCross();
                // Rows up to and including tableRow are cut, so places on them vanish, and later
                // rows are renumbered from zero: with tableRow 2, a cross at row 5 moves to row 2.
                if(tPlace.getRow()<=tableRow)
                    return null;
                return RSPlace.createTableCross(tPlace.setRow(tPlace.getRow()-tableRow-1));
            }
            if(place.isTableVLine())
            {
                RSTablePlace tPlace = place.asTableVLine();
                if(tPlace.getRow()<=tableRow)
                    return null;
                return RSPlace.createTableVLine(tPlace.setRow(tPlace.getRow()-tableRow-1));
            }
            throw ManipErrors.inconsistentSchema();
        }

        private static bool rightCut(RSSelPtr end, RSContent content)
        {
            RSSelElemPtr endElemPtr = end.getElemPtr();
            RSContentElem endContElem = content.getElems().get(end.getPos());
            if(endElemPtr.isGridRow())
            {
                RSIterRow gr = endElemPtr.asGridRow();
                ManipErrors.checkData(endContElem.isGrid());
                return AllSelected.allEndGridSelected(gr, endContElem.asGrid());
            }
            if(endElemPtr.isIter())
            {
                RSIterRow ir = endElemPtr.asIter();
                ManipErrors.checkData(endContElem.isIter());
                return AllSelected.allEndIterSelected(ir, endContElem.asIter());
            }
            if(endElemPtr.isPageBr())
            {
                return true;
            }
            if(endElemPtr.isChart())
            {
                return true;
            }
            if(endElemPtr.isPar())
            {
                RSSelParPtr parPtr = endElemPtr.asPar();
                ManipErrors.checkData(endContElem.isPar());
                return AllSelected.allEndParSelected(parPtr, endContElem.asPar());
            }
            if(endElemPtr.isTableRow())
            {
                int row = endElemPtr.asTableRow();
                ManipErrors.checkData(endContElem.isTable());
                return AllSelected.allEndTableSelected(row, endContElem.asTable());
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Number of begin-paragraph elements that remain in front of the cut point; zero when the
        /// selection begins on a non-paragraph element.
        /// </summary>
        private static int getLeftParElemsCountAfterCut(RSPlace place, RSSelPtr begin, RSContent content)
        {
            RSContentElem beginContElem = content.getElems().get(begin.getPos());
            RSSelElemPtr beginElemPtr = begin.getElemPtr();
            if(beginElemPtr.isGridRow() || beginElemPtr.isIter() || beginElemPtr.isPageBr() || 
                beginElemPtr.isTableRow() || beginElemPtr.isChart())
            {
                return 0;
            }
            else
                if(beginElemPtr.isPar())
                {
                    RSSelParPtr beginParPtr = beginElemPtr.asPar();
                    ManipErrors.checkData(beginContElem.isPar());
                    RSPar beginPar = beginContElem.asPar();
                    int parElemsLeft = tryGetLeftParElemsCountAfterCut(place, beginParPtr, begin.getPos(), beginPar);
                    return parElemsLeft;
                }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// A selection starting at the paragraph end leaves every element, which is the paragraph's
        /// element count. One starting at an other element at index k leaves elements 0..k-1, that
        /// is k of them.
        /// </summary>
        private static int tryGetLeftParElemsCountAfterCut(RSPlace place, RSSelParPtr selParPtr, int pos, RSPar par)
        {
            if(selParPtr.isParEnd())
            {
                return par.getElems().size();
            }
            else
                if(selParPtr.isOtherElem())
                {
                    return selParPtr.asOtherElem();
                }
                else
                    if(selParPtr.isTextElem())
                    {
                        return tryGetLeftParElemsCountAfterCut(selParPtr.asTextElem());
                    }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// A text element cut from its first character disappears completely, leaving
        /// getParElemPos() elements. Cut later, its leading part stays and adds one: a cut at
        /// element 3 char 4 leaves 4 elements.
        /// </summary>
        private static int tryGetLeftParElemsCountAfterCut(RSSelTextPtr ptr)
        {
            if(ptr.getCharPos()==0)
            {
                return ptr.getParElemPos();
            }
            return ptr.getParElemPos()+1;
        }

        /// <summary>
        /// Returns null when the begin element is fully cut, or is a page break or a chart.
        /// Otherwise a partly cut paragraph or table keeps the place as it is, while a partly cut
        /// grid or iteration drops it. Positions are never shifted here.
        /// </summary>
        private static RSPlace tryMapLeftPlace(RSPlace place, RSSelPtr begin, RSContent content)
        {
            RSSelElemPtr beginElemPtr = begin.getElemPtr();
            RSContentElem beginContElem = content.getElems().get(begin.getPos());
            if(beginElemPtr.isGridRow())
            {
                RSIterRow gr = beginElemPtr.asGridRow();
                ManipErrors.checkData(beginContElem.isGrid());
                if(AllSelected.allBeginGridSelected(gr, beginContElem.asGrid()))
                {
                    return null;
                }
                return mapLeftGridPlace(place, gr, beginContElem.asGrid());
            }
            if(beginElemPtr.isIter())
            {
                RSIterRow ir = beginElemPtr.asIter();
                ManipErrors.checkData(beginContElem.isIter());
                if(AllSelected.allBeginIterSelected(ir, beginContElem.asIter()))
                {
                    return null;
                }
                return mapLeftIterPlace(place, ir, beginContElem.asIter());
            }
            if(beginElemPtr.isPageBr())
            {
                return null;
            }
            if(beginElemPtr.isChart())
            {
                return null;
            }
            if(beginElemPtr.isPar())
            {
                RSSelParPtr parPtr = beginElemPtr.asPar();
                ManipErrors.checkData(beginContElem.isPar());
                RSPar par = beginContElem.asPar();
                if(AllSelected.allBeginParSelected(parPtr, par))
                {
                    return null;
                }
                // все в нижестоящих схемах то есть RSPar
                return tryMapLeftParPlace(place, parPtr);
            }
            if(beginElemPtr.isTableRow())
            {
                int row = beginElemPtr.asTableRow();
                ManipErrors.checkData(beginContElem.isTable());
                if(AllSelected.allBeginTableSelected(row, beginContElem.asTable()))
                {
                    return null;
                }
                return mapLeftTablePlace(place, row);
            }
            throw ManipErrors.inconsistentSchema();
        }

        private static RSPlace mapLeftTablePlace(RSPlace place, int tr)
        {
            return place;
        }

        private static RSPlace tryMapLeftParPlace(RSPlace place, RSSelParPtr parPtr)
        {
            return place;
        }

        private static RSPlace mapLeftIterPlace(RSPlace place, RSIterRow it, RSIter iter)
        {
            return null;
        }


        private static RSPlace mapLeftGridPlace(RSPlace place, RSIterRow gr, RSGrid grid)
        {
            return null;
        }

        /// <summary>
        /// Handles a single-element selection, so begin and end must share a position. Grid,
        /// iteration and table rows are wrong data here, and page breaks and charts drop the place.
        /// A paragraph requires the place to be a caret, which is moved to its spot in the
        /// shortened paragraph.
        /// </summary>
        private static RSPlace tryMapNormalPlace(RSPlace place, RSSelPtr begin, RSSelPtr end
            , RSContent content, int leftParElemsLeft)
        {
            if(begin.getPos()!= end.getPos())
            {
                throw ManipErrors.wrongData();
            }
            RSSelElemPtr beginElemPtr = begin.getElemPtr();
            RSSelElemPtr endElemPtr = end.getElemPtr();
            RSContentElem endContElem = content.getElems().get(end.getPos());
            if(beginElemPtr.isGridRow() || beginElemPtr.isIter() || beginElemPtr.isTableRow())
            {
                throw ManipErrors.wrongData();
            }
            if(beginElemPtr.isPageBr() || beginElemPtr.isChart())
            {
                return null;
            }
            if(beginElemPtr.isPar())
            {
                ManipErrors.checkData(endElemPtr.isPar());
                ManipErrors.checkData(place.isCaret());
                //если места осталось в конце выделения - проверяем, можно ли его переставить туда
                if(endContElem.isPar())
                {
                    RSCaret prefix = tryMapRightParCaret(endContElem.asPar()
                        , place.asCaret(), endElemPtr.asPar(), leftParElemsLeft);
                    if(prefix==null)
                    {
                        return null;
                    }
                    return RSPlace.createCaret(prefix);
                }
                else
                    if(endContElem.isGrid() || endContElem.isIter() || endContElem.isPageBr() || endContElem.isTable())
                    {
                        throw ManipErrors.wrongData();
                    }
                throw ManipErrors.inconsistentSchema();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Descends the caret suffix to its paragraph pointer. A caret at the paragraph end stays
        /// unchanged; an inside caret is remapped and rebuilt layer by layer through setElemPtr and
        /// setSufix. A caret before or after a whole element, or on empty content, is wrong data.
        /// </summary>
        private static RSCaret tryMapRightParCaret(RSPar par, RSCaret caret, RSSelParPtr parPtr, int leftParElemsLeft)
        {
            RSCaretPtr sufix = caret.getSufix();
            if(sufix.isInside())
            {
                ManipErrors.checkData(sufix.isInside());
                RSCaretInsidePtr insidePtr = sufix.asInside();
                RSCaretElemPtr elemPtr = insidePtr.getElemPtr();
                if(elemPtr.isAfterElem() || elemPtr.isBeforeElem())
                {
                    throw ManipErrors.wrongData();
                }
                if(elemPtr.isPar())
                {
                    RSCaretParPtr caretParPtr = elemPtr.asPar();
                    if(caretParPtr.isParEnd())
                    {
                        return caret;
                    }
                    if(caretParPtr.isInside())
                    {
                        RSCaretElemPar mappedElem = tryMapRightParCaret(par, caretParPtr.asInside(), parPtr, leftParElemsLeft);
                        if(mappedElem==null)
                            return null;
                        insidePtr = insidePtr.setElemPtr(RSCaretElemPtr.createPar(RSCaretParPtr.createInside(mappedElem)));
                        return caret.setSufix(RSCaretPtr.createInside(insidePtr));
                    }
                    throw ManipErrors.inconsistentSchema();
                }
                throw ManipErrors.inconsistentSchema();
            }
            else
                if(sufix.isEmptyContent())
                {
                    throw ManipErrors.wrongData();
                }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Remaps a caret's paragraph position against where the end selection stops. With the end
        /// at other element otherPos, a caret before it is unchanged and one after it moves by
        /// leftParElemsLeft - (otherPos + 1): left 2, otherPos 5, a caret at 7 becomes 7 + 2 - 6 =
        /// 3.
        /// </summary>
        private static RSCaretElemPar tryMapRightParCaret(RSPar par, RSCaretElemPar carParElem, RSSelParPtr parPtr, int leftParElemsLeft)
        {
            int parLeft = leftParElemsLeft;
            if(parPtr.isOtherElem())
            {
                int otherPos = parPtr.asOtherElem();
                if(carParElem.getParPos()<otherPos)
                {
                    return carParElem;
                }
                parLeft -= (otherPos+1);
                return carParElem.setParPos(carParElem.getParPos()+parLeft);
            }
            else
            if(parPtr.isParEnd())
            {
                // A caret cannot be remapped against a selection ending at the paragraph end, so
                // null is returned.
                return null;
            }
            else
                if(parPtr.isTextElem())
                {
                    RSSelTextPtr textPtr = parPtr.asTextElem();
                    return tryMapRightParCaret(par, carParElem, textPtr, leftParElemsLeft);
                }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// For an end inside text element selTextElem, carets on later elements shift by
        /// leftParElemsLeft - selTextElem, one less when the text element vanishes entirely; carets
        /// on earlier elements are unchanged.
        /// </summary>
        private static RSCaretElemPar tryMapRightParCaret(RSPar par, RSCaretElemPar carParElem, RSSelTextPtr textPtr, int leftParElemsLeft)
        {
            int selTextElem = textPtr.getParElemPos();
            int parLeft = leftParElemsLeft;
            parLeft -= selTextElem;
            if(selTextElem<carParElem.getParPos())
            {
                // Example: left 2, end at element 4 char 3 of a 7-character text. Part of the text
                // stays, so a caret at element 6 goes to 6 + 2 - 4 = 4; had the cut ended at char
                // 6, the element would be gone and the caret would go to 3.
                if(isRealCut(textPtr, par))
                    return carParElem.setParPos(carParElem.getParPos()+parLeft);
                else
                    return carParElem.setParPos(carParElem.getParPos()+parLeft-1);
            }
            else
            if(selTextElem==carParElem.getParPos())
            {
                //проверка - стоим ли в нужном абзаце, с нужным ли символом у нас текст?
                int charsOffset = 0;
                RSParElemPtr selParElem = carParElem.getParElemPtr();
                if(selParElem.isTextPos())
                {
                    RSParTextPtr selCharPtr = selParElem.asTextPos();
                    // Rebases the caret's character index onto the text left after characters
                    // 0..getCharPos() are removed: end char 3 and caret char 5 give char 1, at
                    // element index leftParElemsLeft. A caret at or before the cut's last
                    // character gives a negative offset and is returned unchanged.
                    charsOffset = selCharPtr.getCharPos()-textPtr.getCharPos()-1;
                    if(charsOffset<0)
                    {
                        return carParElem;
                    }
                    selCharPtr = selCharPtr.setCharPos(charsOffset);
                    carParElem = carParElem.setParElemPtr(RSParElemPtr.createTextPos(selCharPtr));
                    return carParElem.setParPos(carParElem.getParPos()+parLeft);
                }
                else
                 if(selParElem.isOther())
                 {
                     throw ManipErrors.wrongData();
                 }
                throw ManipErrors.inconsistentSchema();
            }
            return carParElem;
        }

        /// <summary>
        /// True when the cut stops before the text's last character, so part of the element
        /// survives: in "abc", a cut through char 1 gives true and a cut through char 2 gives
        /// false. Non-text elements at that index are wrong data.
        /// </summary>
        private static bool isRealCut(RSSelTextPtr textPtr, RSPar par)
        {
            RSParElemKind kind = par.getElems().get(textPtr.getParElemPos()).getKind();
            if(kind.isBr() || kind.isExpr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isAnchor())
            {
                throw ManipErrors.wrongData();
            }
            if(kind.isText())
            {
                String str = kind.asText();
                return textPtr.getCharPos() < str.Length-1;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Only carets can be remapped inside a paragraph; grid or table lines, crosses and chart
        /// places there are wrong data.
        /// </summary>
        private static RSPlace tryMapRightParPlace(RSPar par, RSPlace place, RSSelParPtr parPtr, int leftParElemsLeft)
        {
            if(place.isCaret())
            {
                RSCaret prefix = place.asCaret();
                prefix = tryMapRightParCaret(par, prefix, parPtr, leftParElemsLeft);
                if(prefix==null)
                {
                    return null;
                }
                return RSPlace.createCaret(prefix);
            }
            else
                if(place.isGridVLine() || place.isTableCross() || place.isTableVLine() || place.isChart())
                {
                    throw ManipErrors.wrongData();
                }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Right-side counterpart of tryMapLeftPlace for a place on the end element. It returns
        /// null when that element is fully cut, or is a page break or a chart. Partly cut grids and
        /// iterations keep the place, paragraphs remap a caret into the joined paragraph, and
        /// tables renumber rows through mapRightTablePlace.
        /// </summary>
        private static RSPlace tryMapRightPlace(RSPlace place, RSSelPtr end, RSContent content, int leftParElemsLeft)
        {
            RSSelElemPtr endElemPtr = end.getElemPtr();
            RSContentElem endContElem = content.getElems().get(end.getPos());
            if(endElemPtr.isGridRow())
            {
                RSIterRow gr = endElemPtr.asGridRow();
                ManipErrors.checkData(endContElem.isGrid());
                if(AllSelected.allEndGridSelected(gr, endContElem.asGrid()))
                {
                    return null;
                }
                return mapRightGridPlace(place, gr, endContElem.asGrid());
            }
            if(endElemPtr.isIter())
            {
                RSIterRow ir = endElemPtr.asIter();
                ManipErrors.checkData(endContElem.isIter());
                if(AllSelected.allEndIterSelected(ir, endContElem.asIter()))
                {
                    return null;
                }
                return mapRightIterPlace(place, ir, endContElem.asIter());
            }
            if(endElemPtr.isPageBr())
            {
                return null;
            }
            if(endElemPtr.isChart())
            {
                return null;
            }
            if(endElemPtr.isPar())
            {
                RSSelParPtr parPtr = endElemPtr.asPar();
                ManipErrors.checkData(endContElem.isPar());
                RSPar par = endContElem.asPar();
                if(AllSelected.allEndParSelected(parPtr, par))
                {
                    return null;
                }
                // все в нижестоящих схемах то есть RSPar
                return tryMapRightParPlace(par, place, parPtr, leftParElemsLeft);
            }
            if(endElemPtr.isTableRow())
            {
                int row = endElemPtr.asTableRow();
                ManipErrors.checkData(endContElem.isTable());
                if(AllSelected.allEndTableSelected(row, endContElem.asTable()))
                {
                    return null;
                }
                return mapRightTablePlace(place, row);
            }
            throw ManipErrors.inconsistentSchema();
        }
    }
}
