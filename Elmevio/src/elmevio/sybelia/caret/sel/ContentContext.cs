/*
 * Turns caret positions and content edges inside one report content container into RSSel
 * selections, and leaves the building of each pointer and selection to a SelBuilder bound to the
 * same container. The public getSel overloads take two carets, two edges, or a caret and an edge
 * in either order, and each end becomes an RSSelPtr bound whose side depends on whether it starts
 * or ends the selection. The private getSel(RSSelPtr, RSSelPtr) then picks a normal, table or grid
 * selection. Whole-content requests climb to the parent container one edge at a time until they
 * reach the report root, and the report is read again through getContentNode on every node lookup.
 */
using System;

using elmevio.sybelia.common;
using elmevio.sybelia.rdom.@base;
using elmevio.sybelia.rdom.intf;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.caret.sel {
    public sealed class ContentContext {
        /// <summary>
        /// The SelBuilder gets the same reportContPtr, so every bound and selection it makes refers
        /// to this container; contentPtr is the path of edges that mkWholeContentSel walks upward.
        /// </summary>
        public ContentContext(Report report, RSReportContPtr reportContPtr) {
            this.report = report;
            this.reportContPtr = reportContPtr;
            contentPtr = reportContPtr.getPtr();
            contentKind = reportContPtr.getKind();
            sb = new SelBuilder(reportContPtr);
        }

        /// <summary>
        /// The caret starts the selection and the edge ends it; an empty-content caret ignores the
        /// edge and selects the whole container, and any other caret kind throws.
        /// </summary>
        public RSSel getSel(RSCaretPtr ptr, RSContentEdge edge) {
            RSSel retValue;
            if (ptr.isEmptyContent())
                retValue = mkWholeContentSel();
            else if (ptr.isInside())
                retValue = getSel(ptr.asInside(), edge);
            else
                throw ocean.common.Err.errM(ptr);
            return retValue;
        }

        /// <summary>
        /// Selecting a whole nested container means selecting the element that holds it in the
        /// parent. For example, path [e0, e1] takes e1, builds a context over prefix [e0], and
        /// calls getSel(e1, e1); equal edges give a one-cell table or grid selection or the whole
        /// iteration.
        /// </summary>
        private RSSel mkWholeContentSel() {
            RSSel retValue;
            // An empty path means this context is the report root, so there is no enclosing
            // element to select.
            if (contentPtr.size() == 0) {
                retValue = mkWholeReportSel();
                return retValue;
            }
            var edge = contentPtr.get(contentPtr.size() - 1);
            var prefixContentPtr = contentPtr.remove(contentPtr.size() - 1);
            var cc = new ContentContext(report, reportContPtr.setPtr(prefixContentPtr));
            retValue = cc.getSel(edge, edge);
            return retValue;
        }

        /// <summary>
        /// At the root, no elements give an empty-content caret, a single grid or table gives a
        /// block selection over all its cells, and anything else gives a normal range.
        /// </summary>
        private RSSel mkWholeReportSel() {
            RDOM.ContentNode NodeToEndSel = report.getContentNode(reportContPtr);
            var elems = NodeToEndSel.size();
            if (elems == 0) {
                return SelBuilder.mkCaretSel(RSCaret.create(reportContPtr.setPtr(new RSContentPtr()), RSCaretPtr.createEmptyContent(true)));
            }

            // Grid rows run from the first row kind (header, page header or detail) to the last
            // (footer, page footer or detail), checked with the flag false, across columns 0 to
            // getNumCols() - 1.
            if (elems == 1) {                           //grid or table
                var contElemNode = NodeToEndSel.getElem(0);
                if (contElemNode.isGrid())
                    return RSSel.mkGrid(
                        RSContentElemPtr.create(reportContPtr, 0),
                        RSGridSelPtr.create(0, getFirstGridRow(contElemNode.asGrid(), false)),
                        RSGridSelPtr.create(contElemNode.asGrid().getNumCols() - 1, getLastGridRow(contElemNode.asGrid(), false)));

                if (contElemNode.isTable())
                    return RSSel.mkTable(
                        RSContentElemPtr.create(reportContPtr, 0),
                        RSTableSelPtr.create(0, 0),
                        RSTableSelPtr.create(contElemNode.asTable().getNumRows() - 1, contElemNode.asTable().getNumCols() - 1));
            }

            // Also reached for a single element that is neither grid nor table; with 3 elements
            // this spans from the first bound of element 0 to the last bound of element 2.
            return getSel(mkFirstSelPtr(0), mkLastSelPtr(elems - 1));
        }

        /// <summary>
        /// Converts a content edge into a selection bound at the element position the edge names.
        /// </summary>
        private RSSelPtr asSelPtr(RSContentEdge edge) {
            return asSelPtr(edge.getPos(), edge.getElemEdge());
        }

        /// <summary>
        /// A grid edge keeps only its row kind and a table edge only its row number, so the column
        /// is dropped; an iteration edge selects the whole iteration, and other kinds throw.
        /// </summary>
        private RSSelPtr asSelPtr(int pos, RSContentElemEdge elem) {
            RSSelPtr retValue;
            if (elem.isGrid())
                retValue = sb.mkGridPtr(pos, asGridRow(elem.asGrid().getRow()));
            else if (elem.isIter())
                retValue = sb.mkIterPtr(pos);
            else if (elem.isTable())
                retValue = sb.mkTablePtr(pos, elem.asTable().getRow());
            else
                throw SybeliaErr.err();
            return retValue;
        }

        /// <summary>
        /// Paragraph carets are first passed through CaretNormalizator with the start/end flag, so
        /// the same caret can normalize differently as a start and as an end; carets on other
        /// element kinds pass through unchanged.
        /// </summary>
        private RSSelPtr asSelPtr(RSCaretInsidePtr ptr, bool selStart) {
            var pos = ptr.getPos();
            var par = ptr.getElemPtr();
            var node = report.getContentNode(reportContPtr).getElem(pos);
            if (node.isPar()) {
                var p = node.asPar();
                par = CaretNormalizator.normalize(p, par, selStart);
            }
            return asSelPtr(pos, par, selStart);
        }

        /// <summary>
        /// Block-level carets map onto neighbouring element bounds. As a start, before element 2
        /// gives the first bound of 2 and after element 2 the first bound of 3; as an end, before
        /// element 2 gives the last bound of 1 and after element 2 the last bound of 2. The
        /// neighbour index is passed straight to the node lookup, so a start after the last element
        /// or an end before element 0 must not reach here.
        /// </summary>
        private RSSelPtr asSelPtr(int pos, RSCaretElemPtr ptr, bool selStart) {
            RSSelPtr retValue;
            if (selStart) {
                if (ptr.isBeforeElem()) retValue = mkFirstSelPtr(pos);
                else if (ptr.isAfterElem()) retValue = mkFirstSelPtr(pos + 1);
                else if (ptr.isPar()) retValue = asSelPtr(pos, ptr.asPar(), selStart);
                else throw ocean.common.Err.errM(ptr);
            }
            else {
                if (ptr.isBeforeElem()) retValue = mkLastSelPtr(pos - 1);
                else if (ptr.isAfterElem()) retValue = mkLastSelPtr(pos);
                else if (ptr.isPar()) retValue = asSelPtr(pos, ptr.asPar(), selStart);
                else throw ocean.common.Err.errM(ptr);
            }
            return retValue;
        }

        private RSSelPtr mkFirstSelPtr(int pos) {
            return mkBoundSelPtr(pos, true);
        }

        private RSSelPtr mkLastSelPtr(int pos) {
            return mkBoundSelPtr(pos, false);
        }

        /// <summary>
        /// Builds the outermost bound of element pos for its kind: an iteration uses one pointer
        /// for both sides, a table uses its first or last row, a grid uses its first or last row
        /// kind with the check flag true, a paragraph is handled by mkBoundParSelPtr, and a chart
        /// receives the flag itself.
        /// </summary>
        private RSSelPtr mkBoundSelPtr(int pos, bool first) {
            var node = getCElemNode(pos);
            RSSelPtr retValue;
            if (node.isIter())
                retValue = sb.mkIterPtr(pos);
            else if (node.isTable()) {
                var table = node.asTable();
                // For a 4-row table, first gives row 0 and last gives row 3.
                var rowIdx = first ? 0 : table.getNumRows() - 1;
                retValue = sb.mkTablePtr(pos, rowIdx);
            } else if (node.isGrid()) {
                var grid = node.asGrid();
                var row = first ? getFirstGridRow(grid, true) : getLastGridRow(grid, true);
                retValue = sb.mkGridPtr(pos, row);
            } else if (node.isPar())
                retValue = mkBoundParSelPtr(pos, first, node);
            else if (node.isPageBr()) {
                if (first)
                    retValue = sb.mkPageBrPtr(pos);
                else
                    retValue = sb.mkPageBrPtr(pos);
            }
            else if (node.isChart())
                retValue = sb.mkChartPtr(pos, first);
            else
                throw SybeliaErr.err();
            return retValue;
        }

        /// <summary>
        /// An end bound is always the paragraph end, and so is a start bound in an empty paragraph,
        /// where that is the only position. Otherwise the start is element 0: a text element at
        /// character 0, one of the listed inline kinds as an "other" pointer, and any other kind
        /// throws.
        /// </summary>
        private RSSelPtr mkBoundParSelPtr(int pos, bool first, RDOM.ContentElemNode node) {
            RSSelPtr retValue;
            if (!first)
                retValue = sb.mkParEndPtr(pos);
            else {
                var par = node.asPar();
                if (par.size() == 0)
                    retValue = sb.mkParEndPtr(pos);
                else {
                    var elem = par.getElem(0);
                    var kind = elem.getRS().getKind();
                    if (kind.isText())
                        retValue = sb.mkParTextPtr(pos, 0, 0);
                    else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
                        retValue = sb.mkParOtherPtr(pos, 0);
                    else
                        throw ocean.common.Err.errM(kind);
                }
            }
            return retValue;
        }

        /// <summary>
        /// A paragraph-end caret maps directly, and an inside caret is unwrapped to its element
        /// position and pointer.
        /// </summary>
        private RSSelPtr asSelPtr(int pos, RSCaretParPtr par, bool selStart) {
            RSSelPtr retValue;
            if (par.isParEnd())
                retValue = sb.mkParEndPtr(pos);
            else if (par.isInside())
                retValue = asSelPtr(pos, par.asInside(), selStart);
            else
                throw ocean.common.Err.errM(par);
            return retValue;
        }

        private RSSelPtr asSelPtr(int pos, RSCaretElemPar par, bool selStart) {
            var retValue = asSelPtr(pos, par.getParPos(), par.getParElemPtr(), selStart);
            return retValue;
        }

        /// <summary>
        /// Sends text positions and whole inline elements to their own converters; any other
        /// pointer kind throws.
        /// </summary>
        private RSSelPtr asSelPtr(int pos, int parPos, RSParElemPtr ptr, bool selStart) {
            RSSelPtr retValue;
            if (ptr.isTextPos())
                retValue = asTextSelPtr(pos, parPos, ptr.asTextPos(), selStart);
            else if (ptr.isOther())
                retValue = asOtherSelPtr(pos, parPos, ptr.asOther(), selStart);
            else
                throw ocean.common.Err.errM(ptr);
            return retValue;
        }

        /// <summary>
        /// The side and the start/end flag do not change the result: the pointer always names the
        /// whole inline element at parPos.
        /// </summary>
        private RSSelPtr asOtherSelPtr(int pos, int parPos, Side side, bool selStart) {
            var retValue = sb.mkParOtherPtr(pos, parPos);
            return retValue;
        }

        /// <summary>
        /// The caret side must match the bound role, left for a start and right for an end, as
        /// checked through SybeliaErr.ensure; the resulting pointer keeps only the character
        /// position.
        /// </summary>
        private RSSelPtr asTextSelPtr(int pos, int parPos, RSParTextPtr ptr, bool selStart) {
            // The local bool shadows the SybeliaErr type, so the type is reached through its full
            // name below; "selStart ^ true" is simply !selStart.
            var SybeliaErr = true;
            var charPos = ptr.getCharPos();
            var side = ptr.getSide();
            if (side.isLeft())
                elmevio.sybelia.common.SybeliaErr.ensure(selStart);
            else if (side.isRight())
                elmevio.sybelia.common.SybeliaErr.ensure(selStart ^ SybeliaErr);
            else
                throw ocean.common.Err.errM(side);
            var retValue = sb.mkParTextPtr(pos, parPos, charPos);
            return retValue;
        }

        /// <summary>
        /// When both ends lie on different elements, each becomes a bound. When they share a
        /// position the edge is inside that element, so the caret must sit before or after it and
        /// getSel(RSCaretElemPtr, RSContentEdge) handles it.
        /// </summary>
        private RSSel getSel(RSCaretInsidePtr ptr, RSContentEdge edge) {
            var posStart = ptr.getPos();
            var posEnd = edge.getPos();
            RSSel retValue;
            if (posStart != posEnd)
                retValue = getSel(asSelPtr(ptr, true), asSelPtr(edge));
            else
                retValue = getSel(ptr.getElemPtr(), edge);
            return retValue;
        }

        /// <summary>
        /// Mirror of the caret-then-edge overload with the edge as start: an empty-content caret
        /// again selects the whole container.
        /// </summary>
        public RSSel getSel(RSContentEdge edge, RSCaretPtr ptr) {
            RSSel retValue;
            if (ptr.isEmptyContent())
                retValue = mkWholeContentSel();
            else if (ptr.isInside())
                retValue = getSel(edge, ptr.asInside());
            else
                throw ocean.common.Err.errM(ptr);
            return retValue;
        }
        /// <summary>
        /// For the same position this calls the same helper as the other order, so after-element
        /// still selects from the edge to the end and before-element from the start to the edge,
        /// whichever argument came first.
        /// </summary>
        private RSSel getSel(RSContentEdge edge, RSCaretInsidePtr ptr) {
            var posStart = edge.getPos();
            var posEnd = ptr.getPos();
            RSSel retValue;
            if (posStart != posEnd)
                retValue = getSel(asSelPtr(edge), asSelPtr(ptr, false));
            else
                retValue = getSel(ptr.getElemPtr(), edge);
            return retValue;
        }

        /// <summary>
        /// If either caret is an empty-content caret, the whole container is selected, because an
        /// empty container has nothing smaller to select; other caret kinds throw.
        /// </summary>
        public RSSel getSel(RSCaretPtr ptr1, RSCaretPtr ptr2) {
            RSSel retValue;
            if (ptr1.isEmptyContent()) {
                if (ptr2.isEmptyContent())
                    retValue = mkWholeContentSel();
                else if (ptr2.isInside())
                    retValue = mkWholeContentSel();
                else
                    throw ocean.common.Err.errM(ptr2);
            }
            else if (ptr1.isInside()) {
                if (ptr2.isEmptyContent())
                    retValue = mkWholeContentSel();
                else if (ptr2.isInside())
                    retValue = getSel(ptr1.asInside(), ptr2.asInside());
                else
                    throw ocean.common.Err.errM(ptr2);
            }
            else {
                throw ocean.common.Err.errM(ptr1);
            }
            return retValue;
        }



        /// <summary>
        /// A range from the very first position to after the last element becomes the
        /// whole-container selection, which climbs to the parent. An inverted range collapses to a
        /// caret at ptr1. For example, ptr1 after element 2 and ptr2 before element 3 give a start
        /// at the first bound of 3 and an end at the last bound of 2, which lies before the start.
        /// </summary>
        private RSSel getSel(RSCaretInsidePtr ptr1, RSCaretInsidePtr ptr2) {
            RSSel retValue;
            if (isFirst(ptr1) && isLast(ptr2))
                retValue = mkWholeContentSel();
            else {
                var s1 = asSelPtr(ptr1, true);
                var s2 = asSelPtr(ptr2, false);
                if (SelCompare.isBefore(s2, s1)) {
                    retValue = SelBuilder.mkCaretSel(CaretBuilder.mkCaret(reportContPtr, RSCaretPtr.createInside(ptr1)));
                }
                else {
                    retValue = getSel(s1, s2);
                }
            }
            return retValue;
        }


        /// <summary>
        /// Bounds on different elements always give a normal selection. On one element the kind of
        /// begin decides: paragraphs, page breaks, charts and iterations stay normal, while table
        /// or grid rows widen to every column, and a begin row with a non-row end throws.
        /// </summary>
        private RSSel getSel(RSSelPtr begin, RSSelPtr end) {
            RSSel retValue;
            if (begin.getPos() == end.getPos()) {
                var elemPtr1 = begin.getElemPtr();
                var elemPtr2 = end.getElemPtr();
                if (elemPtr1.isPar() || elemPtr1.isPageBr() || elemPtr1.isChart() || elemPtr1.isIter())
                    retValue = sb.mkNormalSel(begin, end);
                else if (elemPtr1.isTableRow()) {
                    if (elemPtr2.isTableRow()) {
                        // numCols holds the last column index, not the count; with 3 columns and
                        // rows 1 to 2 the selection covers rows 1 to 2 and columns 0 to 2.
                        var numCols = report.getContentNode(reportContPtr).getElem(begin.getPos()).asTable().getNumCols() - 1;
                        retValue = sb.mkTableSel(begin.getPos(), elemPtr1.asTableRow(), 0, elemPtr2.asTableRow(), numCols);
                    }
                    else
                        throw ocean.common.Err.err();
                }
                else if (elemPtr1.isGridRow()) {
                    if (elemPtr2.isGridRow()) {
                        var numCols = report.getContentNode(reportContPtr).getElem(begin.getPos()).asGrid().getNumCols() - 1;
                        // The grid builder takes column before row at each corner, while the table
                        // builder above takes row before column.
                        retValue = sb.mkGridSel(begin.getPos(), 0, elemPtr1.asGridRow(), numCols, elemPtr2.asGridRow());
                    }
                    else
                        throw ocean.common.Err.err();
                }
                else
                    throw ocean.common.Err.errM(elemPtr1);
            }
            else {
                retValue = sb.mkNormalSel(begin, end);
            }
            return retValue;
        }

        /// <summary>
        /// Only an after-element caret on the last element counts as last; paragraph carets never
        /// do, even at the paragraph end.
        /// </summary>
        private bool isLast(RSCaretInsidePtr ptr) {
            var elemPtr = ptr.getElemPtr();
            bool retValue;
            if (elemPtr.isBeforeElem())
                retValue = false;
            else if (elemPtr.isAfterElem())
                retValue = ptr.getPos() == report.getContentNode(reportContPtr).size() - 1 ? true : false;
            else if (elemPtr.isPar())
                retValue = false;
            else
                throw ocean.common.Err.errM(elemPtr);
            return retValue;
        }

        /// <summary>
        /// Only element 0 can hold the first position: before the element, the end of an empty
        /// paragraph, character 0 of a first text element, or the left side of a first inline
        /// element. Every caret on a later element returns false.
        /// </summary>
        private bool isFirst(RSCaretInsidePtr ptr) {
            bool retValue;
            if (ptr.getPos() == 0) {
                var elemPtr1 = ptr.getElemPtr();
                if (elemPtr1.isBeforeElem())
                    retValue = true;
                else if (elemPtr1.isPar()) {
                    var parPtr = elemPtr1.asPar();
                    if (parPtr.isParEnd())
                        retValue = report.getContentNode(reportContPtr).getElem(0).asPar().size() == 0 ? true : false;
                    else if (parPtr.isInside()) {
                        var par = parPtr.asInside();
                        if (par.getParPos() == 0) {
                            var parPtr2 = par.getParElemPtr();
                            if (parPtr2.isTextPos())
                                retValue = parPtr2.asTextPos().getCharPos() == 0 ? true : false;
                            else if (parPtr2.isOther()) {
                                var side = parPtr2.asOther();
                                if (side.isLeft())
                                    retValue = true;
                                else if (side.isRight())
                                    retValue = false;
                                else
                                    throw ocean.common.Err.errM(side);
                            }
                            else
                                throw SybeliaErr.err();
                        }
                        else
                            retValue = false;
                    }
                    else
                        throw ocean.common.Err.errM(parPtr);
                }
                else if (elemPtr1.isAfterElem())
                    retValue = false;
                else
                    throw SybeliaErr.errM(elemPtr1);
            }
            else
                retValue = false;
            return retValue;
        }

        /// <summary>
        /// Two edges on one element become a kind-specific block selection; edges on different
        /// elements are converted to bounds for a normal range.
        /// </summary>
        public RSSel getSel(RSContentEdge edge1, RSContentEdge edge2) {
            RSSel retValue;
            if (edge1.getPos() == edge2.getPos()) {
                retValue = getSel(edge1.getPos(), edge1.getElemEdge(), edge2.getElemEdge());
            }
            else
                retValue = getSel(asSelPtr(edge1), asSelPtr(edge2));
            return retValue;
        }

        /// <summary>
        /// Both edges must be of the same kind, and mixed kinds throw; two iteration edges select
        /// the whole iteration.
        /// </summary>
        private RSSel getSel(int pos, RSContentElemEdge edge1, RSContentElemEdge edge2) {
            RSSel retValue;
            if (edge1.isTable() && edge2.isTable()) {
                retValue = mkTableSel(pos, edge1.asTable(), edge2.asTable());
            }
            else if (edge1.isGrid() && edge2.isGrid()) {
                retValue = mkGridSel(pos, edge1.asGrid(), edge2.asGrid());
            }
            else if (edge1.isIter() && edge2.isIter())
                retValue = getSel(asSelPtr(pos, edge1), asSelPtr(pos, edge2));
            else
                throw elmevio.sybelia.common.SybeliaErr.err();
            return retValue;
        }

        /// <summary>
        /// The two cells may be given in any order and are turned into a rectangle: (row 3, col 1)
        /// and (row 1, col 4) give rows 1 to 3 and columns 1 to 4.
        /// </summary>
        private RSSel mkTableSel(int pos, RSTableEdge edge1, RSTableEdge edge2) {
            var minRow = System.Math.Min(edge1.getRow(), edge2.getRow());
            var minCol = System.Math.Min(edge1.getCol(), edge2.getCol());
            var maxRow = (System.Math.Max(edge1.getRow(), edge2.getRow()));
            var maxCol = (System.Math.Max(edge1.getCol(), edge2.getCol()));

            var retValue = sb.mkTableSel(pos, minRow, minCol, maxRow, maxCol);
            return retValue;
        }


        /// <summary>
        /// Columns are ordered by number, but rows are row kinds such as header, detail and footer,
        /// so they are ordered through GridRowHelper.isBefore.
        /// </summary>
        private RSSel mkGridSel(int pos, RSGridEdge edge1, RSGridEdge edge2) {
            var minCol = System.Math.Min(edge1.getCol(), edge2.getCol());
            var minRow = minGridRow(edge1.getRow(), edge2.getRow());

            var maxCol = System.Math.Max(edge1.getCol(), edge2.getCol());
            var maxRow = maxGridRow(edge1.getRow(), edge2.getRow());
            var retValue = sb.mkGridSel(pos, minCol, minRow, maxCol, maxRow);
            return retValue;
        }

        private static RSIterRow minGridRow(RSIterEdge edge1, RSIterEdge edge2) {
            var retValue = minGridRow(asGridRow(edge1), asGridRow(edge2));
            return retValue;
        }

        private static RSIterRow minGridRow(RSIterRow row1, RSIterRow row2) {
            // When neither row is before the other, minGridRow returns row2 and maxGridRow returns
            // row1, so equal rows give the same value either way.
            var retValue = less(row1, row2) ? row1 : row2;
            return retValue;
        }

        private static bool less(RSIterRow row1, RSIterRow row2) {
            var retValue = GridRowHelper.isBefore(row1, row2);
            return retValue;
        }

        private static RSIterRow maxGridRow(RSIterEdge edge1, RSIterEdge edge2) {
            var retValue = maxGridRow(asGridRow(edge1), asGridRow(edge2));
            return retValue;
        }
        private static RSIterRow maxGridRow(RSIterRow row1, RSIterRow row2) {
            var retValue = less(row1, row2) ? row2 : row1;
            return retValue;
        }

        /// <summary>
        /// The edge lies inside the caret's element. After the element, the selection runs from the
        /// edge to the element's end; before it, from the element's start to the edge. A paragraph
        /// caret throws, because an edge can only be inside a grid, table or iteration.
        /// </summary>
        private RSSel getSel(RSCaretElemPtr ptr, RSContentEdge edge) {
            RSSel retValue;
            if (ptr.isAfterElem())
                retValue = getToEndSel(edge);
            else if (ptr.isBeforeElem())
                retValue = getFromBeginSel(edge);
            else if (ptr.isPar())
                throw elmevio.sybelia.common.SybeliaErr.err();
            else
                throw ocean.common.Err.errM(ptr);
            return retValue;
        }

        private RSSel getToEndSel(RSContentEdge edge) {
            var retValue = getBoundSel(edge, false);
            return retValue;
        }

        private RSSel getFromBeginSel(RSContentEdge edge) {
            var retValue = getBoundSel(edge, true);
            return retValue;
        }

        /// <summary>
        /// For an iteration the direction is ignored and the whole iteration is selected; other
        /// edge kinds throw.
        /// </summary>
        private RSSel getBoundSel(RSContentEdge edge, bool fromBegin) {
            var contentPos = edge.getPos();
            var contentEdge = edge.getElemEdge();
            RSSel retValue;
            if (contentEdge.isGrid())
                retValue = getGridBoundSel(contentPos, contentEdge.asGrid(), fromBegin);
            else if (contentEdge.isIter()) {
                var bound = sb.mkIterPtr(contentPos);
                retValue = getSel(bound, bound);
            }
            else if (contentEdge.isTable())
                retValue = getTableBoundSel(contentPos, contentEdge.asTable(), fromBegin);
            else
                throw elmevio.sybelia.common.SybeliaErr.err();
            return retValue;
        }

        /// <summary>
        /// The result is a rectangle, not a reading-order range. In a 5x4 table with the edge at
        /// (2, 1), fromBegin gives rows 0 to 2 and columns 0 to 1, and otherwise rows 2 to 4 and
        /// columns 1 to 3.
        /// </summary>
        private RSSel getTableBoundSel(int contentPos, RSTableEdge tableEdge, bool fromBegin) {
            int tableRow = tableEdge.getRow();
            int tableCol = tableEdge.getCol();
            RSSel retValue;
            if (fromBegin) {
                retValue = sb.mkTableSel(contentPos, 0, 0, tableRow, tableCol);
            }
            else {
                var node = getCElemNode(contentPos).asTable();
                var maxRow = node.getNumRows() - 1;
                var maxCol = node.getNumCols() - 1;
                retValue = sb.mkTableSel(contentPos, tableRow, tableCol, maxRow, maxCol);
            }
            return retValue;
        }

        /// <summary>
        /// The first and last row kinds are found with the check flag false, whereas mkBoundSelPtr
        /// passes true for grid bounds.
        /// </summary>
        private RSSel getGridBoundSel(int contentPos, RSGridEdge gridEdge, bool fromBegin) {
            var gridCol = gridEdge.getCol();
            var gridRow = asGridRow(gridEdge.getRow());
            RSSel retValue;
            var cElemNode = getCElemNode(contentPos).asGrid();
            if (fromBegin) {
                var firstRow = getFirstGridRow(cElemNode, false);
                retValue = sb.mkGridSel(contentPos, 0, firstRow, gridCol, gridRow);
            }
            else {
                var maxCol = cElemNode.getNumCols() - 1;
                var lastRow = getLastGridRow(cElemNode, false);
                retValue = sb.mkGridSel(contentPos, gridCol, gridRow, maxCol, lastRow);
            }
            return retValue;
        }

        /// <summary>
        /// Prefers the header, then the page header, and falls back to detail; the flag is passed
        /// on to hasPageHeader.
        /// </summary>
        private static RSIterRow getFirstGridRow(RDOM.GridNode node, bool checkBeforFirstRow) {
            RSIterRow retValue;
            if (node.hasHeader())
                retValue = RSIterRow.createHeader();
            else if (node.hasPageHeader(checkBeforFirstRow))
                retValue = RSIterRow.createPageHeader();
            else
                retValue = RSIterRow.createDetail();
            return retValue;
        }

        /// <summary>
        /// Prefers the footer, then the page footer, and falls back to detail.
        /// </summary>
        private static RSIterRow getLastGridRow(RDOM.GridNode node, bool checkAfterLastRow) {
            RSIterRow retValue;
            if (node.hasFooter())
                retValue = RSIterRow.createFooter();
            else if (node.hasPageFooter(checkAfterLastRow))
                retValue = RSIterRow.createPageFooter();
            else
                retValue = RSIterRow.createDetail();
            return retValue;
        }

        /// <summary>
        /// Reads the report again on every call, so the result reflects the report at the time of
        /// the call.
        /// </summary>
        private RDOM.ContentElemNode getCElemNode(int contentPos) {
            var retValue = report.getContentNode(reportContPtr).getElem(contentPos);
            return retValue;
        }

        /// <summary>
        /// Maps each edge row kind to the matching row kind; any unknown kind throws.
        /// </summary>
        private static RSIterRow asGridRow(RSIterEdge edge) {
            RSIterRow retValue;
            if (edge.isDetail())
                retValue = RSIterRow.createDetail();
            else if (edge.isFooter())
                retValue = RSIterRow.createFooter();
            else if (edge.isHeader())
                retValue = RSIterRow.createHeader();
            else if (edge.isPageFooter())
                retValue = RSIterRow.createPageFooter();
            else if (edge.isPageHeader())
                retValue = RSIterRow.createPageHeader();
            else
                throw elmevio.sybelia.common.SybeliaErr.err();
            return retValue;
        }

        /// <summary>
        /// Every node lookup goes through this report together with reportContPtr.
        /// </summary>
        private readonly Report report;
        /// <summary>
        /// The path of edges from the report root down to this container; when it is empty this
        /// context is the root.
        /// </summary>
        private readonly RSContentPtr contentPtr;
        private readonly RSReportContPtr reportContPtr;
        private readonly ReportElemPtr contentKind;
        private readonly SelBuilder sb;
    }
}
