/*
 * Inserts newColCount columns at beginCol into a grid and widens every per-column structure so
 * that they stay aligned. The structures are the column list, the normal header and footer, the
 * page header and footer, and the grid border lines. Each setter's result is reassigned, so the
 * grid is rebuilt step by step. Columns are widened first because headers created from scratch
 * read the already widened column list, while existing sections are widened by inserting copies of
 * neighbouring cells and lines.
 */
using com.ms.vjsharp.util;
using java.lang;

using elmevio.manip.impl.err;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.manip.impl.helpers {
    public class GridExpander {
        /// <summary>
        /// If newColCount is 0 the grid is returned unchanged, and a negative count throws
        /// wrongData. The insert flags only create sections that are absent; existing sections are
        /// always widened whatever the flag says.
        /// </summary>
        public static RSGrid expandGrid(RSGrid gr, int newColCount, int beginCol,
            bool insertHeader, bool insertFooter,
            bool insertPageHeader, bool insertPageFooter)
        {
            if (newColCount == 0) { return gr; }
            if (newColCount < 0) { throw ManipErrors.wrongData(); }
            // Captured before the columns change, because the section and border helpers need the
            // pre-insertion count to size new sections and to tell inserting from appending.
            int oldSize = gr.getColumns().size();
            // Must stay first: createCells, reached through makeHeader, reads gr.getColumns(), so
            // a newly created header gets one cell per column of the widened grid.
            gr = gr.setColumns(expandCols(gr.getColumns(), newColCount, beginCol));
            gr = gr.setNormalHeader(tryExpandNormal(
                    gr, gr.tryGetNormalHeader(), newColCount, beginCol, oldSize,
                    insertHeader));
            gr = gr.setNormalFooter(tryExpandNormal(
                    gr, gr.tryGetNormalFooter(), newColCount, beginCol, oldSize,
                    insertFooter));
            gr = gr.setPageHeader(tryExpandPage(
                    gr, gr.tryGetPageHeader(), newColCount, beginCol, oldSize,
                    insertPageHeader));
            gr = gr.setPageFooter(tryExpandPage(
                    gr, gr.tryGetPageFooter(), newColCount, beginCol, oldSize,
                    insertPageFooter));
            gr = gr.setBorder(expandBorder(
                    gr.getBorder(), newColCount, beginCol, oldSize));
            gr = gr.setColumns(gr.getColumns());
            return gr;
        }

        /// <summary>
        /// An existing page header has its inner header widened with the insert flag set to false,
        /// since that flag only matters when the header is absent.
        /// </summary>
        private static RSGridPageHeader tryExpandPage(
            RSGrid gr, RSGridPageHeader pageHeader,
            int newColCount, int beginCol, int oldSize, bool insertHeader)
        {
            if (pageHeader == null) {
                return insertHeader ? makePageHeader(gr, oldSize+newColCount) : null;
            }
            else {
                RSGridHeader header = pageHeader.getHeader();
                header = tryExpandNormal(
                        gr, header, newColCount, beginCol, oldSize, false);
                pageHeader = pageHeader.setHeader(header);
                return pageHeader;
            }
        }

        private static RSGridPageHeader makePageHeader(RSGrid gr, int totalColCount) {
            RSGridHeader header = makeHeader(gr, totalColCount);
            RSGridPageHeader result = RSGridPageHeader.create(false, header);
            return result;
        }

        /// <summary>
        /// In an existing header the cells, vertical borders and horizontal borders are all widened
        /// with the same position arguments, so they keep lining up with the columns.
        /// </summary>
        private static RSGridHeader tryExpandNormal(
            RSGrid gr, RSGridHeader header,
            int newColCount, int beginCol, int oldSize, bool insertHeader)
        {
            if (header == null) {
                return insertHeader ? makeHeader(gr, oldSize+newColCount) : null;
            }
            else {
                RSCells cells = header.getCells();
                header = header.setCells(expandCells(cells,
                        newColCount, beginCol, oldSize));
                header = header.setVertBorders(expandVerical(header.getVertBorders(),
                        newColCount, beginCol, oldSize));
                header = header.setHorizBorders(expandHorizontal(header.getHorizBorders(),
                        newColCount, beginCol, oldSize));
                return header;
            }
        }

        /// <summary>
        /// The template is the first cell with its content emptied, so new cells keep that cell's
        /// formatting but no content; the header must have at least one cell. Repeated inserts at
        /// beginCol place all copies there, e.g. [A,B] with beginCol 1 and a count of 2 gives
        /// [A,e,e,B].
        /// </summary>
        private static RSCells expandCells(RSCells cells,
            int newColCount, int beginCol, int oldSize)
        {
            RSCell cell = cells.get(0);
            cell = cell.setContent(ContentHelper.createEmpty());
            for (int i=0; i < newColCount; i++) {
                cells = cells.insert(beginCol, cell);
            }
            return cells;
        }

        /// <summary>
        /// totalColCount is oldSize+newColCount. One border list gets a line per column and the
        /// other gets one line more.
        /// </summary>
        private static RSGridHeader makeHeader(RSGrid gr, int totalColCount) {
            RSGridHeader header = RSGridHeader.create(
                createCells(gr), createBorders(totalColCount), createBorders(totalColCount+1)
                );
            return header;
        }

        /// <summary>
        /// Builds size invisible lines (no style, 0 pt, transparent); a size of 0 gives the EMPTY
        /// list.
        /// </summary>
        private static RSBorderLines createBorders(int size) {
            RSBorderLines result = RSBorderLines.EMPTY;
            for (int i=0; i < size; i++) {
                RSBorderLine brd = RSBorderLine.create(LineStyle.createNone(),
                    Length.create(0.0, "pt"), Color.createTransparent());
                result = result.add(brd);
            }
            return result;
        }

        /// <summary>
        /// One empty cell per current column, copying the vertical alignment and background colour
        /// of that column's detail cell.
        /// </summary>
        private static RSCells createCells(RSGrid gr) {
            int size = gr.getColumns().size();
            RSCells result = RSCells.EMPTY;
            for (int i=0; i < size; i++) {
                RSCell detail = gr.getColumns().get(i).getDetail();
                RSCell cell = RSCell.create(detail.getVAlign(), detail.getBgColor(),
                    ContentHelper.createEmpty());
                result = result.add(cell);
            }
            return result;
        }

        /// <summary>
        /// Middle, top and bottom are per-column horizontal lists, while the vertical list goes
        /// through expandVerical.
        /// </summary>
        private static RSGridBorder expandBorder(
            RSGridBorder border, int newColCount, int beginCol, int oldSize)
        {
            border = border.setMiddle(expandHorizontal(border.getMiddle(),
                    newColCount, beginCol, oldSize));
            border = border.setTop(expandHorizontal(border.getTop(),
                    newColCount, beginCol, oldSize));
            border = border.setBottom(expandHorizontal(border.getBottom(),
                    newColCount, beginCol, oldSize));
            border = border.setVertical(expandVerical(border.getVertical(),
                    newColCount, beginCol, oldSize));
            return border;
        }

        private static RSBorderLines expandVerical(
            RSBorderLines borderLines, int newColCount, int beginCol, int oldSize)
        {
            RSBorderLine commonBorder = borderLines.get(beginCol);
            RSBorderLine formerBorder = commonBorder;
            formerBorder = borderLines.get(beginCol);
            for(int i=0; i < newColCount; i++) {
                if (beginCol == 0) {
                    borderLines = borderLines.insert(beginCol, commonBorder);
                }
                else if (beginCol < oldSize) {
                    if (i == 0) {
                        borderLines = borderLines.insert(beginCol+1, formerBorder);
                    }
                    else {
                        borderLines = borderLines.insert(beginCol+1, commonBorder);
                    }
                }
                else { // beginCol == oldSize
                    borderLines = borderLines.add(commonBorder);
                }
            }
            return borderLines;
        }
        private static RSBorderLines expandHorizontal(
            RSBorderLines borderLines, int newColCount, int beginCol, int oldSize)
        {
            RSBorderLine commonBorder;
            if (beginCol > 0) {
                commonBorder = borderLines.get(beginCol-1);
            }
            else {
                commonBorder = borderLines.get(0);
            }
            for(int i=0; i < newColCount; i++) {
                borderLines = borderLines.insert(i+beginCol, commonBorder);
            }
            return borderLines;
        }

        /// <summary>
        /// Each new column copies column 0's detail cell with its content emptied. It takes the
        /// width of the column left of beginCol, or of column 0 at the start, and that width may be
        /// null. The same column value is inserted newColCount times.
        /// </summary>
        private static RSGridColumns expandCols(RSGridColumns columns, int newColCount,
            int beginCol)
        {
            RSCell cell = columns.get(0).getDetail();
            cell = cell.setContent(ContentHelper.createEmpty());
            Length width;
            if (beginCol == 0) {
                width = columns.get(0).tryGetWidth();
            }
            else {
                width = columns.get(beginCol-1).tryGetWidth();
            }
            RSGridColumn column = RSGridColumn.create(width, cell);
            for (int i=0; i < newColCount; i++) {
                columns = columns.insert(beginCol, column);
            }
            return columns;
        }
    }
}
