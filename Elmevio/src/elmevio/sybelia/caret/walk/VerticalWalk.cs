/*
 * Moves a caret up or down through a tree of layout regions. Starting from a text line, it finds
 * the next line above or below in which the caret can stand; starting from a page iterator, it
 * finds the first caret available on the pages that follow. The search climbs outward step by
 * step: first the sibling lines in the text region, then the sibling elements in the content
 * region, then the enclosing iteration, table cell or grid cell, and finally the next page once a
 * content region has no parent. Whenever it enters an element, it takes the first or last suitable
 * line depending on direction, and in tables and grids it picks the cell whose horizontal span
 * holds x or lies closest to it.
 */
using System;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.sybelia.ldom.intf;
using elmevio.sybelia.common;
using elmevio.sybelia.caret.locator;
using elmevio.reportschema.selAndPtrs;
using com.ms.vjsharp.lang;
namespace elmevio.sybelia.caret.walk{
    public class VerticalWalk {
        /// <summary>
        /// Direction flag: each step adds +1 to an index when true and -1 when false.
        /// </summary>
        private bool down;
        /// <summary>
        /// When true, every descent into content, paragraphs, iterations and cells scans from index
        /// 0, even when moving up; only the static tryNextPageCaret sets it.
        /// </summary>
        private bool pageFromBeg;
        /// <summary>
        /// Horizontal position the caret tries to keep; matchX and distAbs compare it with cell
        /// rectangles, and the page-caret search passes it to CaretPtrLocator.
        /// </summary>
        private long x;
        /// <summary>
        /// Shared cursor over pages: each tryGetPage call consumes a page, so the page loops move
        /// it forward and never rewind it.
        /// </summary>
        private readonly PagesIterator pagesIter;
        private VerticalWalk(bool down, long x, PagesIterator pagesIter, bool pageFromBeg)
        {
            this.down = down;
            this.x = x;
            this.pagesIter = pagesIter;
            this.pageFromBeg = pageFromBeg;
        }
        /// <summary>
        /// Entry point for moving from a given line. It returns null when the walk runs out of
        /// pages, and raises SybeliaErr when it meets a region kind it does not handle.
        /// </summary>
        public static TextLineRegion tryFindNextLine(TextLineRegion line, bool down,
                                                     long x, PagesIterator pagesIter)
        {
            VerticalWalk obj = new VerticalWalk(down, x, pagesIter, false);
            return obj.tryFindNext(line);
        }
        private TextLineRegion tryFindNext(TextLineRegion line)
        {
            TextRegion region = line.getParent();
            int ix = line.getIx();
            do {
                ix += down ? 1 : -1;
            }
            // isWithin is checked first, so getLine is never called with an index out of range.
            while (isWithin(ix, region) && 
                   (!CaretPtrLocator.canCaretStandInside(region.getLine(ix))));
            if (isWithin(ix, region)) {
                return region.getLine(ix);
            } else {
                return tryNextElemLine(region.getParent());
            }
        }
        private static bool isWithin(int ix, TextRegion region)
        {
            return ix >= 0 && ix < region.size();
        }
        /// <summary>
        /// Walks the sibling elements of cer and enters each one through tryFirstElemLine. Elements
        /// that yield no line, such as page breaks, are skipped, and running off either end hands
        /// the content region to tryNextContentLine.
        /// </summary>
        private TextLineRegion tryNextElemLine(ContentElemRegion cer)
        {
            ContentRegion parent = cer.getParent();
            int ix = cer.getIx();
            while (true) {
                ix += down ? 1 : -1;
                if (ix < 0 || ix >= parent.size()) {
                    return tryNextContentLine(parent);
                }
                TextLineRegion ln = tryFirstElemLine(parent.getRegion(ix));
                if (ln != null) {
                    return ln;
                }
            }
        }
        /// <summary>
        /// For each remaining page, a page break as the first element wins at once as a caret
        /// placed before it. Otherwise the caret comes from the page's first usable line at x.
        /// Pages that yield nothing are consumed and skipped; the result is null once the iterator
        /// is exhausted.
        /// </summary>
        private RSCaret tryNextPageCaret(TextMetrics tm)
        {
            RSCaret caret = null;
            LPageObj page = pagesIter.tryGetPage();
            while (page != null)  {
                caret = tryFindPageBrOnPage(page);
                if (caret != null) {
                    return caret;
                }
                TextLineRegion line = tryFirstPageLine(page);
                if (line != null) {
                    caret = CaretPtrLocator.tryFindCaretInLine(line, x, tm);
                    if (caret != null) {
                        return caret;
                    }
                }
                page = pagesIter.tryGetPage();
            }
            return null;
        }
        /// <summary>
        /// Same page loop, but it returns a line and does not check for page breaks; it is reached
        /// when the walk climbs above a page's root content region.
        /// </summary>
        private TextLineRegion tryNextPageLine()
        {
            LPageObj page = pagesIter.tryGetPage();
            while (page != null)
            {
                TextLineRegion line = tryFirstPageLine(page);
                if (line != null) {
                    return line;
                }
                page = pagesIter.tryGetPage();
            }
            return null;
        }
        /// <summary>
        /// Dispatches on the kind of parent. A content region with no parent is a page root, so the
        /// walk moves to the next page. Inside an iteration entry it moves on to sibling entries,
        /// and inside a table or grid cell it moves to the cell above or below. Any other parent
        /// raises SybeliaErr.
        /// </summary>
        private TextLineRegion tryNextContentLine(ContentRegion region)
        {
            Region parent = region.tryGetParent();
            if (parent == null) {
                return tryNextPageLine();
            }
            RegionVariant rv = parent.asVariant();
            if (rv.isIterElem()) {
                return tryNextIterLine(rv.asIterElem().getParent(), 
                                       region);
            }
            if (rv.isTCell()) {
                return tryNextTCellLine(rv.asTCell());
            }
            if (rv.isGCell()) {
                return tryNextGCellLine(rv.asGCell());
            }
            throw SybeliaErr.err();
        }
        /// <summary>
        /// Finds the next row in the walk direction and a cell with content near the same column.
        /// If any of these steps fails, it leaves the grid and continues with the siblings of the
        /// element that holds it.
        /// </summary>
        private TextLineRegion tryNextGCellLine(GCellRegion region)
        {
            sybelia_doc.GCellRgn rgn = region.getRgn();
            RSIterEdge row = tryNextGridRow(region.getParent(), rgn.getRow());
            if (row != null) {
                ContentRegion ctn = tryFindGCell(region.getParent(), rgn.getCol(), row);
                if (ctn != null) {
                    TextLineRegion ln = tryFirstContentLine((ctn));
                    if (ln != null) {
                        return ln;
                    }
                }
            }
            return tryNextElemLine(region.getParent().getParent());
        }
        /// <summary>
        /// Fallback order: the cell at (col,row) if it has content, then the same column in the row
        /// after that, then any other column of row scanned from column 0. If no cell exists at
        /// (col,row), it returns null at once without trying the fallbacks.
        /// </summary>
        private ContentRegion tryFindGCell(GridRegion region, int col, RSIterEdge row)
        {
            GCellRegion cell = tryGetGCell(region,col,row);
            if (cell == null) {
                return null;
            }
            if (cell.tryGetContent() != null) {
                return cell.tryGetContent();
            }
            RSIterEdge row2 = tryNextGridRow(region, row);
            if (row2 != null) {
                cell = tryGetGCell(region, col, row2);
                if (cell != null && cell.tryGetContent() != null) {
                    return cell.tryGetContent();
                }
            }
            // Column count comes from the grid node; the original column was already tried above,
            // so it is skipped.
            for (int i = 0; i < region.getNode().getNumCols(); i++) {
                if (i != col)
                {
                    cell = tryGetGCell(region, i, row);
                    if (cell != null && cell.tryGetContent() != null) {
                        return cell.tryGetContent();
                    }
                }            
            }
            return null;
        }
        /// <summary>
        /// Linear search over all cells of the grid; rows are compared through RSIterEdge.Equals.
        /// </summary>
        private GCellRegion tryGetGCell(GridRegion region, int col,
                                        RSIterEdge row)
        {
            for (int i=0; i < region.size(); i++) {
                GCellRegion cell = region.getCell(i);
                sybelia_doc.GCellRgn rgn = cell.getRgn();
                if (rgn.getCol() == col  &&
                    eqRow(rgn.getRow(), row)) {
                    return cell;
                }
            }
            return null;
        }
        /// <summary>
        /// Row stepping is delegated to VerticalGridWalk together with the direction and the grid
        /// node's row count.
        /// </summary>
        private RSIterEdge tryNextGridRow(GridRegion region, RSIterEdge row) {
            return VerticalGridWalk.tryGetNextGridRow(region, row, down,
                                          region.getNode().getNumRows());
        }
        private bool eqRow(RSIterEdge row1, RSIterEdge row2)
        {
            return row1.Equals(row2);
        }
        /// <summary>
        /// Table rows are plain integers, so the target row is simply one more or one less; for
        /// example, a cell at row 3 moving up targets row 2 in the same column. There is no
        /// fallback to other columns or rows, so if that cell has no usable line, the walk leaves
        /// the table.
        /// </summary>
        private TextLineRegion tryNextTCellLine(TCellRegion region)
        {
            sybelia_doc.TCellRgn rgn = region.getRgn();
            ContentRegion ctn = tryFindTCell(region.getParent(),rgn.getCol(),
                                           rgn.getRow() + (down ? 1 : -1));
            if (ctn != null) {
                TextLineRegion ln = tryFirstContentLine(ctn);
                if (ln != null) {
                    return ln;
                }
            }
            return tryNextElemLine(region.getParent().getParent());
        }
        /// <summary>
        /// Cells without content are passed over, so null covers both a missing cell and an empty
        /// one.
        /// </summary>
        private ContentRegion tryFindTCell(TableRegion region, int col, int row)
        {
            for (int i=0; i < region.size(); i++) {
                TCellRegion cell = region.getCell(i);
                sybelia_doc.TCellRgn rgn = cell.getRgn();
                if (rgn.getCol() == col  &&
                    rgn.getRow() == row && cell.tryGetContent() != null) {
                    return cell.tryGetContent();
                }
            }
            return null;
        }
        /// <summary>
        /// Steps through the iteration's entries from the child's index and skips entries without a
        /// line. Leaving either end continues with the siblings of the element that holds the
        /// iteration.
        /// </summary>
        private TextLineRegion tryNextIterLine(IterRegion region,
                                               ContentRegion child)
        {
            int ix = child.getIx();
            while (true) 
            {
                ix += down ? 1 : -1;
                if (ix < 0 || ix >= region.size()) {
                    return tryNextElemLine(region.getParent());
                }
                TextLineRegion ln = tryFirstContentLine(region.getRegion(ix).getContent());
                if (ln != null) {
                    return ln;
                }
            }
        }
        private TextLineRegion tryFirstPageLine(LPageObj obj)
        {
            return tryFirstContentLine(obj.getContent());
        }
        /// <summary>
        /// Scans forward when moving down or entering a page from its start, and from the last
        /// element otherwise, so moving up lands on the bottom-most line. An empty region skips the
        /// loop and returns null.
        /// </summary>
        private TextLineRegion tryFirstContentLine(ContentRegion region)
        {
            bool asc = pageFromBeg || down;
            int ix = asc ? 0 : (region.size() - 1);
            while (ix >= 0 && ix < region.size()) {
                TextLineRegion ln = tryFirstElemLine(region.getRegion(ix));
                if (ln != null) {
                    return ln;
                }
                ix += (asc ? 1 : -1);
            }
            return null;
        }
        /// <summary>
        /// Each element kind has its own descent; an unknown kind raises SybeliaErr.
        /// </summary>
        private TextLineRegion tryFirstElemLine(ContentElemRegion region)
        {
            if (region.isGrid()) {
                return tryFirstGridLine(region.asGrid());
            }
            if (region.isIter()) {
                return tryFirstIterLine(region.asIter()); 
            }
            if (region.isPar()) {
                return tryFirstParLine(region.asPar());
            }
            if (region.isTable()) {
                return tryFirstTableLine(region.asTable());
            }
            if (region.isPageBr()) {
                return tryFirstPageBrLine(region.asPageBr());
            }
            if (region.isChart()) {
                return firstChartLine(region.asChart());
            }
            throw SybeliaErr.err();
        }
        private TextLineRegion firstChartLine(ChartRegion region)
        {            
            return region.getLine(0);
        }
        /// <summary>
        /// A page break never offers a line here, so walks pass over it; carets before page breaks
        /// come only from tryFindPageBrOnPage.
        /// </summary>
        private TextLineRegion tryFirstPageBrLine(PageBrRegion region)
        {
            return null;
        }
        private TextLineRegion tryFirstGridLine(GridRegion region)
        {
            // Picks a cell by x and then descends into it; the result is null when no cell has
            // content.
            ContentRegion ctn = tryFindFirstCell(getCellGetter(region));
            return ctn != null ? tryFirstContentLine(ctn) : null;
        }
        private TextLineRegion tryFirstTableLine(TableRegion region)
        {
            ContentRegion ctn = tryFindFirstCell(getCellGetter(region));
            return ctn != null ? tryFirstContentLine(ctn) : null;
        }
        private CellGetter getCellGetter(GridRegion region)
        {
            // Wrapping grids and tables in a CellGetter lets one cell-picking loop serve both.
            return new GridCellGetter(this, region);
        }
        private CellGetter getCellGetter(TableRegion region)
        {
            return new TableCellGetter(this, region);
        }
        /// <summary>
        /// Forward scan covers 0 to size-1; backward scan runs from size-1 down to 0, stopping at
        /// -1.
        /// </summary>
        private ContentRegion tryFindFirstCell(CellGetter region)
        {
            if (pageFromBeg || down) {
                return tryFindFirstCell(region, 0, region.size(), 1);
            } else {
                return tryFindFirstCell(region, region.size() - 1, -1, -1);
            }            
        }
        /// <summary>
        /// The first cell in scan order whose rect holds x wins at once. Otherwise the closest cell
        /// wins, and only a strictly smaller distance replaces it, so ties keep the earlier cell.
        /// Example: with x=55 and cells spanning [0,40) and [60,100), the distances are 15 and 5,
        /// so the second cell wins. Cells without content are ignored, and -1 marks that no
        /// candidate has been found yet.
        /// </summary>
        private ContentRegion tryFindFirstCell(CellGetter region,
                                               int startIx, int stopIx,
                                               int delta)
        {
            ContentRegion result = null;
            long leastDist = -1;
            for (int i = startIx; i != stopIx; i += delta) {
                ContentRegion ctn = region.tryGetContentRegion(i);
                if (ctn != null) {
                    sybelia_doc.Rect rect = region.getRect(i);
                    if (matchX(rect)) {
                        result = ctn;
                        break;
                    } else {
                        long dist = distAbs(rect);
                        if (leastDist == -1  || leastDist > dist) {
                            result = ctn;
                            leastDist = dist;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Distance from x to the nearest edge, with the right edge exclusive; for example, X=10,
        /// W=20 and x=35 gives 35-30=5. It is only called after matchX fails, and an x inside the
        /// rect raises SybeliaErr.
        /// </summary>
        private long distAbs(sybelia_doc.Rect rect)
        {
            if (x < rect.getX()) {
                return rect.getX() - x;
            }
            else if (x >= rect.getX() + rect.getW()) {
                return x - (rect.getX() + rect.getW());
            }
            else {
                throw SybeliaErr.err();
            }
        }
        /// <summary>
        /// Half-open span [X, X+W): x equal to X+W does not match.
        /// </summary>
        private bool matchX(sybelia_doc.Rect rect)
        {
            return x >= rect.getX() && x < rect.getX() + rect.getW();
        }
        /// <summary>
        /// Returns the first usable line, or the last one when moving up without pageFromBeg. The
        /// result is null for an empty paragraph or when no line accepts the caret.
        /// </summary>
        private TextLineRegion tryFirstParLine(ParRegion region)
        {
            if (region.size() == 0) {
                return null;
            }
            bool asc = pageFromBeg || down;
            int ix = asc ? 0 : (region.size() - 1);
            do{
                TextLineRegion ln = region.getLine(ix);
                if (CaretPtrLocator.canCaretStandInside(ln)){
                    return ln;
                }
                ix += (asc ? 1 : -1);
            }
            while (ix >= 0 && ix < region.size());
            return null;
        }
        /// <summary>
        /// Only the first entry, or the last when moving up, is tried; if it has no line, the
        /// result is null and the caller moves on to the next element.
        /// </summary>
        private TextLineRegion tryFirstIterLine(IterRegion region)
        {
            if (region.size() == 0) {
                return null;
            }
            bool asc = pageFromBeg || down;
            int ix = asc ? 0 : (region.size() - 1);
            return tryFirstContentLine(region.getRegion(ix).getContent());
        }
        /// <summary>
        /// Entry point for moving onto the pages supplied by pagesIter; pageFromBeg is true, so
        /// each page is entered from its top even when moving up.
        /// </summary>
        public static RSCaret tryNextPageCaret(bool down, long x,
                                               PagesIterator pagesIter,
                                               TextMetrics tm)
        {
            VerticalWalk obj = new VerticalWalk(down, x, pagesIter, true);
            return obj.tryNextPageCaret(tm);
        }
        /// <summary>
        /// Only the page's first content element is checked. A page break there yields a caret in
        /// the report's main content with an empty content pointer, placed before the break's
        /// content position.
        /// </summary>
        private static RSCaret tryFindPageBrOnPage(LPageObj page)
        {
            ContentElemRegion ctn = page.getContent().getRegion(0);
            if (ctn.isPageBr()) {
                int pos = ctn.asPageBr().getRgn().getContentPos();
                return CaretBuilder.mkCaret(reportschema.selAndPtrs.
                       RSReportContPtr.
                       create(reportschema.selAndPtrs.ReportElemPtr.
                              createMainContent(),
                              reportschema.selAndPtrs.RSContentPtr.EMPTY),
                              CaretBuilder.mkBeforeElem(pos));
            }
            return null;
        }
        /// <summary>
        /// Gives tryFindFirstCell indexed access to a grid's cells: their content and rectangles.
        /// </summary>
        public class GridCellGetter : CellGetter {
            private readonly VerticalWalk owner;
            public readonly GridRegion grid;
            public GridCellGetter(VerticalWalk owner, GridRegion grid)
            {
                this.owner = owner;
                this.grid = grid;
            }
            public virtual ContentRegion tryGetContentRegion(int cellIx)
            {
                return grid.getCell(cellIx).tryGetContent();
            }
            public virtual int size()
            {
                return grid.size();
            }
            public virtual sybelia_doc.Rect getRect(int cellIx)
            {
                return grid.getCell(cellIx).getRect();
            }
        }
        /// <summary>
        /// Same indexed view as GridCellGetter, here over a table's cells.
        /// </summary>
        public class TableCellGetter : CellGetter {
            private readonly VerticalWalk owner;
            public readonly TableRegion table;
            public TableCellGetter(VerticalWalk owner, TableRegion table)
            {
                this.owner = owner;
                this.table = table;
            }
            public virtual ContentRegion tryGetContentRegion(int cellIx)
            {
                return table.getCell(cellIx).tryGetContent();
            }
            public virtual int size()
            {
                return table.size();
            }
            public virtual sybelia_doc.Rect getRect(int cellIx)
            {
                return table.getCell(cellIx).getRect();
            }
        }
        /// <summary>
        /// Minimal view of cells by index: content, which may be null, the cell's rectangle, and
        /// the cell count.
        /// </summary>
        private interface CellGetter {
            ContentRegion tryGetContentRegion(int cellIx);
            sybelia_doc.Rect getRect(int cellIx);
            int size();
        }
    }
}
