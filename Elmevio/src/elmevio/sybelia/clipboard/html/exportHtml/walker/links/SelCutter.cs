/*
 * Clips a selection's begin or end pointer to one content element, a paragraph, a table or a grid,
 * giving a pointer inside that element or null. The selection pointer carries the position of a
 * content element plus a pointer inside it. If that position equals the element's position, the
 * inner pointer is unwrapped by asPar, asTable or asGrid. If the selection starts before the
 * element, the begin becomes the element's first spot. If it ends after the element, the end
 * becomes the element's last spot. If the element lies outside the selection, the result is null.
 * Each unwrapping helper throws when the inner pointer is of any other kind.
 */
using elmevio.sybelia;
using elmevio.sybelia.clipboard.html;
using elmevio.sybelia.clipboard.html.exportHtml;
using elmevio.sybelia.clipboard.html.exportHtml.walker;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.clipboard.html.importHtml;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.sybelia.common;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links
{
    /// <summary>
    /// utility to cut off empty space from empty paragraphs etc.
    /// </summary>
    public class SelCutter
    {
        /// <summary>
        /// elem is the paragraph's position among the content elements. For a selection starting
        /// earlier, the result is the paragraph's own start, or null when the paragraph is empty.
        /// </summary>
        public static RSSelParPtr tryGetBegin(RSPar par, int elem, RSSelPtr begin)
        {
            int pos = begin.getPos();
            if (pos == elem)
            {
                return asPar(begin.getElemPtr());
            }
            else if (pos < elem)
            {
                return tryCreateParBegin(par);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// An empty paragraph yields null, so it takes no part in the selection. Otherwise the
        /// pointer's kind follows the first paragraph element: a text pointer at position zero for
        /// text, or an other-element pointer at index 0 for any other kind.
        /// </summary>
        private static RSSelParPtr tryCreateParBegin(RSPar par)
        {
            RSParElems elems = par.getElems();
            if (elems.size() == 0)
            {
                return null;
            }
            else
            {
                RSParElemKind kind = elems.get(0).getKind();
                if (SelCutter.isText(kind))
                {
                    return RSSelParPtr.mkTextElem(0, 0);
                }
                else
                {
                    return RSSelParPtr.createOtherElem(0);
                }
            }
        }

        /// <summary>
        /// A selection ending beyond this paragraph is clipped to the paragraph end pointer; unlike
        /// the begin side, no check is made here for an empty paragraph.
        /// </summary>
        public static RSSelParPtr tryGetEnd(RSPar par, int elem, RSSelPtr end)
        {
            int pos = end.getPos();
            if (pos == elem)
            {
                return asPar(end.getElemPtr());
            }
            else if (pos > elem)
            {
                return createParEnd();
            }
            else
            {
                return null;
            }
        }

        private static RSSelParPtr createParEnd()
        {
            return RSSelParPtr.createParEnd();
        }

        /// <summary>
        /// When the selection starts in this table, the row comes from the selection's table-row
        /// pointer and the column is 0. When it starts earlier, the begin is row 0, column 0.
        /// </summary>
        public static RSTableSelPtr tryGetBegin(RSTable table, int elem, RSSelPtr sel)
        {
            int pos = sel.getPos();
            if (pos == elem)
            {
                int tbl = asTable(sel.getElemPtr());
                return RSTableSelPtr.create(tbl, 0);
            }
            else if (pos < elem)
            {
                return RSTableSelPtr.create(0, 0);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The end always uses the last column. When the selection ends in this table, the row
        /// comes from the pointer; when it ends later, the last row is used. Example: a table with
        /// 3 rows and 4 columns gives row 2, column 3.
        /// </summary>
        public static RSTableSelPtr tryGetEnd(RSTable table, int elem, RSSelPtr sel)
        {
            int pos = sel.getPos();
            if (pos == elem)
            {
                int tbl = asTable(sel.getElemPtr());
                return RSTableSelPtr.create(tbl, SelCutter.getLastColIx(table));
            }
            else if (pos > elem)
            {
                int row = SelCutter.getLastRowIx(table);
                return RSTableSelPtr.create(row, SelCutter.getLastColIx(table));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Size minus one, so a table with no rows gives -1.
        /// </summary>
        private static int getLastRowIx(RSTable table)
        {
            int rowNo = table.getRows().size() - 1;
            return rowNo;
        }

        private static int getLastColIx(RSTable table)
        {
            int colNo = table.getCols().size() - 1;
            return colNo;
        }

        /// <summary>
        /// Grid pointers take the column first and the row second. Either way the begin is column
        /// 0, with the row taken from the selection's grid-row pointer or from the grid's first
        /// row.
        /// </summary>
        public static RSGridSelPtr tryGetBegin(RSGrid grid, int elemPos, RSSelPtr sel)
        {
            int pos = sel.getPos();
            if (pos == elemPos)
            {
                return RSGridSelPtr.create(0, SelCutter.asGrid(sel.getElemPtr()));
            }
            else if (pos < elemPos)
            {
                return RSGridSelPtr.create(0, SelCutter.getFirstRow(grid));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The first row is chosen in this order: the normal header if the grid has one, then the
        /// page header if present and flagged always, and otherwise the detail row.
        /// </summary>
        private static RSIterRow getFirstRow(RSGrid grid)
        {
            if (grid.tryGetNormalHeader() != null)
            {
                return RSIterRow.createHeader();
            }
            RSGridPageHeader pageHeader = grid.tryGetPageHeader();
            if (pageHeader != null && pageHeader.getAlways())
            {
                return RSIterRow.createPageHeader();
            }
            return RSIterRow.createDetail();
        }

        /// <summary>
        /// The end always uses the last column, with the row taken from the pointer or, for a
        /// selection ending later, from getLastRow.
        /// </summary>
        public static RSGridSelPtr tryGetEnd(RSGrid grid, int elemPos, RSSelPtr sel)
        {
            int pos = sel.getPos();
            if (pos == elemPos)
            {
                return RSGridSelPtr.create(SelCutter.getLastColIx(grid), SelCutter.asGrid(sel.getElemPtr()));
            }
            else if (pos > elemPos)
            {
                return RSGridSelPtr.create(SelCutter.getLastColIx(grid), SelCutter.getLastRow(grid));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Mirrors getFirstRow for the bottom of the grid: the normal footer, then a page footer
        /// flagged always, and otherwise the detail row.
        /// </summary>
        private static RSIterRow getLastRow(RSGrid grid)
        {
            if (grid.tryGetNormalFooter() != null)
            {
                return RSIterRow.createFooter();
            }
            RSGridPageHeader pgFooter = grid.tryGetPageFooter();
            if (pgFooter != null && pgFooter.getAlways())
            {
                return RSIterRow.createPageFooter();
            }
            return RSIterRow.createDetail();
        }

        private static int getLastColIx(RSGrid grid)
        {
            int colNo = grid.getColumns().size() - 1;
            return colNo;
        }

        /// <summary>
        /// Accepts only a table-row pointer and returns its row; every other kind, or an unknown
        /// kind, throws.
        /// </summary>
        private static int asTable(RSSelElemPtr elemPtr)
        {
            if (elemPtr.isPar())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isTableRow())
            {
                return elemPtr.asTableRow();
            }
            else if (elemPtr.isGridRow())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isIter())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isPageBr())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isChart())
            {
                throw SybeliaErr.err();
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        /// <summary>
        /// Accepts only a grid-row pointer; a paragraph, table row, chart, iterator, page break or
        /// unknown kind throws.
        /// </summary>
        private static RSIterRow asGrid(RSSelElemPtr elemPtr)
        {
            if (elemPtr.isPar())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isTableRow())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isChart())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isGridRow())
            {
                return elemPtr.asGridRow();
            }
            else if (elemPtr.isIter())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isPageBr())
            {
                throw SybeliaErr.err();
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        private static RSIterRow asIter(RSSelElemPtr elemPtr)
        {
            if (elemPtr.isPar())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isTableRow())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isGridRow())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isChart())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isIter())
            {
                return elemPtr.asIter();
            }
            else if (elemPtr.isPageBr())
            {
                throw SybeliaErr.err();
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        /// <summary>
        /// Accepts only a paragraph pointer; any other kind throws, so a position match with the
        /// wrong element type fails instead of yielding a bad pointer.
        /// </summary>
        private static RSSelParPtr asPar(RSSelElemPtr elemPtr)
        {
            if (elemPtr.isPar())
            {
                return elemPtr.asPar();
            }
            else if (elemPtr.isTableRow())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isGridRow())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isIter())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isPageBr())
            {
                throw SybeliaErr.err();
            }
            else if (elemPtr.isChart())
            {
                throw SybeliaErr.err();
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        /// <summary>
        /// Only the text kind counts as text. Expression, line break, tab, non-breaking space,
        /// image and anchor give false, and any kind not listed throws.
        /// </summary>
        private static bool isText(RSParElemKind kind)
        {
            if (kind.isText())
            {
                return true;
            }
            else if (kind.isExpr())
            {
                return false;
            }
            else if (kind.isBr())
            {
                return false;
            }
            else if (kind.isHTab())
            {
                return false;
            }
            else if (kind.isNbsp())
            {
                return false;
            }
            else if (kind.isImage())
            {
                return false;
            }
            else if (kind.isAnchor())
            {
                return false;
            }
            else
            {
                throw SybeliaErr.err();
            }
        }
    }
}
