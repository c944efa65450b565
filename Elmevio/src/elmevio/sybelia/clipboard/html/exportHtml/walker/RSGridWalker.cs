/*
 * Renders a report grid as one HTML table whose rows come in a fixed order: normal header, page
 * header, one row per detail data context, page footer, then normal footer. Each cell is handed to
 * RSCellWalker with a content pointer extended by a grid edge for its row position and column. The
 * walker changes its own fields while it runs: accessor is re-trimmed to the row kind of each
 * section, data is swapped per detail row or page section and then restored, and contextWidth is
 * narrowed to each column's width while its row is built.
 */
using System;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using Length = elmevio.reportschema.@base.Length;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.data;
using elmevio.sybelia.common;
using Object = System.Object;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker
{
    public class RSGridWalker
    {
        /// <summary>
        /// Holds the full table width between rows, but only the current column's width while
        /// rowsWalk or headerWalk is building cells.
        /// </summary>
        private Length contextWidth;
        private GridSelAccessor accessor;
        private readonly GridLinkAccessor linkAccOrNull;
        private readonly StyleFormatter formatter;
        private DataContext data;
        private readonly TextMetrics tm;
        private readonly RSContentElemPtr elemPtr;
        private readonly URIGenerator uriGen;
        /// <summary>
        /// When not null, this link applies to every cell and the grid link accessor is never
        /// consulted.
        /// </summary>
        private readonly LinkData parentLinkOrNull;


        /// <summary>
        /// Callers pass the borders as the top line, the vertical line after the column (index i +
        /// 1), the bottom line, then the vertical line before it (index i).
        /// </summary>
        private HTMLTag walk(RSCell cell, RSBorderLine line, RSBorderLine line2, RSBorderLine line3, RSBorderLine line4, 
            RSMargin margin, ContentSelAccessor accessor, RSIterEdge iterEdge,  int colNo)
        {
            GridLinkAccessor gridLinkAcc = this.linkAccOrNull;

            // The link is chosen per cell: the parent link wins, otherwise the grid link accessor
            // is asked for the link at this edge and column, and the result may still be null.
            LinkData link = this.parentLinkOrNull;
            if (link == null && gridLinkAcc != null)
                link = gridLinkAcc.tryGetLink(iterEdge, colNo);

            // The edge records the grid's position, the column and the row edge, so each cell gets
            // its own pointer below the grid's content pointer.
            RSContentEdge edge = EdgeBuilder.mkGridEdge(elemPtr.getPos(), colNo, iterEdge);
            RSReportContPtr ptr = EdgeBuilder.addEdge(this.elemPtr.getContent(), edge);
            
            HTMLTag solution = new RSCellWalker(contextWidth, data, tm, formatter, accessor, ptr, uriGen, link).walk(cell, line, line2,
                line3, line4, margin);
            
            return solution;
        }

        public RSGridWalker(Length contextWitdh, DataContext data, TextMetrics tm, StyleFormatter formatter, GridSelAccessor accessor,
        GridLinkAccessor linkAccOrNull, LinkData parentLinkOrNull, RSContentElemPtr elemPtr, URIGenerator uriGen)
        {
            contextWidth = contextWitdh;
            this.formatter = formatter;
            this.data = data;
            this.tm = tm;
            this.accessor = accessor;
            this.elemPtr = elemPtr;
            this.uriGen = uriGen;
            this.linkAccOrNull = linkAccOrNull;
            this.parentLinkOrNull = parentLinkOrNull;
        }

        /// <summary>
        /// Each section reassigns the accessor field before walking, so the sections must run in
        /// this order on one walker; detail rows are walked after both headers and before both
        /// footers.
        /// </summary>
        public virtual HTMLTag walk(RSGrid grid)
        {
            HTMLTagArray total = HTMLTagArray.EMPTY;
            
            RSGridHeader normalHeader = grid.tryGetNormalHeader();
            RSGridPageHeader pageHeader = grid.tryGetPageHeader();
            RSMargin margin = grid.getMargin();
            
            if (normalHeader != null)
            {
                total = this.walkHeader(grid, total, normalHeader, margin, false);
            }
            if (pageHeader != null)
            {
                total = this.walkHeader(grid, total, pageHeader.getHeader(), margin, true);
            }
            // Trimmed to the detail row so accessor.getCellContent(i) in rowsWalk reads detail-row
            // selections for every detail data row.
            accessor = accessor.trimToRow(RSIterRow.createDetail());
            HTMLTagArray detailRows = this.detailWalk(grid.getBaseRef(), grid.getColumns(), grid.getBorder(), margin);
            
            for (int i = 0; i < detailRows.size(); i++)
            {
                total = total.add(detailRows.get(i));
            }
            RSGridPageHeader pageFooter = grid.tryGetPageFooter();
            RSGridHeader normalFooter = grid.tryGetNormalFooter();
            if (pageFooter != null)
            {
                total = this.walkFooter(grid, total, margin, detailRows, pageFooter.getHeader(), true);
            }
            if (normalFooter != null)
            {
                total = this.walkFooter(grid, total, margin, detailRows, normalFooter, false);
            }
            RSHAlign hAlign = grid.getHAlign();
            // The collected rows, built in order from an initially empty array, are wrapped in one
            // table tag using the grid's horizontal alignment and indent.
            HTMLTag table = HTMLTableHelper.getStandardTableTag(formatter, total, hAlign, grid.getIndent());
            return table;
        }
		
		/// <summary>
		/// The previous data context is saved first so a page footer, which switches data into page
		/// mode, leaves the walker's data unchanged for later sections.
		/// </summary>
		private HTMLTagArray walkFooter(RSGrid grid, HTMLTagArray raws, RSMargin margin, HTMLTagArray detailRows, RSGridHeader normalFooter, bool isPage)
        {
            DataContext oldData = this.data;
            if (isPage)
            {
                this.walkIntoPageHeader(grid);
            }
            accessor = accessor.trimToRow(!isPage ? RSIterRow.createFooter() : RSIterRow.createPageFooter());
            // The footer edge carries the index of the last detail row: with 3 detail rows it is
            // createFooter(2), and with none it is createFooter(-1).
            HTMLTag rawFooter = this.headerWalk(normalFooter, grid.getColumns(), RSGridWalker.getFooterTopBorder(grid, isPage), false, margin, RSIterEdge.createFooter(detailRows.size() - 1));
            raws = raws.add(rawFooter);
            if (isPage)
            {
                this.walkOutOfPageHeader(oldData);
            }
            
            return raws;
        }

        private HTMLTagArray walkHeader(RSGrid grid, HTMLTagArray raws, RSGridHeader normalHeader, RSMargin margin, bool isPage)
        {
            DataContext oldData = this.data;
            if (isPage)
            {
                this.walkIntoPageHeader(grid);
            }
            accessor = accessor.trimToRow(!isPage ? RSIterRow.createHeader() : RSIterRow.createPageHeader());

            // Header rows always use row index 0 on their edge, whatever the number of detail
            // rows.
            HTMLTag rawHeader = this.headerWalk(normalHeader, grid.getColumns(), RSGridWalker.getHeaderBottomBorder(grid, isPage), true, margin, RSIterEdge.createHeader(0));
            raws = raws.add(rawHeader);
            if (isPage)
            {
                this.walkOutOfPageHeader(oldData);
            }
            return raws;
        }
		
		private void walkOutOfPageHeader(DataContext oldData)
        {
            this.data = oldData;
        }

        private void walkIntoPageHeader(RSGrid grid)
        {
            // The row count of the grid's base array is passed to setFolioRows so the page
            // section's environment knows the total number of detail rows.
            int size = data.getArray(grid.getBaseRef().getIdent()).size();

            this.data = this.data.setEnv(this.data.getEnv().setFolioRows(true, size, (-1)));
			this.data = this.data.setGridIterIdent(grid.getBaseRef().getIdent());
        }

        /// <summary>
        /// A normal footer uses its own horizontal borders as its top line; a page footer, or a
        /// normal footer request when none exists, falls back to the grid's bottom border.
        /// </summary>
        private static RSBorderLines getFooterTopBorder(RSGrid grid, bool isPage)
        {
            if (!isPage)
            {
                RSGridHeader normalFooter = grid.tryGetNormalFooter();
                if (normalFooter != null)
                {
                    return normalFooter.getHorizBorders();
                }
            }
            RSBorderLines topLines = grid.getBorder().getBottom();
            return topLines;
        }

        /// <summary>
        /// A normal header uses its own horizontal borders as its bottom line; otherwise the grid's
        /// top border is used.
        /// </summary>
        private static RSBorderLines getHeaderBottomBorder(RSGrid grid, bool isPage)
        {
            if (!isPage)
            {
                RSGridHeader normalHeader = grid.tryGetNormalHeader();
                if (normalHeader != null)
                {
                    return normalHeader.getHorizBorders();
                }
            }
            RSBorderLines bottomLines = grid.getBorder().getTop();
            return bottomLines;
        }

        private HTMLTag rowsWalk(RSGridColumns columns, RSBorderLines vertical, RSBorderLines top, RSBorderLines bottom, 
			RSMargin margin, RSIterEdge iterEdge)
        {
            Length globalTableWidth = this.contextWidth;
            
			int size = columns.size();
            HTMLTagArray cells = HTMLTagArray.EMPTY;
            for (int i = 0; i < size; i++)
            {
                RSGridColumn col = columns.get(i);
                // Each cell is walked with its column's width, derived from the full table width,
                // the column count and the column's optional width.
                contextWidth = HTMLTableHelper.getColWidth(globalTableWidth, size, columns.get(i).tryGetWidth());
                cells = cells.add(this.walk(col.getDetail(), top.get(i), vertical.get(i + 1), bottom.get(i), vertical.get(
                    i), margin, accessor.getCellContent(i), iterEdge, i));
            }
            // Restoring the full width keeps the next row's column widths computed from the table
            // width, not from the last column's.
            this.contextWidth = globalTableWidth;

			HTMLTag rowsTag = HTMLTagHelper.createContentHTMLTag("tr", cells);

            HTMLTag rows = rowsTag;
            return rows;
        }

        private HTMLTag headerWalk(RSGridHeader header, RSGridColumns columns, RSBorderLines innerLines, bool isHeader, 
			RSMargin margin, RSIterEdge iterEdge)
        {
            Length globalTableWidth = this.contextWidth;
            
            // The loop runs over the header's cells but indexes columns by the same position, so
            // the header must have no more cells than the grid has columns.
            int size = header.getCells().size();
            HTMLTagArray cells = HTMLTagArray.EMPTY;
            for (int i = 0; i < size; i++)
            {
                RSCell cell = header.getCells().get(i);
                contextWidth = HTMLTableHelper.getColWidth(globalTableWidth, size, columns.get(i).tryGetWidth());
                // In a header the inner lines sit below the cells; in a footer they sit above
                // them, so the same lines swap between the top and bottom argument.
                if (isHeader)
                {
                    cells = cells.add(this.walk(cell, header.getHorizBorders().get(i), header.getVertBorders().get(i + 1
                        ), innerLines.get(i), header.getVertBorders().get(i), margin, accessor.getCellContent(i), iterEdge, i));
                }
                else
                    cells = cells.add(this.walk(cell, innerLines.get(i), header.getVertBorders().get(i + 1), header
                        .getHorizBorders().get(i), header.getVertBorders().get(i), margin, accessor.getCellContent(i), iterEdge, i));
            }
            this.contextWidth = globalTableWidth;

            HTMLTag headerTag = HTMLTagHelper.createContentHTMLTag("tr", cells);

            HTMLTag header_ = headerTag;
            return header_;
        }

        /// <summary>
        /// One row is built per data context of the grid's base array; an empty array yields no
        /// detail rows, and data is set to each row's context while its cells are walked.
        /// </summary>
        private HTMLTagArray detailWalk(IterRef @ref, RSGridColumns columns, RSGridBorder border, RSMargin margin)
        {
            DataContext oldData = this.data;
            
			DataContextArray contextArray = oldData.getArray(@ref.getIdent());
            int size = contextArray.size();
            HTMLTagArray rows = HTMLTagArray.EMPTY;
            for (int i = 0; i < size; i++)
            {
                this.data = contextArray.get(i);
                RSIterEdge iterEdge = RSIterEdge.createDetail(i);
                rows = rows.add(this.rowsWalk(columns, border.getVertical(), this.getTopLine(i, border
                    .getTop(), border.getMiddle()), this.getBottomLine(i, size, border.getMiddle(), border.getBottom
                    ()), margin, iterEdge));
            }
            this.data = oldData;
            
            HTMLTagArray detailRows = rows;
            return detailRows;
        }

        private RSBorderLines getTopLine(int i, RSBorderLines top, RSBorderLines middle)
        {
            // Only the first row gets the grid's top border; every later row uses the middle line.
            RSBorderLines topLines = i != 0 ? middle : top;
            return topLines;
        }

        private RSBorderLines getBottomLine(int i, int size, RSBorderLines middle, RSBorderLines bottom)
        {
            // With 3 rows the bottom lines are middle, middle, then the grid's bottom border; a
            // single row gets both the top and the bottom border.
            RSBorderLines bottomLines = i != size - 1 ? middle : bottom;
            return bottomLines;
        }
    }
}
