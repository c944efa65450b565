/*
 * Navigates and rebuilds a tree of report contents, where each content holds a list of elements
 * and grid, table and iteration elements hold further contents. A pointer is a list of edges: each
 * edge gives an element position and, for grids and tables, which cell to enter. A read starts at
 * a root content picked by kind (main content, a header or a footer) and follows the edges
 * downward. A write recurses down the same edges, then rebuilds each level on the way back up from
 * the setters' returned values, so the caller receives a new ReportSchema. The selection helpers
 * walk leniently and stop where an element holds no content, while the pointer helpers throw on
 * any mismatch.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.structmanip
{
    public class ReportManip
    {
        /// <summary>
        /// Strict walk that follows each edge in order, so an empty pointer returns start itself.
        /// Example: edges [pos 3, grid detail col 1] then [pos 0, iter] give elems[3]'s column 1
        /// detail content, then that content's elems[0] iteration content.
        /// </summary>
        private static RSContent walkToContent(RSContent start,RSContentPtr ptr)
        {
            var subc=start;
            var i=0;
            while(i<ptr.size())
                {
                    var e=ptr.get(i);
                    var elem=subc.getElems().get(e.getPos());
                    // The edge kind must match the element kind, because getNextRSContent casts
                    // the edge with asGrid/asTable based only on the element kind.
                    ManipErrors.checkData(e.getElemEdge().isGrid()&&elem.isGrid()||e.getElemEdge().isIter()&&elem.isIter()||e.getElemEdge().isTable()&&elem.isTable());
                    subc=getNextRSContent(e,elem);
                    i=i+1;
                }
            return subc;
        }
        /// <summary>
        /// Chooses the child content of one element, first by element kind and then, for grids, by
        /// row kind. The optional grid rows returned by the tryGet calls are used directly, so the
        /// addressed row must exist.
        /// </summary>
        private static RSContent getNextRSContent(RSContentEdge e,RSContentElem elem)
        {
            var ee=e.getElemEdge();
            if(elem.isGrid())
                {
                    var g=elem.asGrid();
                    var ge=ee.asGrid();
                    if(ge.getRow().isDetail())
                        {
                            return g.getColumns().get(ge.getCol()).getDetail().getContent();
                        }
                    else if(ge.getRow().isFooter())
                    {
                            return g.tryGetNormalFooter().getCells().get(ge.getCol()).getContent();
                        }
                    else if(ge.getRow().isHeader())
                    {
                            return g.tryGetNormalHeader().getCells().get(ge.getCol()).getContent();
                        }
                    else if(ge.getRow().isPageFooter())
                    {
                            // Page header and page footer rows wrap a header row, so the cell is
                            // reached through getHeader in both cases.
                            return g.tryGetPageFooter().getHeader().getCells().get(ge.getCol()).getContent();
                        }
                    else if(ge.getRow().isPageHeader())
                    {
                            return g.tryGetPageHeader().getHeader().getCells().get(ge.getCol()).getContent();
                        }
                    else
                    {
                            throw ManipErrors.inconsistentSchema();
                        }
                }
            else if(elem.isTable())
            {
                    var t=elem.asTable();
                    var te=ee.asTable();
                    // A table edge carries both a row and a column index, and the table cell's
                    // content sits inside getCell.
                    return t.getRows().get(te.getRow()).getCells().get(te.getCol()).getCell().getContent();
                }
            else if(elem.isIter())
            {
                    // An iteration has a single content, so the edge needs nothing beyond the
                    // element position.
                    var i=elem.asIter();
                    return i.getContent();
                }
            else
            {
                    throw ManipErrors.inconsistentSchema();
                }
        }
        /// <summary>
        /// Resolves the root content for the pointer's kind through ContentHelper, then walks the
        /// edges strictly.
        /// </summary>
        public static RSContent getContent(ReportSchema report,RSReportContPtr ptr)
        {
            var c=manip.impl.helpers.ContentHelper.getContent(report,ptr.getKind());
            var c2=walkToContent(c,ptr.getPtr());
            return c2;
        }
        /// <summary>
        /// Builds a pointer of the same kind that holds edges 0 through to inclusive. For example,
        /// to=1 keeps the first two edges.
        /// </summary>
        private static RSReportContPtr getRSReportContPtr(RSReportContPtr ptr,int to)
        {
            var subptr=RSContentPtr.EMPTY;
            var i=0;
            while(i<=to)
                {
                    subptr=subptr.add(ptr.getPtr().get(i));
                    i=i+1;
                }
            return ptr.setPtr(subptr);
        }
        /// <summary>
        /// Collects the content at every depth of the selection's context: first the root paired
        /// with an empty pointer, then each nested content paired with the prefix pointer that
        /// reaches it. The result is reversed so the innermost content comes first. Example: two
        /// resolvable edges give [depth 2, depth 1, root].
        /// </summary>
        public static RSContentStrArray getContentArray(ReportSchema report,RSSel sel)
        {
            var res=RSContentStrArray.EMPTY;
            var ctx=manip.impl.helpers.SelHelper.getContext(sel);
            var size=ctx.getPtr().size();
            // The root entry's pointer keeps the context kind but holds no edges.
            res=res.add(RSContentStr.create(getCorrectContent(report,ctx),RSReportContPtr.create(ctx.getKind(),RSContentPtr.EMPTY)));
            var c=getCorrectContent(report,ctx);
            var i=0;
            while(i<size)
                {
                    var edge=ctx.getPtr().get(i);
                    // tryGetContent returns null where an element holds no content, such as a
                    // paragraph. The walk then ends, and only the levels reached so far are kept.
                    c=tryGetContent(c,edge);if(c==null){break;}
                    // Prefix 0..i matches the content just reached through edge i.
                    res=res.add(RSContentStr.create(c,getRSReportContPtr(ctx,i)));
                    i=i+1;
                }
            res=reverseContentArray(res);
            return res;
        }
        /// <summary>
        /// Copies the elements from last to first, so index 0 of the result is the last element of
        /// mod.
        /// </summary>
        private static RSContentStrArray reverseContentArray(RSContentStrArray mod)
        {
            var res=RSContentStrArray.EMPTY;
            var i=mod.size();
            while(i>0)
                {
                    res=res.add(mod.get(i-1));
                    i=i-1;
                }
            return res;
        }
        /// <summary>
        /// Resolves the root content for a kind from the report itself. A first-page or last-page
        /// header/footer that is absent raises internalError.
        /// </summary>
        private static RSContent getCorrectContent(ReportSchema report,RSReportContPtr ptr)
        {
            var kind=ptr.getKind();
            if(kind.isMainContent())
                {
                    return report.getContent();
                }
            else if(kind.isFooter())
            {
                    var f=tryGetHeaderFooter(report.getHeaders(),kind.asFooter());
                    if(f==null){throw ManipErrors.internalError();}
                    return f.getFooter();
                }
            else if(kind.isHeader())
            {
                    var f=tryGetHeaderFooter(report.getHeaders(),kind.asHeader());
                    if(f==null){throw ManipErrors.internalError();}
                    return f.getHeader();
                }
            else
            {
                    throw ManipErrors.inconsistentSchema();
                }
        }
        /// <summary>
        /// The normal header/footer is read with a plain getter, while the first-page and last-page
        /// ones come from tryGet calls and may be null.
        /// </summary>
        private static HeaderFooter tryGetHeaderFooter(RSReportHeaders headers,HeadersPtr ptr)
        {
            if(ptr.isNormal())
                {
                    return headers.getNormal();
                }
            else if(ptr.isFirstPage())
            {
                    return headers.tryGetFirst();
                }
            else if(ptr.isLastPage())
            {
                    return headers.tryGetLast();
                }
            else
            {
                    throw ManipErrors.inconsistentSchema();
                }
        }
        /// <returns>
        /// The content links path.
        /// </returns>
        /// <param name='report'>
        /// Report.
        /// </param>
        public static RSContentLinksPath getContentLinksPath(ReportSchema report,RSSel sel)
        {
            // Gathers the links of each content from getContentArray, in the same innermost-first
            // order.
            var cs=getContentArray(report,sel);
            var path=RSContentLinksPath.EMPTY;
            int i;
            for(i=0;i<cs.size();i++)
                {
                    var links=cs.get(i).getContent().getLinks();
                    path=path.add(links);
                }
            return path;
        }
        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <returns>
        /// The content.
        /// </returns>
        /// <param name='content'>
        /// Content.
        /// </param>
        /// <param name='edge'>
        /// Edge.
        /// </param>
        private static RSContent tryGetContent(RSContent content,RSContentEdge edge)
        {
            // Lenient counterpart of getNextRSContent used for selections. A missing optional grid
            // row, a grid reached by an iter or table edge, a table reached by an iter or grid
            // edge, and paragraphs, page breaks and charts all yield null instead of throwing.
            // Unknown element or edge kinds still throw.
            var elEdge=edge.getElemEdge();
            var pos=edge.getPos();
            var el=content.getElems().get(pos);
            // simple elements can't be edges
            if(el.isGrid())
                {
                    if(elEdge.isGrid())
                        {
                            var col=elEdge.asGrid().getCol();
                            var colEdge=elEdge.asGrid().getRow();
                            // Each grid row kind takes the cell at column col, except detail,
                            // which takes the column's detail cell.
                            if(colEdge.isDetail())
                                {
                                    var column=el.asGrid().getColumns().get(col);
                                    return column.getDetail().getContent();
                                }
                            else if(colEdge.isHeader())
                            {
                                    var hrow=el.asGrid().tryGetNormalHeader();
                                    if(hrow!=null){
                                            return hrow.getCells().get(col).getContent();
                                        }
                                }
                            else if(colEdge.isFooter())
                            {
                                    var frow=el.asGrid().tryGetNormalFooter();
                                    if(frow!=null){
                                            return frow.getCells().get(col).getContent();
                                        }
                                }
                            else if(colEdge.isPageHeader())
                            {
                                    var phrow=el.asGrid().tryGetPageHeader();
                                    if(phrow!=null){
                                            return phrow.getHeader().getCells().get(col).getContent();
                                        }
                                }
                            else if(colEdge.isPageFooter())
                            {
                                    var pfrow=el.asGrid().tryGetPageFooter();
                                    if(pfrow!=null){
                                            return pfrow.getHeader().getCells().get(col).getContent();
                                        }
                                }
                            else{throw ManipErrors.inconsistentSchema();}
                        }
                    else if(!elEdge.isIter()&&!elEdge.isTable())
                    {
                            throw ManipErrors.inconsistentSchema();
                        }
                }
            else if(el.isIter())
            {
                    // The iteration's content is returned whatever the edge kind.
                    var it=el.asIter();
                    return it.getContent();
                }
            else if(el.isPageBr()||el.isPar()||el.isChart())
            {
                    return null;
                }
            else if(el.isTable())
            {
                    // Only a table edge enters a table cell. Iter or grid edges fall through to
                    // the final null, and other edge kinds throw.
                    if(elEdge.isTable())
                        {
                            var col=elEdge.asTable().getCol();
                            var row=elEdge.asTable().getRow();
                            return el.asTable().getRows().get(row).getCells().get(col).getCell().getContent();
                        }
                    else if(elEdge.isIter()||elEdge.isGrid())
                    {
                        }
                    else
                    {
                            throw ManipErrors.inconsistentSchema();
                        }
                }
            else
            {
                    throw ManipErrors.inconsistentSchema();
                }
            // Shared result for every branch that found no content.
            return null;
        }
        /// <returns>
        /// The nested content.
        /// </returns>
        /// <param name='content'>
        /// Content.
        /// </param>
        /// <param name='edges'>
        /// Edges.
        /// </param>
        public static RSContent getNestedContent(RSContent content,RSContentPtr edges)
        {
            // Strict walk from any content rather than from a report root.
            var content2=walkToContent(content,edges);
            return content2;
        }
        /// <summary>
        /// Replaces the content addressed by ptr. It rebuilds the path from the root of ptr's kind,
        /// then stores the new root back under the same kind.
        /// </summary>
        public static ReportSchema changeRSContent(ReportSchema report,RSReportContPtr ptr,RSContent content)
        {
            var origContent=manip.impl.helpers.ContentHelper.getContent(report,ptr.getKind());
            var newContent=changeRSContentWalk(origContent,ptr.getPtr(),0,content);
            return manip.impl.helpers.ContentHelper.setContent(report,newContent,ptr.getKind());
        }
        /// <summary>
        /// Recursive rebuild of one level. When i equals the pointer size, the replacement itself
        /// is returned, so an empty pointer replaces the whole root. Otherwise it descends through
        /// edge i, rebuilds the child with i+1, wraps the child back into its element with
        /// setNextRSContent, and puts that element at the same position. Example: for a pointer of
        /// size 2, level 1 becomes newContent and level 0 is rebuilt around it.
        /// </summary>
        private static RSContent changeRSContentWalk(RSContent content,RSContentPtr ptr,int i,RSContent newContent)
        {
            if(i==ptr.size())
                {
                    return newContent;
                }
            else if(i<ptr.size())
            {
                    // do the same, but tell me the address immediately later (i)
                    // then wrapp that up and carry on lining the pipes back.
                    var c=ptr.get(i);
                    // Uses the same dispatch as getNextRSContent but without walkToContent's
                    // edge-kind check.
                    RSContent subContent=getNextRSContent(c,content.getElems().get(c.getPos()));
                    return content.setElems(
                            content.getElems().put(
                                    c.getPos(),
                                    setNextRSContent(c, content.getElems().get(c.getPos()),
                                            changeRSContentWalk(subContent,ptr,i+1,newContent)
                                    )
                            )
                    );
                }
            else
            {
                    // i should not be the bigger that the list size
                    ManipErrors.inconsistentSchema();
                    return null;
                }
        }
        /// <summary>
        /// Mirror of getNextRSContent. It writes content into the cell the edge addresses, then
        /// rebuilds the chain upward (cell, column or row, grid or table) into a new element. The
        /// table branch returns directly, while the grid and iteration branches return through
        /// subResult.
        /// </summary>
        private static RSContentElem setNextRSContent(RSContentEdge e,RSContentElem elem,RSContent content)
        {
            RSContentElem subResult = null;
            var ee=e.getElemEdge();
            if(elem.isGrid())
                {
                    var g=elem.asGrid();
                    var ge=ee.asGrid();
                    if(ge.getRow().isDetail())
                        {
                            // Detail chain: the detail cell gets the new content, the column gets
                            // that cell, the columns list gets the column at col, and the grid
                            // gets the columns.
                            var columns=g.getColumns();
                            var column=columns.get(ge.getCol());
                            var detCell=column.getDetail();
                            detCell=detCell.setContent(content);
                            column=column.setDetail(detCell);
                            columns=columns.put(ge.getCol(),column);
                            subResult = RSContentElem.createGrid(g.setColumns(columns));
                        }
                    else if(ge.getRow().isFooter())
                    {
                            var footer=g.tryGetNormalFooter();
                            footer=changeGridHeader(content,ge,footer);
                            subResult = RSContentElem.createGrid(g.setNormalFooter(footer));
                        }
                    else if(ge.getRow().isHeader())
                    {
                            var header=g.tryGetNormalHeader();
                            header=changeGridHeader(content,ge,header);
                            subResult = RSContentElem.createGrid(g.setNormalHeader(header));
                        }
                    else if(ge.getRow().isPageFooter())
                    {
                            // Page rows are nested: the inner header row is rebuilt first, then
                            // placed into the page footer, which is then set on the grid.
                            var footer=g.tryGetPageFooter().getHeader();
                            footer=changeGridHeader(content,ge,footer);
                            subResult = RSContentElem.createGrid(g.setPageFooter(g.tryGetPageFooter().setHeader(footer)));
                        }
                    else if(ge.getRow().isPageHeader())
                    {
                            var header=g.tryGetPageHeader().getHeader();
                            header=changeGridHeader(content,ge,header);
                            subResult = RSContentElem.createGrid(g.setPageHeader(g.tryGetPageHeader().setHeader(header)));
                        }
                    else
                    {
                            ManipErrors.inconsistentSchema();
                        }
                }
            else if(elem.isTable())
            {
                    // Table chain: the cell content, the cell wrapper, the row's cells at col, the
                    // row, the rows at row, and finally the table.
                    var t=elem.asTable();
                    var te=ee.asTable();
                    var rows=t.getRows();
                    var row=rows.get(te.getRow());
                    var cells=row.getCells();
                    var cell=cells.get(te.getCol());
                    var cee=cell.getCell();
                    cee=cee.setContent(content);
                    cell=cell.setCell(cee);
                    cells=cells.put(te.getCol(),cell);
                    row=row.setCells(cells);
                    rows=rows.put(te.getRow(),row);
                    return RSContentElem.createTable(t.setRows(rows));
                }
            else if(elem.isIter())
            {
                    var i=elem.asIter();
                    subResult = RSContentElem.createIter(i.setContent(content));
                }
            else
            {
                    ManipErrors.inconsistentSchema();
                }

            return subResult;
        }
        /// <summary>
        /// Replaces the content of cell ge.getCol() in one header-style row. It serves normal
        /// headers and footers as well as the rows inside page headers and footers.
        /// </summary>
        private static RSGridHeader changeGridHeader(RSContent content,RSGridEdge ge,RSGridHeader head)
        {
            var cels=head.getCells();
            var el=cels.get(ge.getCol());
            el=el.setContent(content);
            cels=cels.put(ge.getCol(),el);
            head=head.setCells(cels);
            return head;
        }
        /// <summary>
        /// The four element-list helpers each apply one list operation and return the content
        /// produced by setElems. Positions are used as given.
        /// </summary>
        public static RSContent addContentElem(RSContent content,RSContentElem elem)
        {
            return content.setElems(content.getElems().add(elem));
        }
        public static RSContent removeContentElem(RSContent content,int pos)
        {
            return content.setElems(content.getElems().remove(pos));
        }
        public static RSContent putContentElem(RSContent content,int pos,RSContentElem elem)
        {
            return content.setElems(content.getElems().put(pos,elem));
        }
        public static RSContent insertContentElem(RSContent content,int pos,RSContentElem elem)
        {
            return content.setElems(content.getElems().insert(pos,elem));
        }
        /// <summary>
        /// An element pointer is a content pointer plus a position. This walks only to the content
        /// that holds the element and leaves the position to the caller.
        /// </summary>
        private static RSContent walkToContent(ReportSchema report,RSContentElemPtr ptr)
        {
            var subc=walkToContent(manip.impl.helpers.ContentHelper.getContent(report,ptr.getContent().getKind()),ptr.getContent().getPtr());
            return subc;
        }
        /// <summary>
        /// The element at the position is cast with asIter without a kind check. getGrid does the
        /// same with asGrid.
        /// </summary>
        public static RSIter getIter(ReportSchema report,RSContentElemPtr iterPtr)
        {
            var subc=walkToContent(report,iterPtr);
            var res=subc.getElems().get(iterPtr.getPos()).asIter();
            return res;
        }
        public static RSGrid getGrid(ReportSchema report,RSContentElemPtr gridPtr)
        {
            var subc=walkToContent(report,gridPtr);
            var res=subc.getElems().get(gridPtr.getPos()).asGrid();
            return res;
        }
        /// <summary>
        /// Resolves the grid around a selection through SelHelper and returns null if either the
        /// context or the position is absent. A grid element is returned, any other known element
        /// kind gives null, and an unknown kind throws.
        /// </summary>
        public static RSGrid tryGetGrid(ReportSchema report,RSSel sel)
        {
            var ptr=manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel,true);
            if(ptr==null){return null;}
            var subc=getContent(report,ptr);
            var edge=manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel,true);
            if(edge==null){return null;}
            var e=subc.getElems().get(edge.intValue());
            if(e.isGrid())
                {
                    return e.asGrid();
                }
            else if(e.isIter())
            {
                    return null;
                }
            else if(e.isPageBr())
            {
                    return null;
                }
            else if(e.isPar())
            {
                    return null;
                }
            else if(e.isTable())
            {
                    return null;
                }
            else if(e.isChart())
            {
                    return null;
                }
            else
            {
                    throw ManipErrors.inconsistentSchema();
                }
        }
    }
}
