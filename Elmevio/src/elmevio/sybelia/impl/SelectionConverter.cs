/*
 * Converts a report selection into a CaretPos holding a begin caret and an end caret. convert
 * picks a branch by selection kind. A plain caret becomes a collapsed position whose two ends are
 * the same caret. A normal selection maps its begin and end pointers separately, first stepping
 * down into a table cell, grid cell or iteration row when the pointed element is one. Grid, table
 * and iteration selections step down into their begin and end cells and span from the start of the
 * first to the end of the last. A context is deepened by appending one content edge to its path,
 * and content is read by wrapping the report data in a new Report for each lookup.
 */
using ocean.common;
using elmevio.sybelia.caret.helper;
using elmevio.reportschema.document;
using elmevio.sybelia.rdom.@base;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.common;

namespace elmevio.sybelia.impl {
    public class SelectionConverter {
        /// <summary>
        /// Checks the selection kinds in a fixed order (caret, normal, grid, table, iteration); a
        /// selection that is none of these throws SybeliaErr.
        /// </summary>
        public static CaretPos convert(ReportWithData rd, RSSel sel) {
            CaretPos res;
            if (sel.isCaret()) {
                res = convertCaret(sel);
            } else if (sel.isNormal()) {
                res = convertNormal(rd, sel.asNormal());
            } else if (sel.isGrid()) {
                res = convertGrid(rd, sel.asGrid());
            } else if (sel.isTable()) {
                res = convertTable(rd, sel.asTable());
            } else if (sel.isIter()) {
                res = convertIter(rd, sel.asIter());
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        /// <summary>
        /// Both ends use the same iteration element position in the same parent content and differ
        /// only in which row section they step into. Each section edge is built with index 0 by
        /// addIterEdge.
        /// </summary>
        private static CaretPos convertIter(ReportWithData rd, RSIterSel sel) {
            RSReportContPtr beginContext = addIterEdge(rd, sel.getIterPtr().getContent(), sel.getBegin(), sel.getIterPtr().getPos());
            RSReportContPtr endContext = addIterEdge(rd, sel.getIterPtr().getContent(), sel.getEnd(), sel.getIterPtr().getPos());
            CaretPos res = makeCaret(rd, beginContext, endContext);
            return res;
        }

        /// <summary>
        /// Builds a content edge naming the cell (row, col) of the table at element index pos, then
        /// appends it to the context's path.
        /// </summary>
        private static RSReportContPtr addTableEdge(RSReportContPtr context, int row, int col, int pos) {
            RSContentEdge elem = RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(row, col)));
            RSReportContPtr res = addEdge(context, elem);
            return res;
        }

        /// <summary>
        /// A selection from cell (0,0) to (1,2) of a table at element 3 gives two contexts: the
        /// parent path plus edge 3:(0,0), and the parent path plus edge 3:(1,2). makeCaret then
        /// spans from the start of the first cell to the end of the second.
        /// </summary>
        private static CaretPos convertTable(ReportWithData rd, RSTableSel sel) {
            RSReportContPtr beginContext = addTableEdge(sel.getTablePtr().getContent(), sel.getBegin().getRow(), sel.getBegin().getCol(), sel.getTablePtr().getPos());
            RSReportContPtr endContext = addTableEdge(sel.getTablePtr().getContent(), sel.getEnd().getRow(), sel.getEnd().getCol(), sel.getTablePtr().getPos());
            CaretPos res = makeCaret(rd, beginContext, endContext);
            return res;
        }

        private static RSCaretPtr getLeftCaretPtr(RSContent begCont) {
            RSCaretPtr res;
            if (begCont.getElems().size() == 0) {
                res = RSCaretPtr.createEmptyContent(true);
            } else {
                res = RSCaretPtr.createInside(RSCaretInsidePtr.create(0, makeLeftCaretElem(begCont.getElems().get(0))));
            }
            return res;
        }

        private static RSCaretElemPtr makeLeftCaretElem(RSContentElem elem) {
            RSCaretElemPtr res;
            if (elem.isGrid()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isIter()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isPageBr()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isPar()) {
                res = RSCaretElemPtr.createPar(makeLeftPar(elem.asPar()));
            } else if (elem.isTable()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isChart()) {
                res = RSCaretElemPtr.createAfterElem();
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        private static RSCaretParPtr makeLeftPar(RSPar par) {
            RSCaretParPtr res;
            if (par.getElems().size() == 0) {
                res = RSCaretParPtr.createParEnd();
            } else {
                RSParElemKind parKind = par.getElems().get(0).getKind();
                RSParElemPtr parPtr = null;
                if (parKind.isBr() || parKind.isExpr() || parKind.isHTab() || parKind.isImage() || parKind.isNbsp() || parKind.isAnchor()) {
                    parPtr = RSParElemPtr.createOther(Side.createLeft());
                } else if (parKind.isText()) {
                    parPtr = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
                } else {
                    throw SybeliaErr.err();
                }
                res = RSCaretParPtr.createInside(RSCaretElemPar.create(0, parPtr));
            }
            return res;
        }

        private static RSCaretPtr getRightCaretPtr(RSContent endCont) {
            RSCaretPtr res;
            if (endCont.getElems().size() == 0) {
                res = RSCaretPtr.createEmptyContent(false);
            } else {
                res = RSCaretPtr.createInside(RSCaretInsidePtr.create(endCont.getElems().size() - 1, makeRightCaretElem(endCont.getElems().get(endCont.getElems().size() - 1))));
            }
            return res;
        }

        private static RSCaretElemPtr makeRightCaretElem(RSContentElem elem) {
            RSCaretElemPtr res;
            if (elem.isGrid()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isIter()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isPageBr()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isPar()) {
                res = RSCaretElemPtr.createPar(makeRightPar(elem.asPar()));
            } else if (elem.isTable()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (elem.isChart()) {
                res = RSCaretElemPtr.createAfterElem();
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        private static RSCaretParPtr makeRightPar(RSPar par) {
            RSCaretParPtr res = RSCaretParPtr.createParEnd();
            return res;
        }

        /// <summary>
        /// Empty content yields an empty-content caret, with the flag telling whether it is the
        /// begin end. For the begin end, the caret sits at the start of element 0 as placed by
        /// CaretMaker. For the end end, it sits after the last element; with 4 elements that is
        /// index 3 with an after-element pointer.
        /// </summary>
        private static RSCaretPtr getCaretPtr(RSContent begCont, bool before) {
            RSCaretPtr res;
            if (begCont.getElems().size() == 0) {
                res = RSCaretPtr.createEmptyContent(before);
            } else if (before) {
                RSCaretElemPtr elemPtr = CaretMaker.createAtBeginOfContentElem(begCont.getElems().get(0));
                res = RSCaretPtr.mkInside(0, elemPtr);
            } else {
                res = RSCaretPtr.createInside(RSCaretInsidePtr.create(begCont.getElems().size() - 1, RSCaretElemPtr.createAfterElem()));
            }
            return res;
        }

        /// <summary>
        /// Works like convertTable but builds grid edges. A grid cell's row is an iteration row
        /// section, so addGridEdge turns it into a section edge paired with the column.
        /// </summary>
        private static CaretPos convertGrid(ReportWithData rd, RSGridSel sel) {
            RSReportContPtr beginContext = addGridEdge(sel.getGridPtr().getContent(), sel.getBegin().getRow(), sel.getBegin().getCol(), sel.getGridPtr().getPos());
            RSReportContPtr endContext = addGridEdge(sel.getGridPtr().getContent(), sel.getEnd().getRow(), sel.getEnd().getCol(), sel.getGridPtr().getPos());
            CaretPos res = makeCaret(rd, beginContext, endContext);
            return res;
        }

        /// <summary>
        /// Both contexts are resolved to their content, so the begin caret can be put at the very
        /// start of the first cell and the end caret at the very end of the last cell. This makes
        /// the whole cell range selected.
        /// </summary>
        private static CaretPos makeCaret(ReportWithData rd, RSReportContPtr begContext, RSReportContPtr endContext) {
            RSContent begCont = new Report(rd).getContentNode(begContext).getRS();
            RSContent endCont = new Report(rd).getContentNode(endContext).getRS();
            RSCaretPtr begPtr = getCaretPtr(begCont, true);
            RSCaretPtr endPtr = getCaretPtr(endCont, false);
            CaretPos caretPos = CaretPos.create(RSCaret.create(begContext, begPtr), RSCaret.create(endContext, endPtr));
            CaretPos res = caretPos;
            return res;
        }

        /// <summary>
        /// Each end may get a deeper context than sel.getContext(), when it points at a grid row,
        /// table row or iteration. Its caret index is then counted inside that deeper content
        /// rather than the shared one, so contexts must be computed before the carets are mapped.
        /// </summary>
        private static CaretPos convertNormal(ReportWithData rd, RSNormalSel sel) {
            RSReportContPtr beginContext = getBeginContext(rd, sel);
            RSReportContPtr endContext = getEndContext(rd, sel);
            CaretPos res = CaretPos.create(RSCaret.create(beginContext, mapLeftCaret(rd, sel.getBegin(), beginContext)), RSCaret.create(endContext, mapRightCaret(rd, sel.getEnd(), endContext)));
            return res;
        }

        private static RSReportContPtr getEndContext(ReportWithData rd, RSNormalSel sel) {
            RSSelPtr end = sel.getEnd();
            RSReportContPtr res = getContext(rd, end, sel.getContext(), false);
            return res;
        }

        private static RSReportContPtr getBeginContext(ReportWithData rd, RSNormalSel sel) {
            RSSelPtr begin = sel.getBegin();
            RSReportContPtr res = getContext(rd, begin, sel.getContext(), true);
            return res;
        }

        /// <summary>
        /// Paragraphs, page breaks and charts lie directly in the current content, so the context
        /// is kept. Rows and iterations step down one level, and the begin flag chooses the first
        /// or last column of a row. Any other pointer kind throws.
        /// </summary>
        private static RSReportContPtr getContext(ReportWithData rd, RSSelPtr ptr, RSReportContPtr oldContext, bool begin) {
            RSSelElemPtr elemPtr = ptr.getElemPtr();
            RSReportContPtr res;
            if (elemPtr.isPar()) {
                res = oldContext;
            } else if (elemPtr.isGridRow()) {
                res = addGridEdge(rd, oldContext, elemPtr.asGridRow(), ptr.getPos(), begin);
            } else if (elemPtr.isIter()) {
                res = addIterEdge(rd, oldContext, elemPtr.asIter(), ptr.getPos());
            } else if (elemPtr.isPageBr()) {
                res = oldContext;
            } else if (elemPtr.isChart()) {
                res = oldContext;
            } else if (elemPtr.isTableRow()) {
                res = addTabbleRowEdge(rd, oldContext, elemPtr.asTableRow(), ptr.getPos(), begin);
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        /// <summary>
        /// Looks up the element at pos in the current content; only a table is accepted and every
        /// other kind throws. The begin end goes to column 0 of the row, the end end to the last
        /// column, so for 3 columns the end gets column 2.
        /// </summary>
        private static RSReportContPtr addTabbleRowEdge(ReportWithData rd, RSReportContPtr oldContext, int row, int pos, bool begin) {
            RSContent content = new Report(rd).getContentNode(oldContext).getRS();
            RSContentElem elem = content.getElems().get(pos);
            RSReportContPtr res;
            if (elem.isTable()) {
                RSTable grid = elem.asTable();
                if (begin) {
                    res = addTableEdge(oldContext, row, 0, pos);
                } else {
                    res = addTableEdge(oldContext, row, grid.getCols().size() - 1, pos);
                }
            } else if (elem.isGrid()) {
                throw SybeliaErr.err();
            } else if (elem.isIter()) {
                throw SybeliaErr.err();
            } else if (elem.isPageBr()) {
                throw SybeliaErr.err();
            } else if (elem.isPar()) {
                throw SybeliaErr.err();
            } else if (elem.isChart()) {
                throw SybeliaErr.err();
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        /// <summary>
        /// The row kind picks one of five iteration sections, and the section edge always gets
        /// index 0. An unknown row kind throws before any edge is built.
        /// </summary>
        private static RSReportContPtr addIterEdge(ReportWithData rd, RSReportContPtr oldContext, RSIterRow row, int pos) {
            RSIterEdge rowPos;
            if (row.isDetail()) {
                rowPos = RSIterEdge.createDetail(0);
            } else if (row.isFooter()) {
                rowPos = RSIterEdge.createFooter(0);
            } else if (row.isHeader()) {
                rowPos = RSIterEdge.createHeader(0);
            } else if (row.isPageFooter()) {
                rowPos = RSIterEdge.createPageFooter(0);
            } else if (row.isPageHeader()) {
                rowPos = RSIterEdge.createPageHeader(0);
            } else {
                throw SybeliaErr.err();
            }
            RSContentElemEdge gridPos = RSContentElemEdge.createIter(rowPos);
            RSReportContPtr res = addEdge(oldContext, RSContentEdge.create(pos, gridPos));
            return res;
        }

        /// <summary>
        /// The table check runs first, then only a grid is accepted and every other kind throws.
        /// The begin end gets column 0 and the end end gets the last column, from
        /// getColumns().size() - 1.
        /// </summary>
        private static RSReportContPtr addGridEdge(ReportWithData rd, RSReportContPtr oldContext, RSIterRow row, int pos, bool begin) {
            RSContent content = new Report(rd).getContentNode(oldContext).getRS();
            RSContentElem elem = content.getElems().get(pos);
            if (elem.isTable()) {
                throw SybeliaErr.err();
            }
            RSReportContPtr res;
            if (elem.isGrid()) {
                RSGrid grid = elem.asGrid();
                if (begin) {
                    res = addGridEdge(oldContext, row, 0, pos);
                } else {
                    res = addGridEdge(oldContext, row, grid.getColumns().size() - 1, pos);
                }
            } else if (elem.isIter()) {
                throw SybeliaErr.err();
            } else if (elem.isPageBr()) {
                throw SybeliaErr.err();
            } else if (elem.isPar()) {
                throw SybeliaErr.err();
            } else if (elem.isChart()) {
                throw SybeliaErr.err();
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        /// <summary>
        /// Pairs the column with the row's iteration section (index 0) into a grid edge at element
        /// index pos, then appends it to the context's path.
        /// </summary>
        private static RSReportContPtr addGridEdge(RSReportContPtr oldContext, RSIterRow row, int col, int pos) {
            RSIterEdge rowPos;
            if (row.isDetail()) {
                rowPos = RSIterEdge.createDetail(0);
            } else if (row.isFooter()) {
                rowPos = RSIterEdge.createFooter(0);
            } else if (row.isHeader()) {
                rowPos = RSIterEdge.createHeader(0);
            } else if (row.isPageFooter()) {
                rowPos = RSIterEdge.createPageFooter(0);
            } else if (row.isPageHeader()) {
                rowPos = RSIterEdge.createPageHeader(0);
            } else {
                throw SybeliaErr.err();
            }
            RSGridEdge colPos = RSGridEdge.create(col, rowPos);
            RSContentElemEdge gridPos = RSContentElemEdge.createGrid(colPos);
            RSReportContPtr res = addEdge(oldContext, RSContentEdge.create(pos, gridPos));
            return res;
        }

        /// <summary>
        /// Adds the edge to the end of the context's path and returns the pointer that setPtr gives
        /// back with that path. Callers use only the returned value.
        /// </summary>
        private static RSReportContPtr addEdge(RSReportContPtr repPtr, RSContentEdge edge) {
            RSReportContPtr res = repPtr.setPtr(repPtr.getPtr().add(edge));
            return res;
        }

        /// <summary>
        /// Content with no elements gives an empty-content caret with the end flag. Otherwise
        /// getPos chooses the index: the selection's own index for paragraphs, page breaks and
        /// charts, or the last index of the stepped-into content for rows and iterations. For a row
        /// whose cell holds 5 elements, that is index 4 with an after-element pointer.
        /// </summary>
        private static RSCaretPtr mapRightCaret(ReportWithData rd, RSSelPtr end, RSReportContPtr endContext) {
            RSContent content = new Report(rd).getContentNode(endContext).getRS();
            RSCaretPtr res;
            if (content.getElems().size() == 0) {
                res = RSCaretPtr.createEmptyContent(false);
            } else {
                res = RSCaretPtr.createInside(RSCaretInsidePtr.create(getPos(end.getElemPtr(), content.getElems().size() - 1, end.getPos()), mapRightCaretElem(end.getElemPtr())));
            }
            return res;
        }

        /// <summary>
        /// For elements that sit directly in the content, the element index from the selection is
        /// used. For rows the context has already descended into a cell, so the given index in that
        /// cell (its first element for the begin end, its last for the end end) is used.
        /// </summary>
        private static int getPos(RSSelElemPtr ptr, int normalPos, int parPos) {
            int res;
            if (ptr.isPar() || ptr.isPageBr() || ptr.isChart()) {
                res = parPos;
            } else if (ptr.isGridRow() || ptr.isTableRow()) {
                res = normalPos;
            } else if (ptr.isIter()) {
                res = normalPos;
            } else if (ptr.isTableRow()) {
                res = normalPos;
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        /// <summary>
        /// For the end caret, non-paragraph elements are covered by placing the caret after them. A
        /// paragraph-end pointer also becomes after-element, so the whole paragraph is included.
        /// Text or other paragraph elements are mapped to the right side through mapRightPar, and
        /// anything else throws.
        /// </summary>
        private static RSCaretElemPtr mapRightCaretElem(RSSelElemPtr ptr) {
            RSCaretElemPtr res;
            if (ptr.isGridRow() || ptr.isIter() || ptr.isPageBr() || ptr.isTableRow() || ptr.isChart()) {
                res = RSCaretElemPtr.createAfterElem();
            } else if (ptr.isPar()) {
                RSSelParPtr par = ptr.asPar();
                if (par.isParEnd()) {
                    res = RSCaretElemPtr.createAfterElem();
                } else if (par.isTextElem() || par.isOtherElem()) {
                    res = RSCaretElemPtr.createPar(mapRightPar(ptr.asPar()));
                } else {
                    throw Err.errM(par);
                }
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        /// <summary>
        /// An other element keeps its index within the paragraph. A text element keeps both its
        /// element index and its character position. In both cases the side is right, so the caret
        /// touches the end of that position.
        /// </summary>
        private static RSCaretParPtr mapRightPar(RSSelParPtr ptr) {
            RSCaretParPtr res;
            if (ptr.isParEnd()) {
                res = RSCaretParPtr.createParEnd();
            } else if (ptr.isOtherElem()) {
                res = RSCaretParPtr.createInside(RSCaretElemPar.create(ptr.asOtherElem(), RSParElemPtr.createOther(Side.createRight())));
            } else if (ptr.isTextElem()) {
                res = RSCaretParPtr.createInside(RSCaretElemPar.create(ptr.asTextElem().getParElemPos(), RSParElemPtr.createTextPos(RSParTextPtr.create(ptr.asTextElem().getCharPos(), Side.createRight()))));
            } else {
                throw Err.errM(ptr);
            }
            return res;
        }

        /// <summary>
        /// Mirrors mapRightCaret for the begin end. Here normalPos is 0, so a row or iteration
        /// begin lands on the first element of the stepped-into content, and empty content gives an
        /// empty-content caret with the begin flag.
        /// </summary>
        private static RSCaretPtr mapLeftCaret(ReportWithData rd, RSSelPtr begin, RSReportContPtr begContext) {
            RSContent content = new Report(rd).getContentNode(begContext).getRS();
            RSCaretPtr res;
            if (content.getElems().size() == 0) {
                res = RSCaretPtr.createEmptyContent(true);
            } else {
                res = RSCaretPtr.createInside(RSCaretInsidePtr.create(getPos(begin.getElemPtr(), 0, begin.getPos()), mapLeftCaretElem(begin.getElemPtr())));
            }
            return res;
        }

        /// <summary>
        /// For the begin caret, non-paragraph elements are placed before the element so it is
        /// included. A paragraph pointer, including a paragraph end, is always passed on to
        /// mapLeftPar.
        /// </summary>
        private static RSCaretElemPtr mapLeftCaretElem(RSSelElemPtr ptr) {
            RSCaretElemPtr res;
            if (ptr.isGridRow() || ptr.isIter() || ptr.isPageBr() || ptr.isTableRow() || ptr.isChart()) {
                res = RSCaretElemPtr.createBeforeElem();
            } else if (ptr.isPar()) {
                res = RSCaretElemPtr.createPar(mapLeftPar(ptr.asPar()));
            } else {
                throw SybeliaErr.err();
            }
            return res;
        }

        /// <summary>
        /// Same index mapping as mapRightPar, but with the left side, so the caret touches the
        /// start of the element or character. A paragraph-end pointer becomes a paragraph-end
        /// caret, and any other pointer kind throws.
        /// </summary>
        private static RSCaretParPtr mapLeftPar(RSSelParPtr ptr) {
            RSCaretParPtr res;
            if (ptr.isParEnd()) {
                res = RSCaretParPtr.createParEnd();
            } else if (ptr.isOtherElem()) {
                res = RSCaretParPtr.createInside(RSCaretElemPar.create(ptr.asOtherElem(), RSParElemPtr.createOther(Side.createLeft())));
            } else if (ptr.isTextElem()) {
                res = RSCaretParPtr.createInside(RSCaretElemPar.create(ptr.asTextElem().getParElemPos(), RSParElemPtr.createTextPos(RSParTextPtr.create(ptr.asTextElem().getCharPos(), Side.createLeft()))));
            } else {
                throw Err.errM(ptr);
            }
            return res;
        }

        /// <summary>
        /// tryGetCaret returns null for the other known kinds. The result goes through Err.errN
        /// before the same caret is used for both ends, which gives a collapsed position.
        /// </summary>
        private static CaretPos convertCaret(RSSel sel) {
            RSCaret caret = tryGetCaret(sel);
            Err.errN(caret);
            CaretPos res = CaretPos.create(caret, caret);
            return res;
        }

        /// <summary>
        /// Known non-caret kinds give null rather than an error; any other kind throws with the
        /// selection passed to Err.errM.
        /// </summary>
        private static RSCaret tryGetCaret(RSSel sel) {
            RSCaret res;
            if (sel.isCaret()) {
                res = sel.asCaret();
            } else if (sel.isNormal() || sel.isGrid() || sel.isTable() || sel.isIter()) {
                res = null;
            } else {
                throw Err.errM(sel);
            }
            return res;
        }
    }
}
