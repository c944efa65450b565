/*
 * Computes where the caret lands after a left, right, up or down move that starts inside a table,
 * a grid or an element reached from a normal selection. Each static entry builds a short-lived
 * TableWalk that holds the layout and pages iterator. It then reads the caret's path at the depth
 * of the content that holds the element, to find the current cell. The move is first tried inside
 * the element: tables step by column and row index, grids by column and by section through
 * tryIncreaseRow and tryDecreaseRow. When that step leaves the element, the caret is placed just
 * before or after it, or handed to CharWalk or SybeliaWalk to continue the walk outside.
 */
using elmevio.sybelia.caret.helper;
using elmevio.sybelia.common;
using elmevio.sybelia.rdom.@base;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using ocean.common;
using LPageObj = elmevio.sybelia.ldom.intf.LDOM.LPageObj;
using TableNode = elmevio.sybelia.rdom.intf.RDOM.TableNode;
using GridNode = elmevio.sybelia.rdom.intf.RDOM.GridNode;
using ContentNode = elmevio.sybelia.rdom.intf.RDOM.ContentNode;
using ContentElemNode = elmevio.sybelia.rdom.intf.RDOM.ContentElemNode;

namespace elmevio.sybelia.caret.walk
{
    /// <summary>
    /// The only state is the two fields set by the private constructor, and every public entry
    /// makes a fresh instance, so nothing carries over between moves.
    /// </summary>
    public class TableWalk {
        /// <summary>
        /// Layout page object. Its getRdom() report is where table and grid nodes and element
        /// bounds are resolved, and it is passed on to CharWalk and SybeliaWalk.
        /// </summary>
        private readonly LPageObj layt;
        /// <summary>
        /// Used only when a vertical move leaves an element and SybeliaWalk.tryMoveLineVert
        /// continues the walk.
        /// </summary>
        private readonly PagesIterator pagesIter;

        private TableWalk(LPageObj layt, PagesIterator pagesIter) {
            this.layt = layt;
            this.pagesIter = pagesIter;
        }

        /// <summary>
        /// Returns null when the caret end is not in a cell of the selected table; otherwise
        /// returns a caret inside the table or, after leaving it, from the walk outside.
        /// </summary>
        public static RSCaret tryMoveTableSel(LPageObj layt, RSTableSel sel,
            CaretPos caret, DirectionMoveCmd move,
            TextMetrics tm, PagesIterator pagesIter
        ) {
            return new TableWalk(layt, pagesIter).tryMoveTableSel(sel, caret, move, tm);
        }

        /// <summary>
        /// Grid counterpart of tryMoveTableSel; returns null when the caret end is not in a cell of
        /// the selected grid.
        /// </summary>
        public static RSCaret tryMoveGridSel(LPageObj layt, RSGridSel sel,
            CaretPos caret, DirectionMoveCmd move,
            TextMetrics tm, PagesIterator pagesIter
        ) {
            return new TableWalk(layt, pagesIter).tryMoveGridSel(sel, caret, move, tm);
        }

        /// <summary>
        /// Entry for normal selections; returns null when the caret does not descend into a
        /// non-paragraph element of the selection context.
        /// </summary>
        public static RSCaret tryMoveNormalSel(LPageObj layt, RSNormalSel sel,
            CaretPos caret, DirectionMoveCmd move,
            TextMetrics tm, PagesIterator pagesIter
        ) {
            return new TableWalk(layt, pagesIter).tryMoveNormalSel(sel, caret, move, tm);
        }

        
        /// <summary>
        /// Table rows step one row and land in column 0, and grid rows step one section and land in
        /// column 0. Iter, page-break and chart elements fall through to tryMoveOutsideElem, and so
        /// do table steps that leave the row range. Example: caret in the last of 3 table rows
        /// moving down gives row 3, which fails the range check and leaves the table.
        /// </summary>
        private RSCaret tryMoveNormalSel(RSNormalSel sel,
            CaretPos caret, DirectionMoveCmd move, TextMetrics tm
        ) {
            // Null when the caret path ends at or above the context depth, so the caret sits
            // directly in the context content rather than inside one of its elements.
            RSSelPtr outerSel = tryFindNonParSelPtr(sel.getContext(), caret.getEnd());
            if (outerSel == null) {
                return null;

            }
            // Identifies the element by the context content plus the position found in the caret
            // path.
            RSContentElemPtr ptr = RSContentElemPtr.create(sel.getContext(), outerSel.getPos());

            RSSelElemPtr elemPtr = outerSel.getElemPtr();
            if (elemPtr.isPar()) {
                return null;
            }

            if (elemPtr.isTableRow()) {
                // Only the direction's sense matters here: left and up step back a row, right and
                // down step forward.
                int row = elemPtr.asTableRow() + (getFwd(move) ? +1 : -1);
                TableNode node = getTableNode(ptr);
                if (row >= 0 && row < node.getNumRows()) {
                    return getCaretPtrInsideCell(node.getCell(0, row));
                }
            } else if (elemPtr.isGridRow()) {
                // The caret end is read again to get the full RSIterEdge of the row, which the
                // selection pointer reduces to a section kind.
                RSGridEdge cellPtr = tryGetGridCellPtr(ptr, caret.getEnd());
                if (cellPtr == null) {
                    return null;
                }

                RSIterEdge row = cellPtr.getRow();

                GridNode node = getGridNode(ptr);
                // Null comes back at the first or last section; isInside then rejects sections the
                // grid does not have.
                row = getFwd(move) ? tryIncreaseRow(row, node) : tryDecreaseRow(row, node);
                if (row != null) {
                    GridNode g = getGridNode(ptr);
                    if (isInside(g, row)) {
                        return getCaretPtrInsideCell(getCell(g, 0, row));
                    }
                }

                // When the step leaves the grid, the caret is placed directly before or after it,
                // with no further character or line walk as for the other kinds.
                return moveOutsideGrid(ptr, move, tm);
            } else if (elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isChart()) {
                // nothing
            } else {
                throw SybeliaErr.errM(elemPtr);
            }

            return tryMoveOutsideElem(ptr, move, tm);
        }

        /// <summary>
        /// Checks that the section named by row exists; detail always counts as present. Page
        /// sections are queried with false here, while tryIncreaseRow and tryDecreaseRow query them
        /// with true.
        /// </summary>
        private bool isInside(GridNode gridNode, RSIterEdge row) {
            if (row.isHeader()) {
                return gridNode.hasHeader();
            } else if (row.isFooter()) {
                return gridNode.hasFooter();
            } else if (row.isPageHeader()) {
                return gridNode.hasPageHeader(false);
            } else if (row.isPageFooter()) {
                return gridNode.hasPageFooter(false);
            } else if (row.isDetail()) {
                return true;
            } else {
                throw SybeliaErr.errM(row);
            }
        }

        /// <summary>
        /// Reduces a direction to forward (right, down) or backward (left, up); any other command
        /// throws.
        /// </summary>
        private static bool getFwd(DirectionMoveCmd move) {
            if (move.isLeft() || move.isUp()) {
                return false;

            } else if (move.isRight() || move.isDown()) {
                return true;
            } else {
                throw SybeliaErr.err(move.ToString());
            }
        }

        /// <summary>
        /// Three outcomes from tryMoveInsideTable: null ends the move, a caret is returned as is,
        /// and an outside result hands over to the walk outside the table.
        /// </summary>
        private RSCaret tryMoveTableSel(RSTableSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm) {
            TableMoveResult result = tryMoveInsideTable(sel, caret, move);
            if (result == null) {
                return null;
            }

            RSCaret r = result.caretOrNull;
            if (r != null) {
                return r;
            }

            if (!result.outside) {
                // nested table: hex002.02.02 -> left, single char selection wo inside nested table
                return null;
            }

            return tryMoveOutsideTable(sel, caret, move, tm);
        }

        private RSCaret tryMoveOutsideTable(RSTableSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm) {
            return tryMoveOutsideElem(sel.getTablePtr(), move, tm);
        }

        /// <summary>
        /// Horizontal moves start from the caret just before (left) or just after (right) the
        /// element and take a character step with CharWalk. Vertical moves start from the element's
        /// first (up) or last (down) bound and take a line step with SybeliaWalk.
        /// </summary>
        private RSCaret tryMoveOutsideElem(RSContentElemPtr elemPtr, DirectionMoveCmd move, TextMetrics tm) {
            if (move.isLeft()) {
                return CharWalk.tryMoveChar(layt, mkBefore(elemPtr), true, false);
            } else if (move.isRight()) {
                return CharWalk.tryMoveChar(layt, mkAfter(elemPtr), true, true);
            } else if (move.isUp()) {
                return SybeliaWalk.tryMoveLineVert(layt, mkFirst(elemPtr), true, move.asUp(), false, tm, pagesIter);
            } else if (move.isDown()) {
                return SybeliaWalk.tryMoveLineVert(layt, mkLast(elemPtr), true, move.asDown(), true, tm, pagesIter);
            } else {
                throw SybeliaErr.err(move.ToString());
            }
        }

        /// <summary>
        /// Bounds built with true gives the start bound for upward moves. mkLast uses false, the
        /// same bound getCaretPtrInsideCell uses for cells.
        /// </summary>
        private RSCaret mkFirst(RSContentElemPtr elemPtr) {
            Report report = layt.getRdom();
            return new Bounds(report, true).getBound(getCElemNode(report, elemPtr));
        }

        private RSCaret mkLast(RSContentElemPtr elemPtr) {
            Report report = layt.getRdom();
            return new Bounds(report, false).getBound(getCElemNode(report, elemPtr));
        }

        /// <summary>
        /// Resolves the element node by taking the content node at the pointer's content path, then
        /// the element at its position.
        /// </summary>
        private static ContentElemNode getCElemNode(Report report, RSContentElemPtr elemPtr) {
            return report.getContentNode(elemPtr.getContent()).getElem(elemPtr.getPos());
        }

        /// <summary>
        /// Caret in the element's containing content, just before the element's position; mkAfter
        /// places it just after.
        /// </summary>
        private RSCaret mkBefore(RSContentElemPtr elemPtr) {
            return CaretBuilder.mkCaret(elemPtr.getContent(), CaretBuilder.mkBeforeElem(elemPtr.getPos()));
        }

        private RSCaret mkAfter(RSContentElemPtr elemPtr) {
            return CaretBuilder.mkCaret(elemPtr.getContent(), CaretBuilder.mkAfterElem(elemPtr.getPos()));
        }

        /// <summary>
        /// Steps one cell from the cell holding the caret end. Horizontal moves past a row edge
        /// change the row but keep the column: in a 3-column table, right from (col 2, row 0) gives
        /// (col 2, row 1), and left from (col 0, row 2) gives (col 0, row 1). A target out of range
        /// yields an outside result, and a missing end cell yields null.
        /// </summary>
        private TableMoveResult tryMoveInsideTable(RSTableSel sel, CaretPos caret, DirectionMoveCmd move) {
            // The caret start may lie outside the table; beg is used only to test whether the
            // start already lies in the target cell.
            RSTableSelPtr beg = tryGetTableCellPtr(sel.getTablePtr(), caret.getBeg());
            RSTableSelPtr end = tryGetTableCellPtr(sel.getTablePtr(), caret.getEnd());

            TableNode node = getTableNode(sel.getTablePtr());

            if (end == null) {
                // error, not table
                return null;
            }

            int row = end.getRow();
            int col = end.getCol();

            if (move.isLeft()) {
                if (col > 0) {
                    col += -1;
                } else {
                    row += -1;
                }
            } else if (move.isRight()) {
                if (col < node.getNumCols() - 1) {
                    col += +1;
                } else {
                    row += +1;
                }
            } else if (move.isUp()) {
                row += -1;
            } else if (move.isDown()) {
                row += +1;
            } else {
                throw SybeliaErr.errM(move);
            }

            if (isInsideTable(node, col, row)) {


                ContentNode cellNode = node.getCell(col, row);
                // For a horizontal move whose start lies in the target cell, the caret is built
                // from the cell's content pointer and its suffix edge, after the cell's last
                // element. RSTableSelPtr.create takes the row before the column.
                if (isHoriz(move) && beg != null && beg.eq(RSTableSelPtr.create(row, col))) {

                    return TableMoveResult.mkCaret(RSCaret.create(cellNode.getPtr(), createSuffixEdge(cellNode)));
                } else {

                    // Otherwise the caret goes to the cell bound chosen by getCaretPtrInsideCell.
                    return TableMoveResult.mkCaret(getCaretPtrInsideCell(cellNode));
                }


            } else {
                return TableMoveResult.mkOutside();
            }
        }

        private bool isMoveForward(DirectionMoveCmd move) {
            if (move.isLeft()) {
                return false;
            } else if (move.isRight()) {
                return true;
            } else if (move.isUp()) {
                return false;
            } else if (move.isDown()) {
                return true;
            }


            throw Err.errM(move);
        }

        /// <summary>
        /// Puts the caret at the cell's bound for Bounds constructed with false, the same bound
        /// mkLast uses for elements.
        /// </summary>
        private RSCaret getCaretPtrInsideCell(ContentNode cellNode) {
            return new Bounds(layt.getRdom(), false).getBound(cellNode);
        }

        /// <summary>
        /// Same flow as tryMoveTableSel, but leaving the grid only places the caret next to it
        /// through moveOutsideGrid.
        /// </summary>
        private RSCaret tryMoveGridSel(RSGridSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm) {
            TableMoveResult result = tryMoveInsideGrid(sel, caret, move);
            if (result == null) {
                return null;
            }

            RSCaret caretOrNull = result.caretOrNull;
            if (caretOrNull != null) {
                return caretOrNull;
            }

            if (!result.outside) {
                // nested table: hex002.02.02 -> left, single char selection wo inside nested table
                return null;
            }

            return moveOutsideGrid(sel.getGridPtr(), move, tm);
        }

        /// <summary>
        /// Left and up place the caret just before the grid, and right and down just after it, in
        /// the grid's containing content; no further walking is done.
        /// </summary>
        private RSCaret moveOutsideGrid(RSContentElemPtr elemPtr, DirectionMoveCmd move, TextMetrics tm) {
            if (move.isLeft()) {
                return mkBefore(elemPtr);
            } else if (move.isRight()) {
                return mkAfter(elemPtr);
            } else if (move.isUp()) {
                return mkBefore(elemPtr);
            } else if (move.isDown()) {
                return mkAfter(elemPtr);
            }
            throw SybeliaErr.errM(move);
        }

        /// <summary>
        /// Steps one cell from the cell holding the caret end. Left and right move the column
        /// within the row. At the first or last column, and on vertical moves, the row moves to the
        /// previous or next section and the column stays. The row becomes null past the first or
        /// last section, which moveInsideGrid treats as leaving the grid.
        /// </summary>
        private TableMoveResult tryMoveInsideGrid(RSGridSel sel, CaretPos caret, DirectionMoveCmd move) {
            RSGridEdge cellPtr = tryGetGridCellPtr(sel.getGridPtr(), caret.getEnd());
            if (cellPtr == null) {
                return null;
            }

            int col = cellPtr.getCol();
            RSIterEdge row = cellPtr.getRow();
            GridNode node = getGridNode(sel.getGridPtr());
            if (move.isLeft()) {
                if (col > 0) {
                    col += -1;
                } else {
                    row = tryDecreaseRow(row, getGridNode(sel.getGridPtr()));
                }
            } else if (move.isRight()) {
                if (col < node.getNumCols() - 1) {
                    col += +1;
                } else {
                    row = tryIncreaseRow(row, getGridNode(sel.getGridPtr()));
                }
            } else if (move.isUp()) {
                row = tryDecreaseRow(row, getGridNode(sel.getGridPtr()));

            } else if (move.isDown()) {
                row = tryIncreaseRow(row, getGridNode(sel.getGridPtr()));
            } else {
                throw SybeliaErr.errM(row);
            }


            return moveInsideGrid(row, sel, col, caret, move);
        }

        /// <summary>
        /// A null row, or a column or section outside the grid, yields an outside result.
        /// RSGridEdge.create takes the column before the row, the reverse order of
        /// RSTableSelPtr.create.
        /// </summary>
        private TableMoveResult moveInsideGrid(RSIterEdge rowOrNull, RSGridSel sel, int col, CaretPos caret, DirectionMoveCmd move) {
            RSGridEdge beg = tryGetGridCellPtr(sel.getGridPtr(), caret.getBeg());

            GridNode node = getGridNode(sel.getGridPtr());

            if (rowOrNull == null) {
                return TableMoveResult.mkOutside();
            }
            RSIterEdge row = rowOrNull;
            if (!isInsideGrid(node, col, row)) {

                return TableMoveResult.mkOutside();
            }

            if (isHoriz(move) && beg != null && beg.eq(RSGridEdge.create(col, row))) {
                // The row is read again from the caret start, which is a grid edge here because
                // beg matched; table or iter edges at that depth would throw in getGridRowEdge.
                RSIterEdge nextRow = getGridRowEdge(sel.getGridPtr(), caret.getBeg());
                ContentNode cellNode = node.getCell(col, nextRow);
                return TableMoveResult.mkCaret(RSCaret.create(cellNode.getPtr(), createSuffixEdge(cellNode)));
            } else {

                ContentNode cellNode = getCell(node, col, row);

                return TableMoveResult.mkCaret(getCaretPtrInsideCell(cellNode));
            }
        }

        /// <summary>
        /// An empty cell gives an empty-content pointer; otherwise the pointer sits after the last
        /// element. For example, a cell with 3 elements gives index 2 with an after-element edge.
        /// </summary>
        private RSCaretPtr createSuffixEdge(ContentNode cellNode) {
            if (cellNode.size() == 0) {
                return RSCaretPtr.createEmptyContent(false);
            }
            return RSCaretPtr.createInside(RSCaretInsidePtr.create(cellNode.size() - 1, RSCaretElemPtr.createAfterElem()));
        }

        /// <summary>
        /// Left and right are horizontal, and up and down vertical; anything else throws.
        /// </summary>
        private bool isHoriz(DirectionMoveCmd move) {
            if (move.isLeft()) {
                return true;
            } else if (move.isRight()) {
                return true;
            } else if (move.isUp()) {
                return false;
            } else if (move.isDown()) {
                return false;
            }


            throw Err.errM(move);
        }

        /// <summary>
        /// Finds the table cell the caret passes through at the table's nesting level. depth is the
        /// length of the path to the content holding the table, so path entry depth is the step
        /// into one of that content's elements. The caret must go deeper than depth, and that step
        /// must enter the table's own position; otherwise null is returned. Grid and iter steps
        /// also return null.
        /// </summary>
        private RSTableSelPtr tryGetTableCellPtr(RSContentElemPtr ptr, RSCaret caret) {
            int depth = ptr.getContent().getPtr().size();
            if (caret.getPrefix().getPtr().size() <= depth) {
                return null;
            }
            RSContentEdge edge = caret.getPrefix().getPtr().get(depth);

            // hex002.02.02: depth==1 table caret != depth==0 table caret

            if (edge.getPos() != ptr.getPos()) {
                return null;
            }
            RSContentElemEdge e = edge.getElemEdge();
            if (e.isTable()) {
                RSTableEdge te = e.asTable();

                return RSTableSelPtr.create(te.getRow(), te.getCol());
            } else if (e.isGrid()) {
                return null;
            } else if (e.isIter()) {
                return null;
            } else {
                throw Err.errM(e);
            }
        }

        /// <summary>
        /// Like tryGetTableCellPtr, but relative to the selection context and with no position
        /// check. The step at the context depth becomes a selection pointer holding its position
        /// and element kind.
        /// </summary>
        private static RSSelPtr tryFindNonParSelPtr(RSReportContPtr context, RSCaret caret) {
            int depth = getDepth(context);
            if (getDepth(caret) <= depth) {

                return null;
            }
            RSContentEdge e = getEdge(caret, depth);

            return RSSelPtr.create(e.getPos(), asSel(e.getElemEdge()));
        }

        /// <summary>
        /// Path entry at index depth, which is the step from the content at that depth into one of
        /// its elements; callers first check that the path is longer than depth.
        /// </summary>
        private static RSContentEdge getEdge(RSCaret caret, int depth) {
            return caret.getPrefix().getPtr().get(depth);
        }

        private static int getDepth(RSReportContPtr context) {
            return context.getPtr().size();
        }

        private static int getDepth(RSCaret caret) {
            return getDepth(caret.getPrefix());
        }

        /// <summary>
        /// An iter always becomes a detail iter row, a table keeps only its row index, and a grid
        /// keeps only its row's section kind; other kinds throw.
        /// </summary>
        private static RSSelElemPtr asSel(RSContentElemEdge edge) {
            if (edge.isIter()) {
                return RSSelElemPtr.createIter(RSIterRow.createDetail());
            } else if (edge.isTable()) {
                return RSSelElemPtr.createTableRow(edge.asTable().getRow());
            } else if (edge.isGrid()) {
                return RSSelElemPtr.createGridRow(asSel(edge.asGrid().getRow()));
            } else {
                throw SybeliaErr.err(edge.ToString());
            }
        }

        /// <summary>
        /// Negative indices come from stepping left or up from column or row 0, and indices equal
        /// to the count from stepping past the last.
        /// </summary>
        private bool isInsideTable(TableNode node, int col, int row) {
            return col >= 0 && col < node.getNumCols()
                && row >= 0 && row < node.getNumRows();

        }

        /// <summary>
        /// Resolves the element at ptr in the report and views it as a table; getGridNode does the
        /// same for grids.
        /// </summary>
        private TableNode getTableNode(RSContentElemPtr ptr) {

            return layt.getRdom().getContentNode(ptr.getContent()).getElem(ptr.getPos()).asTable();
        }

        private ContentNode getCell(GridNode node, int col, RSIterEdge row) {

            return node.getCell(col, row);
        }

        /// <summary>
        /// Steps one section back in the order header, page header, detail, page footer, footer,
        /// passing over a missing page header, header or page footer (page sections queried with
        /// true). Returns null from the header, or when nothing precedes a page header or detail.
        /// Headers get index 0 and page footers numRows - 1: with 4 rows, a footer gives page
        /// footer 3 if present, else detail 0.
        /// </summary>
        private RSIterEdge tryDecreaseRow(RSIterEdge row, GridNode node) {
            int maxDetail = node.getNumRows() - 1;
            if (row.isHeader()) {
                return null;
            } else if (row.isPageHeader()) {
                return node.hasHeader() ? RSIterEdge.createHeader(0) : null;
            } else if (row.isDetail()) {
                if (node.hasPageHeader(true)) {
                    return RSIterEdge.createPageHeader(0);
                } else if (node.hasHeader()) {
                    return RSIterEdge.createHeader(0);
                } else {
                    return null;
                }
            } else if (row.isPageFooter()) {
                return RSIterEdge.createDetail(0);
            } else if (row.isFooter()) {
                if (node.hasPageFooter(true)) {
                    return RSIterEdge.createPageFooter(maxDetail);
                } else {
                    return RSIterEdge.createDetail(0);
                }
            } else {
                throw Err.errM(row);
            }
        }

        /// <summary>
        /// Steps one section forward in the same order. Header reaches page header 0 or detail 0,
        /// and page header reaches detail 0. Detail reaches page footer, else footer, both at index
        /// numRows - 1, or null when neither exists. Example: 4 rows, a footer and no page footer,
        /// detail gives footer 3.
        /// </summary>
        private RSIterEdge tryIncreaseRow(RSIterEdge row, GridNode node) {
            int maxDetail = node.getNumRows() - 1;
            if (row.isHeader()) {
                if (node.hasPageHeader(true)) {
                    return RSIterEdge.createPageHeader(0);
                } else {
                    return RSIterEdge.createDetail(0);
                }
            } else if (row.isPageHeader()) {
                return RSIterEdge.createDetail(0);
            } else if (row.isDetail()) {
                if (node.hasPageFooter(true)) {
                    return RSIterEdge.createPageFooter(maxDetail);
                } else if (node.hasFooter()) {
                    return RSIterEdge.createFooter(maxDetail);
                } else if (node.hasPageFooter(false)) {
                    return null;
                } else {
                    return null;
                }
            } else if (row.isPageFooter()) {
                if (node.hasFooter()) {
                    return RSIterEdge.createFooter(maxDetail);
                } else {
                    return null;
                }
            } else if (row.isFooter()) {
                return null;
            } else {
                throw Err.errM(row);
            }
        }

        /// <summary>
        /// Only a grid edge at the element's depth yields a row; table and iter edges throw.
        /// </summary>
        private RSIterEdge getGridRowEdge(RSContentElemPtr ptr, RSCaret caret) {
            int depth = ptr.getContent().getPtr().size();
            RSContentEdge contentEdge = getEdge(caret, depth);

            RSContentElemEdge elemEdge = contentEdge.getElemEdge();
            if (elemEdge.isTable()) {
                throw SybeliaErr.err();

            } else if (elemEdge.isGrid()) {
                return elemEdge.asGrid().getRow();
            } else if (elemEdge.isIter()) {

                // hex003.02:
                // caret:end = "/[0]/0(P)[__]/GRID,-1,P]"
                // sel:context:ptr = 0(P) [__]

                throw SybeliaErr.err();
            } else {
                throw Err.errM(elemEdge);
            }
        }

        /// <summary>
        /// Same depth and position checks as tryGetTableCellPtr; returns the grid edge, column and
        /// row, for grids and null for table or iter steps.
        /// </summary>
        private RSGridEdge tryGetGridCellPtr(RSContentElemPtr ptr, RSCaret caret) {
            int depth = ptr.getContent().getPtr().size();

            // hex002.02.02: depth==1 table caret != depth==0 table caret
            // hex003.02:    depth==1 iter  caret != depth==0 grid caret

            if (getDepth(caret) <= depth) {
                return null;
            }
            RSContentEdge edge = getEdge(caret, depth);
            if (edge.getPos() != ptr.getPos()) {
                return null;
            }
            RSContentElemEdge elemEdge = edge.getElemEdge();
            if (elemEdge.isTable()) {
                return null;

            } else if (elemEdge.isGrid()) {
                return elemEdge.asGrid();
            } else if (elemEdge.isIter()) {
                return null;

            } else {
                throw Err.errM(elemEdge);
            }
        }

        private RSGridSelPtr asSel(RSGridEdge edge) {
            return RSGridSelPtr.create(edge.getCol(), asSel(edge.getRow()));
        }

        /// <summary>
        /// Keeps only the section kind of the edge and drops its index.
        /// </summary>
        private static RSIterRow asSel(RSIterEdge edge) {
            if (edge.isDetail()) {
                return RSIterRow.createDetail();
            } else if (edge.isFooter()) {
                return RSIterRow.createFooter();
            } else if (edge.isHeader()) {
                return RSIterRow.createHeader();
            } else if (edge.isPageFooter()) {
                return RSIterRow.createPageFooter();
            } else if (edge.isPageHeader()) {
                return RSIterRow.createPageHeader();
            } else {
                throw SybeliaErr.err();
            }
        }

        /// <summary>
        /// The column must be in range, then the section must exist; detail is always accepted and
        /// page sections are queried with false.
        /// </summary>
        private bool isInsideGrid(GridNode node, int col, RSIterEdge row) {
            if (col >= 0 && col < node.getNumCols()) {

                if (row.isDetail()) {
                    return true;
                } else if (row.isFooter()) {
                    return node.hasFooter();
                } else if (row.isHeader()) {
                    return node.hasHeader();
                } else if (row.isPageFooter()) {
                    return node.hasPageFooter(false);
                } else if (row.isPageHeader()) {
                    return node.hasPageHeader(false);
                } else {
                    throw SybeliaErr.errM(row);
                }
            } else {
                return false;
            }
        }

        private GridNode getGridNode(RSContentElemPtr ptr) {

            return layt.getRdom().getContentNode(ptr.getContent()).getElem(ptr.getPos()).asGrid();
        }

        private bool isSufixEmptyContent(RSCaretPtr sufix) {
            if (sufix.isEmptyContent()) {
                return true;
            }
            if (sufix.isInside()) {
                return false;
            }
            throw Err.errM(sufix);
        }

        /// <summary>
        /// Outcome of an in-element step: a caret, outside when the step left the element, or
        /// neither, which callers treat as no move.
        /// </summary>
        private sealed class TableMoveResult {
            public readonly bool outside;
            public readonly RSCaret caretOrNull;

            private TableMoveResult(RSCaret caretOrNull, bool outside) {
                this.caretOrNull = caretOrNull;
                this.outside = outside;
            }

            public static TableMoveResult mkCaret(RSCaret caret) {
                return new TableMoveResult(caret, false);
            }

            public static TableMoveResult mkOutside() {
                return new TableMoveResult(null, true);
            }

            public static TableMoveResult mkInsideCell() {
                return new TableMoveResult(null, false);
            }

            public override string ToString() {
                return "[caret=" + (caretOrNull == null ? "null" : caretOrNull.ToString()) + " outside=" + (outside ? "true" : "false") + "]";
            }
        }
    }
}
