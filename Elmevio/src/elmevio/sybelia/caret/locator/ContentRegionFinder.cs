/*
 * Resolves a report content pointer to the matching layout region on one page. The walk starts at
 * the page's top content, chosen by the pointer's kind. Each edge in the pointer's path then
 * descends one level into an iter, table or grid cell, matched by the edge's content position. An
 * element region can then be picked from the reached region by content position. A failed step at
 * any level makes the whole lookup return null, while an unrecognised edge or region kind raises
 * an error.
 */
using elmevio.sybelia.caret.locator;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.sybelia.ldom.impl;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.common;
using ocean.common;
using elmevio.reportschema.selAndPtrs;
using static elmevio.sybelia.rdom.intf.RDOM;
namespace elmevio.sybelia.caret.locator
{
	public class ContentRegionFinder
	{
        /// <summary>
        /// Returns null when the page has no top content for the pointer's kind, or when any edge
        /// of the path fails to resolve.
        /// </summary>
        public static ContentRegion tryFindContentRegion(LPageObj layt, RSReportContPtr repPtr)
        {
            ContentRegion top = tryGetTopContent(layt, repPtr);
            if (top == null)
            {
                return null;
            }
            return tryFindContentRegion(top, repPtr.getPtr());
        }
        public static ContentElemRegion tryFindContentElemRegion(LPageObj layt, RSContentElemPtr elemPtr)
        {
            return tryFindContentElemRegion(layt, elemPtr.getContent(), elemPtr.getPos());
        }
        /// <summary>
        /// Runs the same walk as tryFindContentRegion, then makes a final linear pick of the
        /// element region whose content position equals pos.
        /// </summary>
        public static ContentElemRegion tryFindContentElemRegion(LPageObj layt, RSReportContPtr repPtr, int pos)
        {
            ContentRegion top = tryGetTopContent(layt, repPtr);
            if (top == null)
            {
                return null;
            }
            return tryFindContentElemRegion(top, repPtr.getPtr(), pos);
            
        }
        /// <summary>
        /// Scans the elements in order and returns the first whose content position equals
        /// contentPos; returns null if none matches or the region is empty.
        /// </summary>
        public static ContentElemRegion tryFindContentElemRegion(ContentRegion cr, int contentPos)
        {
            for (int i = 0; i < cr.size(); i++)
            {
                ContentElemRegion elem = cr.getRegion(i);
                if (elem.getContentPos() == contentPos)
                {
                    return elem;
                }
            }
            return null;
        }

        #region Region Finder

        /// <summary>
        /// Resolves each edge with a fresh finder; the instance keeps no fields, so only the order
        /// of the path matters.
        /// </summary>
        public static ContentRegion tryFindContentRegion(ContentRegion region, RSContentEdge edge)
        {
            ContentRegionFinder finder = new ContentRegionFinder();
            return finder.tryFindCREdge(region, edge);
        }

        /// <summary>
        /// Selects the page's top content for the pointer kind through LPageContentImpl; every
        /// caller here treats a null result as not found.
        /// </summary>
        private static ContentRegion tryGetTopContent(LPageObj layt, RSReportContPtr repPtr)
        {
            return new LPageContentImpl(layt, repPtr.getKind()).tryGetContent();
        }

        static ContentRegion tryFindContentRegion(ContentRegion region, RSContentPtr ptr)
        {
            // Applies the edges in path order, index 0 first; an empty path returns the starting
            // region unchanged.
            for (int i = 0; i < ptr.size(); i++)
            {
                //hey! region di changes in the loop
                region = tryFindContentRegion(region, ptr.get(i));
                if (region == null)
                {
                    return null;
                }
            }
            return region;
        }

        private static ContentElemRegion tryFindContentElemRegion(ContentRegion region, RSContentPtr ptr, int contentPos)
        {
            ContentRegion cr = tryFindContentRegion(region, ptr);
            if (cr == null)
            {
                return null;
            }
            return tryFindContentElemRegion(cr, contentPos);
        }

        private ContentRegion tryFindCREdge(ContentRegion region, RSContentEdge edge)
        {
            // cp is the content position of the container element the edge steps into; the element
            // edge says which kind of container it is and which child to take.
            int cp = edge.getPos();
            RSContentElemEdge elemEdge = edge.getElemEdge();
            if (elemEdge.isIter())
            {
                return tryFindCRInIter(region, cp, elemEdge.asIter());
            }
            else if (elemEdge.isTable())
            {
                return tryFindCRInTable(region, cp, elemEdge.asTable());
            }
            else if (elemEdge.isGrid())
            {
                return tryFindCRInGrid(region, cp, elemEdge.asGrid());
            }
            else
            {
                // Element edges other than iter, table and grid raise an error instead of
                // returning null.
                throw SybeliaErr.err();
            }
        }

        private ContentRegion tryFindCRInTable(ContentRegion region, int contentPos, RSTableEdge edge)
        {
            return tryFindCRInTable(region, contentPos, edge.getRow(), edge.getCol());
        }

        private ContentRegion tryFindCRInTable(ContentRegion region, int contentPos,
            int row, int col)
        {
			 
            //colleziono i contenuti all'elemento di contenuto che mi interessa
            // in questo caso tabella....mi aspetto di
            //avere una e una sola tabella
            for (int elemNum = 0; elemNum < region.size(); ++elemNum)
            {
				ContentElemRegion contentElemRgn = region.getRegion(elemNum);
                TableRgn tablergn= tryGetTable(contentElemRgn.getRgn());

                // tryGetTable gives null for non-table elements, so they are skipped. Inside the
                // matching table, the first cell at (row, col) that has content is returned; a
                // cell without content lets the scan continue.
                if(tablergn !=null && tablergn.getContentPos() == contentPos)
                {
					TableRegion tableRegion = contentElemRgn.asTable();

                    for(int i=0; i<tableRegion.size(); i++)
                    {
						TCellRegion cr = tableRegion.getCell(i);
                        TCellRgn tCellRgn=cr.getRgn();

                        if(tCellRgn.getRow()==row && tCellRgn.getCol()==col)
                        {
                           if(cr.tryGetContent()!=null)
                           {
                               return cr.tryGetContent();
                           }

                        }
                    }
                }
            }
            return null;

        }

        private ContentRegion tryFindCRInGrid(ContentRegion region, int contentPos, RSGridEdge edge)
        {
            // Follows the same scan as the table case, but compares cells by their grid edge
            // through matches, which also maps page header and footer rows onto this page's slice
            // of grid rows.
            for (int elemNum = 0; elemNum < region.size(); ++elemNum)
            {
                ContentElemRegion contentElemRgn = region.getRegion(elemNum);
                GridRgn gridRgn = tryGetGrid(contentElemRgn.getRgn());

                if (gridRgn != null && gridRgn.getContentPos() == contentPos)
                {
                    GridRegion gridRgn2 = contentElemRgn.asGrid();
                    for (int i = 0; i < gridRgn2.size(); i++)
                    {
                        GCellRegion cr = gridRgn2.getCell(i);
                        RSGridEdge gridNodeEdge = cr.getEdge();

                        // totalRows is the row count of the whole grid node, needed to recognise
                        // the grid's final row.
                        if (matches(gridNodeEdge, edge, gridRgn, gridRgn2.getNode().getNumRows()))
                            if (cr.tryGetContent() != null)
                            {
                                return cr.tryGetContent();
                            }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A cell matches when its column is equal and its row edge is equal. Failing that, only
        /// page header or page footer rows can still match, by their row number falling inside this
        /// page's slice of rows.
        /// </summary>
        private bool matches(RSGridEdge edge, RSGridEdge wantedEdge, GridRgn rgn, int totalRows) {
            if (edge.getCol() != wantedEdge.getCol())
            {
                return false;
            }
            RSIterEdge wanted = wantedEdge.getRow();
            if (edge.getRow().eq(wanted))
            {
                return true;
            }
	        // These are the row indices of this page's slice; if the first row is broken, it is
	        // left out. For example, rowFirst 3 and rowNum 4 give the range 4..6 instead of 3..6.
	        int rgnLastRowIx = rgn.getRowFirst() + rgn.getRowNum() - 1;
	        int rgnFirstRowIx = rgn.getRowFirst();
	        if (rgn.getIsFirstBreaked())
            {
                rgnFirstRowIx++;
            }
            // Detail, header and footer rows need an exact edge match, and that test has already
            // failed above.
            if (wanted.isDetail() || wanted.isHeader() || wanted.isFooter())
            {
		        return false;
	        }
	        bool isPageHF;
	        int rowNum;
	        if (wanted.isPageHeader())
            {
                isPageHF = isPageHeader(edge.getRow());
		        rowNum = wanted.asPageHeader();
	        }
            else if (wanted.isPageFooter())
            {
                isPageHF = isPageFooter(edge.getRow());
                rowNum = wanted.asPageFooter();
	        }
            else
            {
	            // Any other row edge kind raises an error.
	            throw Err.errM(wanted);
	        }
	        if (!isPageHF)
            {
                return false;
            }
	        // A row number equal to totalRows lies one past the last row index. It is accepted
	        // only when this slice ends at the grid's final row without a break: with totalRows 7,
	        // a slice ending at index 6 that is not broken accepts rowNum 7.
	        if (rgnLastRowIx == totalRows - 1 && !rgn.getIsLastBreaked() && rowNum == totalRows)
            {
		        return true;
	        }
	        return rowNum >= rgnFirstRowIx && rowNum <= rgnLastRowIx;
        }

        /// <summary>
        /// Returns false for the other four known row kinds and true for a page footer; any other
        /// kind raises an error.
        /// </summary>
        private bool isPageFooter(RSIterEdge edge)
        {
	        if (edge.isDetail() || edge.isHeader() || edge.isFooter() || edge.isPageHeader()) {
		        return false;
	        }
	        if (edge.isPageFooter()) {
		        return true;
	        }
	        throw Err.errM(edge);
        }

        /// <summary>
        /// Mirrors isPageFooter for page header rows.
        /// </summary>
        private bool isPageHeader(RSIterEdge edge)
        {
	        if (edge.isDetail() || edge.isHeader() || edge.isFooter() || edge.isPageFooter())
            {
		        return false;
	        }
	        if (edge.isPageHeader()) 
            {
		        return true;
	        }
	        throw Err.errM(edge);
        }

        /// <summary>
        /// idx is the iteration number carried by the edge, whatever the edge kind.
        /// </summary>
        private ContentRegion tryFindCRInIter(ContentRegion region, int contentPos, RSIterEdge edge)
        {

            int idx = getIterNum(edge);
            //colleziono i contenuti all'elemento di contenuto che mi interessa
            // in questo caso iter....mi aspetto di
            // avere una e una sola iter
            //
	        for (int elemNum = 0; elemNum < region.size(); ++elemNum) 
            {
				ContentElemRegion iterRgn = region.getRegion(elemNum);
		        IterRgn iterRegion = tryGetIter(iterRgn.getRgn());

		        if (iterRegion != null && iterRegion.getContentPos() == contentPos) 
                {
			        IterElemRgns iterRgns = iterRegion.getRegions();
			        for(int i=0; i<iterRgns.size(); i++)
                    {
				        IterElemRgn ier = iterRgns.get(i);
				 
				        // The match index i in the iter's element list is reused to take the i-th
				        // region of the layout iter, so the two lists are read as lining up.
				        if(ier.getIterNum() == idx)
                        {
					        return iterRgn.asIter().getRegion(i).getContent();
				        }
			        }
		        }
	        }
            //non ho trovato niente
            return null;
        }

        /// <summary>
        /// Each known edge kind carries its own iteration number; unknown kinds raise an error.
        /// </summary>
        private int getIterNum(RSIterEdge edge)
        {
	        if (edge.isDetail())
            {
		        return edge.asDetail();
	        }
	        if (edge.isFooter())
            {
		        return edge.asFooter();
	        }
	        if (edge.isHeader())
            {
		        return edge.asHeader();
	        }
	        if (edge.isPageFooter())
            {
		        return edge.asPageFooter();
	        }
	        if (edge.isPageHeader())
            {
                return edge.asPageHeader();
	        }
	        throw SybeliaErr.err();
        }

        /// <summary>
        /// Returns the region as a table, null for any other known element kind, and raises an
        /// error for an unknown kind; tryGetGrid and tryGetIter follow the same pattern.
        /// </summary>
        static private TableRgn tryGetTable(RCElemRgn rgn) {
            if (rgn.isChart() || rgn.isIter() || rgn.isPageBr() || rgn.isPar() || rgn.isGrid())
			{
                return null;
            }
			if (rgn.isTable())
			{
                return rgn.asTable();
            }
			throw Err.errM(rgn);
        }

        static private GridRgn tryGetGrid(RCElemRgn rgn)
        {
            if (rgn.isChart() || rgn.isIter() || rgn.isPageBr() || rgn.isPar() || rgn.isTable())
            {
                return null;
            }
            if (rgn.isGrid())
            {
                return rgn.asGrid();
            }
            throw Err.errM(rgn);
        }

		static private IterRgn tryGetIter(RCElemRgn rgn) {
			
            if (rgn.isChart() || rgn.isGrid() || rgn.isPageBr() || rgn.isPar() || rgn.isTable()) {
				return null;
			} 
			
            if (rgn.isIter()) {
				return rgn.asIter();
			}
			throw Err.errM(rgn);
		}

        #endregion
        }
}
