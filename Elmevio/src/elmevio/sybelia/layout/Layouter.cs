/*
 * Splits a report into pages in two passes and places each page's header, footer and body in
 * logical pixels, with a small chart-layout cache alongside. The first pass lays pages out with a
 * size-only element layouter. For each page it records the break where the next page starts, along
 * with the header and footer heights. The second pass lays each page out again with a printing
 * layouter, its real page number and the page count, and requires each page to end at the recorded
 * break and to reserve the recorded heights. A page uses first-page or normal headers; on the last
 * page the headers are laid out again as last-page headers while the body is kept. Chart regions
 * are cached per chart and dropped when a round of use passes without a request for them.
 */
namespace elmevio.sybelia.layout
{
	using System;
	using System.Collections;

	using Err = ocean.common.Err; 

    using LayDim                  =  elmevio.sybelia.layout.typeset.LayDim;

    using ContentRgn		= elmevio.sybelia.sybelia_doc.ContentRgn;

	using ExprEnv		    = elmevio.sybelia.data.expr.ExprEnv;
	using ContentSelAccessor		= elmevio.sybelia.data.formating.ContentSelAccessor;

	using TextMetrics		= elmevio.sybelia.common.TextMetrics;
	using SybeliaErr		    = elmevio.sybelia.common.SybeliaErr;	
	
	using RDOM		        = elmevio.sybelia.rdom.intf.RDOM;
    using Report            = elmevio.sybelia.rdom.@base.Report;

    using ContentNode	    = elmevio.sybelia.rdom.intf.RDOM.ContentNode;      
    using ReportRoot        = elmevio.sybelia.rdom.intf.RDOM.ReportRoot;        

    using HeadersPtr	= elmevio.reportschema.selAndPtrs.HeadersPtr;        

    using ReportWithData    = elmevio.sybelia.intf.types.ReportWithData;

	using PrintLayout	= elmevio.sybelia.intf.types.PrintLayout;

    using SingleContentRgn	= elmevio.sybelia.layout.types.SingleContentRgn;
    using PageAndBreak		=elmevio.sybelia.layout.types.PageAndBreak;	
    using LaySpace          = elmevio.sybelia.layout.types.LaySpace;

	using LPages		= elmevio.sybelia.intf.types.LPages;
    using LPage         = elmevio.sybelia.intf.types.LPage;


	using HeadersLimit		= elmevio.sybelia.intf.types.HeadersLimit;
	using PageLimit	        = elmevio.sybelia.intf.types.PageLimit;
	using PageLimits	    = elmevio.sybelia.intf.types.PageLimits;
	using LBreak            = elmevio.sybelia.intf.types.LBreak;
    using RSLinePtr         = elmevio.reportschema.RSLinePtr;        
    using LineType          = elmevio.reportschema.LineType;
	using ElemLayouter		= elmevio.sybelia.layout.@base.ElemLayouter;
	using ElemLayouterFactory		= elmevio.sybelia.layout.@base.ElemLayouterFactory;
	using ContentLayouter		= elmevio.sybelia.layout.@base.ContentLayouter;
	using LengthHelper		= elmevio.reportschema.@base.LengthHelper;
    using Length            = elmevio.reportschema.@base.Length;
    using RSMargin          = elmevio.reportschema.document.RSMargin;
    using ReportSchema      = elmevio.reportschema.document.ReportSchema;
    using HeadersKind       = elmevio.sybelia.layout.types.HeadersSimpleKind;
	using PageWithNextBreak		= elmevio.sybelia.intf.types.PageWithNextBreak;
    
    using Utilities           = com.ms.vjsharp.util.Utilities;

    #region Layouter Class

    /// <summary>
    /// Each instance lays out one page: the constructor fixes the start line, the options and a
    /// report root for this page, and layoutPage is then called once.
    /// </summary>
    public class Layouter 
    {

        /// <summary>
        /// calculatePBreak passes these two as the page number and page count, because that pass
        /// runs before the number of pages is known.
        /// </summary>
        const int DEF_PAGES_COUNTER = 22;
        const int DEF_PAGE_NUM = 22;
        /// <summary>
        /// Cap on the header's share of the height left after the headers' top space and the bottom
        /// margin; with paper 1000, top space 50 and bottom margin 100 the header may take 0.8 ×
        /// 850 = 680.
        /// </summary>
        const double MAX_HEADER_FRACT = 0.8;

        /// <summary>
        /// Built from a report evaluated with this page's number and count, so fields that depend
        /// on them can differ from page to page.
        /// </summary>
        readonly ReportRoot root;
        readonly TextMetrics tm;
        readonly bool editHeaderFooter;

        readonly RSLinePtr start;
        readonly bool showHidden;
        /// <summary>
        /// Null while breaks are being found; in the printing pass it holds the break this page
        /// must end at and the header and footer heights to reserve.
        /// </summary>
        readonly PageLimit limitOrNull;
        readonly ElemLayouter elemLayouter;

        /// <summary>
        /// One-based; header and footer lookups use pageNo-1.
        /// </summary>
        readonly int pageNo;

        /// <summary>
        /// The page count given to the second pass is the number of limits the first pass found, so
        /// page-count expressions see the final value.
        /// </summary>
        public static PrintLayout layoutReport(
            TextMetrics tm,
            ReportWithData rd) 
        {
            PageLimits limits = layoutFirstPass(tm,rd);
            PrintLayout ret = layout(tm, rd,limits);
            return ret;
        }


        /// <summary>
        /// Starts at the report's first line and lays out pages until one reports an end break;
        /// only the page laid out while no limits are collected yet uses first-page headers. A
        /// break that is neither a break nor an end raises an error.
        /// </summary>
        static PageLimits layoutFirstPass(TextMetrics tm,
            ReportWithData rd) 
        {
            LBreak lbr = beginingPageBreak();
            PageLimits limits = PageLimits.EMPTY;
            PageWithNextBreak pbr;
            while (true) 
            {
                if (lbr.isEnd())
                    break;
                if (lbr.isBreak()) 
                {
                    // Hidden content and header editing are off, as in the printing pass, so the
                    // recorded breaks and heights fit that pass.
                    pbr = calculatePBreak(tm,rd,lbr.asBreak(),limits.size()==0,false,false);
                    // The next start comes from the limit just recorded, so each page continues
                    // where the previous one ended.
                    lbr = pbr.getLimit().getNext();
                    limits = limits.add(pbr.getLimit());
                    continue;
                } 
                   
                
                throw Err.errM(lbr);
            }
            return limits;
        }
        
        /// <summary>
        /// Walks the same chain of breaks but reads each next start from the stored limits, not
        /// from the new layout; i is the one-based page number and limits.get(i-1) its stored
        /// limit.
        /// </summary>
        static PrintLayout layout(TextMetrics tm,
            ReportWithData rd,
            PageLimits limits) 
        {

            int cnt = limits.size();
            LBreak lbr = beginingPageBreak();
            LPages lpages = LPages.EMPTY;
            int i =1;
            PageLimit lim;
            PageWithNextBreak pbr;
            while (true) 
            {
                if (lbr.isEnd()) 
                    break;
                if (lbr.isBreak()) 
                {
                    lim = limits.get(i-1);
                    pbr = layoutPageForPrinting(tm,rd,lbr.asBreak(),i,cnt,lim);
                    lpages = lpages.add(pbr.getPage());
                    lbr = lim.getNext();
                    i++;
                    continue;
                }
                throw Err.errM(lbr);
            } ;
            
            return mkPrintLayout(lpages,rd);
        }

        static LBreak beginingPageBreak() {
            return LBreak.createBreak(RSLinePtr.create(0,LineType.createBeforeElem()));
        }

        /// <summary>
        /// Page width and height are converted to logical pixels; the margin is passed as read from
        /// the report.
        /// </summary>
        static PrintLayout mkPrintLayout(LPages pages,ReportWithData rd) {
            PrintLayout pout = PrintLayout.create(pages,
                toLogPx(rd.getReport().getPageSize().getWidth()),
                toLogPx(rd.getReport().getPageSize().getHeight()),
                rd.getReport().getMargin(),
                rd);     
            return pout;
        }

        /// <summary>
        /// Measuring entry: a size-only element layouter and no limit, so header and footer heights
        /// come from the laid-out regions and the break from where the body filled the page.
        /// </summary>
        public static PageWithNextBreak calculatePBreak(TextMetrics tm,
            ReportWithData rd,RSLinePtr start,bool isFirstPage,bool showHidden,bool editHeaderFooter) 
        {
            return new Layouter(tm,rd,start,showHidden,Layouter.DEF_PAGES_COUNTER,
                Layouter.DEF_PAGE_NUM,null,ElemLayouterFactory.createSizeOnly(),editHeaderFooter)
                .layoutPage(isFirstPage);
        }
        
        /// <summary>
        /// Printing entry: hidden content is not shown and header editing is off; when limitOrNull
        /// is given, the page must break where it says.
        /// </summary>
        public static PageWithNextBreak layoutPageForPrinting(TextMetrics tm,
            ReportWithData rd,RSLinePtr start,int pageNo,int pagesCount,PageLimit limitOrNull) 
        {
            bool isFirstPage = pageNo==1;
            return new Layouter(tm,rd,start,false,pageNo,pagesCount,limitOrNull,ElemLayouterFactory.createSimple(),false)
                .layoutPage(isFirstPage);
         }

        
        /// <summary>
        /// Interactive entry: shows hidden content and takes its element layouter from the cache,
        /// which is reused across calls.
        /// </summary>
        public static PageWithNextBreak layoutPageWithCache(TextMetrics tm,ReportWithData rd,RSLinePtr start,int pageNo,
            int pagesCount,
            PageLimit limitOrNull,
            LayoutCache cache,
            bool editHeaderFooter)
        {
            bool isFirstPage = pageNo==1;
            return new Layouter(tm,rd,start,true,pageNo,pagesCount,limitOrNull,cache.getLayouter(),editHeaderFooter)
                .layoutPage(isFirstPage);
        }

        Layouter(TextMetrics tm,
            ReportWithData rd,RSLinePtr start,
            bool showHidden,
            int pageNo,
            int pagesCount,
            PageLimit limitOrNull ,
            ElemLayouter elemLayouter,
            bool editHeaderFooter)
        {
            this.tm = tm;
            this.editHeaderFooter=editHeaderFooter;
            this.start = start;
            this.showHidden = showHidden;
            this.limitOrNull = limitOrNull;
            this.elemLayouter = elemLayouter;
            this.pageNo = pageNo;

            // A fresh report root is built for each page so its expressions see this page's number
            // and the page count.
            ExprEnv env = ExprEnv.createPage(pageNo,pagesCount);
            this.root = new Report(rd,env).getRoot();
        }
        
        
        /// <summary>
        /// The body is laid out once with first-page or normal headers; if this turns out to be the
        /// last page, only the headers are redone. The returned limit pairs the next break with the
        /// header and footer heights used for positioning.
        /// </summary>
        private PageWithNextBreak layoutPage(bool isFirstPage) {

            HeadersKind hfKind = figureHFKind(isFirstPage);

            PageAndBreak pbr = layoutPage(hfKind);
            // Relayout keeps the body region and puts the last-page header and footer in place of
            // the current ones.
            if (includeLastPageHF(pbr.getNextBreak(),this.root,isFirstPage))
                pbr = relayoutLastPage(pbr.getPage().getContent());
            
            LPage page = pbr.getPage();

            // When a limit is given, its stored heights take the place of the new regions'
            // heights, so positions match the pass that found the breaks.
            HeadersLimit hfLimit = createHFLimit(
                page.tryGetHeader(),
                page.tryGetFooter(),
                limitOrNull);
          
            page = updatePositions(page,this.root.getRS(),hfLimit);
         
            PageLimit limit = PageLimit.create(pbr.getNextBreak(),hfLimit);

            return PageWithNextBreak.create(page,limit); 
        }

        /// <summary>
        /// The header gets space first, the footer then gets what the header leaves, and the body
        /// gets the page minus both; each space depends on the one before it.
        /// </summary>
        PageAndBreak layoutPage(HeadersKind hfKind) {

            ReportSchema rpt = root.getRS();
            
            ContentRgn headerOrNull = tryLayoutHeader(hfKind,
                calcInitialHeaderSpace(rpt,limitOrNull,0)
            );

            ContentRgn footerOrNull = tryLayoutFooter(hfKind,
                calcInitialFooterSpace(rpt,headerOrNull,limitOrNull,0)
                );

            HeadersLimit hfLimit = createHFLimit(headerOrNull,footerOrNull,limitOrNull);
            LaySpace space = calcInitialPageSpace(rpt,hfLimit);
            LayDim dim =  new LayDim(tm,space,rpt.getDefHTabSize());

            // In printing, lbr is the break recorded for this page; the content layouter receives
            // it, and the result is checked against it.
            LBreak lbr = limitOrNull ==null? null : limitOrNull.getNext();
            SingleContentRgn contentRgn = layoutContent(root.getContent(),dim,start,
                lbr,elemLayouter,showHidden);

            ensureBreakMatches(lbr,contentRgn.getNextBreak());

            LPage page = LPage.create(contentRgn.getContent(),headerOrNull,footerOrNull);
            return PageAndBreak.create(page,contentRgn.getNextBreak());
        }

        /// <summary>
        /// A null expected break means there is nothing to check; otherwise a different break means
        /// the two passes disagree, and an error naming both is thrown.
        /// </summary>
        private void ensureBreakMatches(LBreak expectedBreakOrNull, LBreak resultBreak) {
            if (expectedBreakOrNull == null)
                return;
            if (expectedBreakOrNull.eq(resultBreak))
                return;
            throw SybeliaErr.err("Incorrect page break, should be = \n" + expectedBreakOrNull
                          + "and is = \n" + resultBreak);
        }

        /// <summary>
        /// The body's height is reserved, so the last-page header is capped by the space that
        /// remains. The result is always marked as the end, since only the last page comes here.
        /// </summary>
        PageAndBreak relayoutLastPage(ContentRgn mainContent) {

            ReportSchema rpt = root.getRS();

            HeadersKind hfKind = HeadersKind.createLast();

            long lastSpace = mainContent.getH();

            ContentRgn headerOrNull = tryLayoutHeader(hfKind,
                calcInitialHeaderSpace(rpt,limitOrNull,lastSpace)
                );
            
            ContentRgn footerOrNull = this.tryLayoutFooter(hfKind,
                calcInitialFooterSpace(rpt,headerOrNull,limitOrNull,lastSpace)
                );

            LPage page = LPage.create(mainContent,headerOrNull,footerOrNull);
            return PageAndBreak.create(page,elmevio.sybelia.intf.types.LBreak.createEnd());
        }


        /// <summary>
        /// True only on the last page when last-page headers exist; if that page is also the first,
        /// true only when no first-page headers exist, because XOR with true negates. For example,
        /// a one-page report with both first-page and last-page headers keeps the first-page ones.
        /// </summary>
        private static bool includeLastPageHF(LBreak lbr,ReportRoot root,bool isFirstPage) {
            bool thr = true;
            bool hasHFLast = root.hasHeaders(HeadersPtr.createLastPage());
            bool hasHFFirst = root.hasHeaders(HeadersPtr.createFirstPage());
            bool ret = isLastPage(lbr) && hasHFLast 
                ? isFirstPage? hasHFFirst ^ thr : true  
                : false;
            return ret;
        }

        /// <summary>
        /// An end break means the page finished the report; anything other than a break or an end
        /// is an error.
        /// </summary>
        private static bool isLastPage(LBreak lbr) {
            if (lbr.isBreak())
                return false;
            if (lbr.isEnd())
                return true;
            throw Err.errM(lbr);        
        }

        private static HeadersKind figureHFKind(bool isFirstPage) {
            return isFirstPage
                ? HeadersKind.createFirst()
                : HeadersKind.createNormal();
        }

        /// <summary>
        /// Lets tryLayoutHF serve both headers and footers by receiving the lookup as a parameter.
        /// </summary>
        delegate RDOM.ContentNode HeadersGetter(HeadersPtr kind);

        private ContentRgn tryLayoutHeader(
            HeadersKind hfKind,
            LaySpace space) 
        {
            HeadersGetter getter = delegate(HeadersPtr kind) {
                return root.tryGetHeader(kind);
            };
            return tryLayoutHF(root,getter,hfKind,space);
        }


        private ContentRgn tryLayoutFooter(
            HeadersKind hfKind,
            LaySpace space) 
        {
            HeadersGetter getter = delegate(HeadersPtr kind) {
                return root.tryGetFooter(kind);
            };
            return tryLayoutHF(root,getter,hfKind,space);
        }

        /// <summary>
        /// Headers and footers are laid out from their own first line with no required break; the
        /// break they end at is dropped, so content that does not fit is not continued anywhere.
        /// </summary>
        private ContentRgn tryLayoutHF(
            RDOM.ReportRoot root,
            HeadersGetter getter,
            elmevio.sybelia.layout.types.HeadersSimpleKind hfKind,
            elmevio.sybelia.layout.types.LaySpace space)
        {
            // Normal headers are looked up by the zero-based page index.
            ContentNode node = tryGetHF(getter,hfKind,editHeaderFooter,pageNo-1);
            if (node == null)
                return null;
            LayDim dim = new LayDim(tm,space,root.getRS().getDefHTabSize());
            return layoutContent(node,
                dim,
                RSLinePtr.create(0,LineType.createBeforeElem()),
                null,
                elemLayouter,
                showHidden
                ).getContent();
        }

        /// <summary>
        /// Layout must start on a dimension with nothing placed on it yet, and it uses an empty
        /// selection accessor.
        /// </summary>
        private static SingleContentRgn layoutContent(ContentNode node,
            LayDim dim,
            RSLinePtr start,
            LBreak nextBreakOrNull,
            ElemLayouter elemLayouter,
            bool showHidden)
        {
            SybeliaErr.ensure(dim.isEmptyPage());
            SingleContentRgn res = ContentLayouter.tryLayoutContent(
                node,dim,ContentSelAccessor.createEmpty(),start,nextBreakOrNull,
                elemLayouter,
                showHidden);
            SybeliaErr.errN(res);
            return res;
        }

        /// <summary>
        /// A missing first-page header falls back to the normal one for this page; a missing
        /// last-page or normal header stays null, and any other kind is an error. A node that is
        /// found is still dropped if isHFVisible rejects it.
        /// </summary>
        private static RDOM.ContentNode tryGetHF(HeadersGetter getter ,
            elmevio.sybelia.layout.types.HeadersSimpleKind hfKind,bool editHeaderFooter,int pageNo) 
        {
            RDOM.ContentNode res = getter(convert(hfKind,pageNo));
            if (res == null) {
                if (hfKind.isFirst())
                    res = getter(HeadersPtr.createNormal(pageNo));
                else if (!(hfKind.isLast() || hfKind.isNormal()))
                    throw Err.errM(hfKind);
                    
            }
            return isHFVisible(res,editHeaderFooter) ? res : null;
        }

        /// <summary>
        /// Only the first, last and normal kinds are mapped; any other kind throws.
        /// </summary>
        private static HeadersPtr convert(elmevio.sybelia.layout.types.HeadersSimpleKind hfKind,int pageNo) 
        {
            if (hfKind.isFirst()) 
                return HeadersPtr.createFirstPage();
            if (hfKind.isLast())
                return HeadersPtr.createLastPage();
            if (hfKind.isNormal())
                return HeadersPtr.createNormal(pageNo);
            throw Err.errM(hfKind);
        }

        /// <summary>
        /// A node with no elements counts as visible only when editHeaderFooter is set.
        /// </summary>
        private static bool isHFVisible(RDOM.ContentNode nodeOrNull,bool editHeaderFooter) {
            return nodeOrNull == null 
                ? false
                : editHeaderFooter || nodeOrNull.getRS().getElems().size() > 0  
                ? true 
                : false;
        }

        /// <summary>
        /// In the measuring pass a missing region counts as height 0.
        /// </summary>
        private static HeadersLimit createHFLimit(ContentRgn headerOrNull,ContentRgn footerOrNull,PageLimit limitOrNull) 
        {
            long h, f;
            if (limitOrNull == null)
            {
                h = headerOrNull==null? 0 : headerOrNull.getH();
                f = footerOrNull == null ? 0 : footerOrNull.getH();
            }
            else 
            {
                h = limitOrNull.getHeadersLimit().getHeaderH();
                f = limitOrNull.getHeadersLimit().getFooterH();
            }
            return HeadersLimit.create(h,f);
        }

        /// <summary>
        /// All three regions share the left margin as x. The footer's bottom sits the headers'
        /// bottom space above the paper edge, using the limit's footer height: paper 1000, bottom
        /// space 30 and footer 60 give y 910. The header sits at the headers' top space, and the
        /// body starts at whichever is lower, the top margin or the end of the header.
        /// </summary>
        private static LPage updatePositions(LPage page, ReportSchema rptModel ,HeadersLimit hfLimit) 
        {
            RSMargin rptMargin = rptModel.getMargin();

            long x = toLogPx(rptMargin.getLeft());
            long headerTopY = toLogPx(rptModel.getHeaders().getTopSpace());
            ContentRgn footerOrNull = page.tryGetFooter();
            long footerBottomY;
            long footerY;
            if (footerOrNull != null) 
            {
                footerBottomY = toLogPx(rptModel.getPageSize().getHeight()) - toLogPx(rptModel.getHeaders().getBottomSpace());
                footerY = footerBottomY - (hfLimit.getFooterH());
                page = page.setFooter(updateXY(footerOrNull,x,footerY));
            }

            
            ContentRgn headerOrNull = page.tryGetHeader();
            if (headerOrNull != null) 
            {
                page = page.setHeader(updateXY(headerOrNull,x,headerTopY));
            }

            long mainTopY = toLogPx(rptModel.getMargin().getTop());
            long mainY = calcMargin(mainTopY,
                hfLimit.getHeaderH(),headerTopY);
            page = page.setContent(updateXY(page.getContent(),x,mainY));
            return page;
        }

        private static ContentRgn updateXY(ContentRgn rgn,long x,long y) {
            return rgn.setX(x).setY(y);
        }

        /// <summary>
        /// The footer may use the paper height minus the headers' bottom space, the space the
        /// header pushes the body top down to, and reservedPlace. For example, paper 1000, bottom
        /// space 30, top margin 100, top space 30 and header 90 give 1000 − (30 + 120 + 0) = 850.
        /// </summary>
        private static LaySpace calcInitialFooterSpace(ReportSchema rpt,
            ContentRgn headerOrNull,PageLimit limitOrNull,long reservedPlace) {
            long fh;
            if (limitOrNull == null) 
            {
                long top = toLogPx(rpt.getHeaders().getTopSpace());
                long headerH = headerOrNull == null 
                    ? 0
                    : headerOrNull.getH();
                long mainTopSpace = toLogPx(rpt.getMargin().getTop()); 
                headerH = calcMargin(mainTopSpace,headerH,top);


                long bottom = toLogPx(rpt.getHeaders().getBottomSpace());
                long paperHeight = toLogPx(rpt.getPageSize().getHeight());
                fh = paperHeight - (bottom + headerH + reservedPlace);
            }
            else fh = limitOrNull.getHeadersLimit().getFooterH();
            return LaySpace.create(getPageWidthLogPx(rpt),fh,true);
        }


        /// <summary>
        /// reservedPlace is 0 in normal layout and the body height on relayout, which shrinks the
        /// header cap by that amount before the fraction is applied.
        /// </summary>
        private static LaySpace calcInitialHeaderSpace(ReportSchema rpt,PageLimit limitOrNull,
                                                       long reservedPlace) 
        {
            long hh;
            if (limitOrNull == null) 
            {
                long top = toLogPx(rpt.getHeaders().getTopSpace());
                long paperHeight = toLogPx(rpt.getPageSize().getHeight());
                long bottomSpace = toLogPx(rpt.getMargin().getBottom());
                hh = Utilities.doubleToLong(MAX_HEADER_FRACT*
                    (paperHeight-reservedPlace-top-bottomSpace));
            }  
            else hh = limitOrNull.getHeadersLimit().getHeaderH();
            return LaySpace.create(getPageWidthLogPx(rpt),hh,true);
        }

        /// <summary>
        /// Body height is the paper minus the space above and below it, each the margin or the
        /// header's or footer's reach, whichever is larger. For example, paper 1000, top margin
        /// 100, top space 30 and header 90 give 120 above; bottom margin 100 with no footer gives
        /// 100 below; that leaves 780. A negative result is clamped to 0.
        /// </summary>
        private static LaySpace calcInitialPageSpace(ReportSchema rpt,
            HeadersLimit hfLimit) 
        {
            long top = toLogPx(rpt.getMargin().getTop());
            long headerTop = toLogPx(rpt.getHeaders().getTopSpace());
            long header = calcMargin(top,
                hfLimit.getHeaderH(),headerTop);

            long bottom = toLogPx(rpt.getMargin().getBottom());
            long footerBottom = toLogPx(rpt.getHeaders().getBottomSpace());
            long footer = calcMargin(bottom,
                hfLimit.getFooterH(),footerBottom);

            long height = toLogPx(rpt.getPageSize().getHeight());
            long contentH = height - header - footer;
            if (contentH < 0)
                contentH = 0;
            return LaySpace.create(getPageWidthLogPx(rpt),contentH,true);
        }

        /// <summary>
        /// Width between the left and right margins, used for the header, footer and body alike.
        /// </summary>
        private static long getPageWidthLogPx(ReportSchema rpt)
        {
            long width = toLogPx(rpt.getPageSize().getWidth());
            long left = toLogPx(rpt.getMargin().getLeft());
            long right = toLogPx(rpt.getMargin().getRight());
            long cwidth = width - left - right;
            return cwidth;
        }

        /// <summary>
        /// With no header or footer the plain margin applies; otherwise the larger of the margin
        /// and the edge space plus the height. With margin 100 and edge 30, height 50 gives 100 and
        /// height 90 gives 120.
        /// </summary>
        private static long calcMargin(long margin,
            long hf,
            long edgeSpace) 
        {
            return hf == 0 
                ? margin
                : Math.Max(margin,edgeSpace + hf);
        }

        private static long toLogPx(Length length) {
            return LengthHelper.calcLogPx(length);
        }
    }

    #endregion Layouter Class
}


namespace elmevio.sybelia.layout.@base

{
    using System;
	using System.Collections;

	using ChartWithData		= elmevio.sybelia.chart.intf.types.desc.ChartWithData;
	using VChartRgn		= elmevio.sybelia.chart.intf.types.doc.VChartRgn;
	using FontMS		= elmevio.sybelia.fontms.FontMS;
	using VChartLayouter		= elmevio.sybelia.chart.layout.VChartLayouter;

	#region CachedChartLayouter

    /// <summary>
    /// Keeps chart layouts between calls, keyed by the chart object through Hashtable equality, and
    /// drops those not requested since the previous clearDirty.
    /// </summary>
    public class CachedChartLayouter 
    {

        private Hashtable cache = new Hashtable();

        /// <summary>
        /// A miss lays the chart out and stores it; a hit reuses the stored region. Both paths
        /// leave the entry marked as used.
        /// </summary>
        public virtual VChartRgn layout(ChartWithData chart,FontMS fms) {
            Entry e = (Entry)cache[chart];
            if (e == null)
                e = new Entry(VChartLayouter.layout(chart,fms));
            else
                e.dirty = true;
            cache[chart] = e;
            return e.rgn;
        }

        /// <summary>
        /// Entries used since the last call are unmarked and kept, and unused ones are removed.
        /// Keys are collected first because changing a Hashtable while enumerating it throws.
        /// </summary>
        public virtual void clearDirty() {
            ArrayList staleKeys = new ArrayList();
            foreach (DictionaryEntry de in cache) 
            {
                Entry e = (Entry)de.Value;
                if (e == null)
                    continue;
                if (e.dirty)
                    e.dirty = false;
                else
                    staleKeys.Add(de.Key);
            }
            foreach (object key in staleKeys)
                cache.Remove(key);
        }
        /// <summary>
        /// dirty here means requested since the last clearDirty; new entries start marked, so they
        /// survive the next clear.
        /// </summary>
        class Entry {
            public readonly VChartRgn rgn;
            public bool dirty;

            public Entry(VChartRgn rgn) {
                this.rgn = rgn;
                this.dirty = true;
            }
        }

    }


	#endregion 


}
