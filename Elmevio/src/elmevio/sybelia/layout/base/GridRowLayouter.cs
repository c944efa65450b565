/*
 * Lays out one row of grid cells. For each visible column it lays out that column's cell node at
 * the column's width, starting from a per-column line pointer, and collects the cells in a compact
 * list. It then stretches every cell to the tallest cell's height and moves each one to its
 * column's x. tryLayoutRow either takes the cell starts from the caller or builds a list in which
 * every column starts before its first element. If a break target is given, each detail cell gets
 * an end derived from it. A null region from any cell makes the whole row result null.
 */
namespace elmevio.sybelia.layout.@base {
    using elmevio.sybelia.common;
    using elmevio.sybelia.data.formating;
    using elmevio.sybelia.sybelia_doc;
    using elmevio.sybelia.intf.types;
    using elmevio.sybelia.layout.typeset;
    using elmevio.sybelia.layout.types;
    using elmevio.sybelia.rdom.intf;
    using elmevio.reportschema;
    using elmevio.reportschema.@base;
    using elmevio.reportschema.selAndPtrs;
    public sealed class GridRowLayouter {
        private readonly RDOM.GridCellNode[] nodes;
        private readonly long upperLineH;
        private readonly int numCols;
        private readonly long[] colWidths;
        private readonly long[] colX;
        private readonly bool[] cellVisible;
        private readonly LayDim layDim;
        private readonly bool showHidden;
        private readonly GridSelAccessor sel;
        private readonly ElemLayouter elemLayouter;
        private readonly RowItemPos breakToFitOrNull;
        /// <summary>
        /// Prebuilt start lists for narrow grids, so getStarts usually needs no list building.
        /// </summary>
        private static readonly RSLinePtrOptions[] STARTS;
        private const int STARTS_SIZE = 6;
        private static readonly RSLinePtrOption CELL_START;
        /// <summary>
        /// A cell starts before its first element; STARTS[k] holds k such starts.
        /// </summary>
        static GridRowLayouter() {
            CELL_START = RSLinePtrOption.mkLine(0, LineType.createBeforeElem());
            STARTS = new RSLinePtrOptions[STARTS_SIZE];
            RSLinePtrOptions starts = RSLinePtrOptions.EMPTY;
            // Each list is stored before the next start is added, so STARTS[0] is EMPTY and
            // STARTS[5] holds five starts.
            for (int i = 0; i < STARTS_SIZE; i++) {
                STARTS[i] = starts;
                starts = starts.add(CELL_START);
            }
        }
        public static SingleGCellRgns tryLayoutRow(RSLinePtrOptions cellStarts, RDOM.GridCellNode[] nodes, LayDim layDim, GridSelAccessor sel, int numCol, long[] colW, long[] colX, long tableW, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, long upperLineH, bool[] cellVisible) {
            GridRowLayouter lay = new GridRowLayouter(nodes, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
            SingleGCellRgns res = lay.tryDoLayout(cellStarts);
            return res;
        }
        public static SingleGCellRgns tryLayoutRow(RDOM.GridCellNode[] nodes, LayDim layDim, GridSelAccessor sel, int numCol, long[] colW, long[] colX, long tableW, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, long upperLineH, bool[] cellVisible) {
            GridRowLayouter lay = new GridRowLayouter(nodes, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
            SingleGCellRgns res = lay.tryDoLayout();
            return res;
        }
        private GridRowLayouter(RDOM.GridCellNode[] nodes, LayDim layDim, GridSelAccessor sel, int numCol, long[] colW, long[] colX, long tableW, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, long upperLineH, bool[] cellVisible) {
            this.nodes = nodes;
            this.layDim = layDim;
            this.upperLineH = upperLineH;
            this.numCols = numCol;
            this.colWidths = colW;
            this.colX = colX;
            this.sel = sel;
            this.elemLayouter = elemLayouter;
            this.showHidden = showHidden;
            this.breakToFitOrNull = breakToFitOrNull;
            this.cellVisible = cellVisible;
        }
        private SingleGCellRgns tryDoLayout() {
            SingleGCellRgns res = this.tryDoLayout(this.getStarts());
            return res;
        }
        private RSLinePtrOptions getStarts() {
            // The largest cached list is capped at index 5, and the loop tops it up. With numCols
            // 3 the result is STARTS[3] as is; with numCols 8 it takes STARTS[5] and adds three
            // more starts.
            int ix = this.numCols >= STARTS_SIZE ? STARTS_SIZE - 1 : this.numCols;
            RSLinePtrOptions res = STARTS[ix];
            if (res == null) {
                res = RSLinePtrOptions.EMPTY;
                ix = 0;
            }
            while (ix < this.numCols) {
                res = res.add(CELL_START);
                ix++;
            }
            return res;
        }
        /// <summary>
        /// cellStarts is indexed by column, hidden columns included, but res only receives visible
        /// cells, so its indices are compacted.
        /// </summary>
        private SingleGCellRgns tryDoLayout(RSLinePtrOptions cellStarts) {
            var res = SingleGCellRgns.EMPTY;
            for (int i = 0; i < this.numCols; i++) {
                if (this.cellVisible[i]) {
                    RDOM.GridCellNode node = this.getNode(i);
                    var dim = this.layDim.setW(this.colWidths[i]);
                    RSLinePtrOption start = cellStarts.get(i);
                    var bgColor = node.getCellBgColor(this.sel);
                    SingleGCellRgn rgn;
                    // A line pointer means the column still has content to place. A none pointer
                    // means the column already finished earlier, so it only gets an empty cell
                    // that keeps its width and background.
                    if (start.isLine()) {
                        rgn = tryLayoutCell(node, dim, this.upperLineH, this.sel.getCellContent(i), start.asLine(), this.breakToFitOrNull, this.elemLayouter, this.showHidden, bgColor);
                        if (rgn == null) return null;
                    } else if (start.isNone()) {
                        rgn = GridCellLayouter.createEmptyCell(node, dim, bgColor);
                    } else {
                        throw SybeliaErr.err();
                    }
                    res = res.add(rgn);
                }
            }
            // The row height must be known before positioning, because updateCellsPos stretches
            // every cell to it.
            var h = calcRowH(res);
            res = this.updateCellsPos(res, h);
            return res;
        }
        private RDOM.GridCellNode getNode(int colIx) {
            var node = this.nodes[colIx];
            SybeliaErr.errN(node);
            return node;
        }
        private static SingleGCellRgn tryLayoutCell(RDOM.GridCellNode node, LayDim layDim, long upperLineH, ContentSelAccessor sel, RSLinePtr start, RowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, Color bgColor) {
            LBreak cellEnd = tryGetCellEnd(breakToFitOrNull, node.getEdge());
            var rgn = GridCellLayouter.tryLayout(node, layDim, upperLineH, sel, start, cellEnd, elemLayouter, showHidden, bgColor);
            return rgn;
        }
        /// <summary>
        /// With no break target each cell is laid out without an end. Only detail rows map onto the
        /// target's row and column; header, footer and page header or footer rows get no end even
        /// when a target exists.
        /// </summary>
        private static LBreak tryGetCellEnd(RowItemPos breakToFitOrNull, RSGridEdge edge) {
            LBreak cellEnd;
            if (breakToFitOrNull == null) {
                cellEnd = null;
            } else {
                RSIterEdge r = edge.getRow();
                if (r.isDetail()) {
                    int rowIx = r.asDetail();
                    int colIx = edge.getCol();
                    cellEnd = getCellEnd(breakToFitOrNull, rowIx, colIx);
                } else if (r.isHeader() || r.isFooter() || r.isPageHeader() || r.isPageFooter()) {
                    cellEnd = null;
                } else {
                    throw SybeliaErr.err();
                }
            }
            return cellEnd;
        }
        /// <summary>
        /// Rows above the break row lay out to their end. In the break row, each column uses its
        /// own pointer from the InsideRowPtr: a line becomes a break there, and none means that
        /// column ends. For example, with a break inside row 4 whose columns are [line L, none],
        /// row 2 cells get End, row 4 column 0 breaks at L, and row 4 column 1 gets End. A row
        /// beyond the break row raises an error.
        /// </summary>
        private static LBreak getCellEnd(RowItemPos breakToFit, int rowIx, int colIx) {
            LBreak cellEnd;
            if (breakToFit.isPos()) {
                RowLinePtr ptr = breakToFit.asPos();
                if (ptr.isInsideRow()) {
                    InsideRowPtr irp = ptr.asInsideRow();
                    SybeliaErr.ensure(rowIx <= irp.getRow());
                    if (rowIx < irp.getRow()) {
                        cellEnd = LBreak.createEnd();
                    } else if (rowIx == irp.getRow()) {
                        RSLinePtrOption cellPtr = irp.getCols().get(colIx);
                        if (cellPtr.isLine()) {
                            cellEnd = LBreak.createBreak(cellPtr.asLine());
                        } else if (cellPtr.isNone()) {
                            cellEnd = LBreak.createEnd();
                        } else {
                            throw SybeliaErr.err();
                        }
                    } else {
                        throw SybeliaErr.err("next fixed break passed");
                    }
                } else if (ptr.isBeforeRow()) {
                    SybeliaErr.ensure(rowIx < ptr.asBeforeRow());
                    cellEnd = LBreak.createEnd();
                } else {
                    throw SybeliaErr.err();
                }
            } else if (breakToFit.isLast()) {
                cellEnd = LBreak.createEnd();
            } else {
                throw SybeliaErr.err();
            }
            return cellEnd;
        }
        /// <summary>
        /// ix walks the compact list of visible cells while i walks all columns, so colX[i] is
        /// matched with the right cell.
        /// </summary>
        private SingleGCellRgns updateCellsPos(SingleGCellRgns row, long rowH) {
            var res = SingleGCellRgns.EMPTY;
            int ix = 0;
            for (int i = 0; i < this.numCols; i++) {
                if (this.cellVisible[i]) {
                    SingleGCellRgn cell = row.get(ix);
                    var rgn = cell.getCell();
                    // Only shorter cells grow, since rowH is the maximum. Heights 30 and 50 both
                    // end up as 50.
                    if (rgn.getH() < rowH) {
                        rgn = rgn.setH(rowH);
                    }
                    rgn = rgn.setX(this.colX[i]);
                    res = res.add(cell.setCell(rgn));
                    ix++;
                }
            }
            return res;
        }
        /// <summary>
        /// An empty row gives height 0.
        /// </summary>
        private static long calcRowH(SingleGCellRgns rowCells) {
            long max = 0;
            for (int i = 0; i < rowCells.size(); i++) {
                max = System.Math.Max(max, rowCells.get(i).getCell().getH());
            }
            return max;
        }
    }
}
