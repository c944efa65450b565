/*
 * Works out where pages start and end in a report being edited and keeps the list of page breaks
 * up to date as pages are laid out again. A page is either the first page or the page that starts
 * at break k, which is page k+1; a document with n breaks has n+1 pages. Each layout gets the page
 * from its starting break, either from the cache or from Layouter. The break or end found after
 * the page is merged back into the break list and the per-page header limits. The updated breaks
 * are then wrapped with the page size, the page count and a flag that says whether the caret is on
 * the page.
 */
using System;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema;
using elmevio.sybelia.common;
using ocean.common;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.intf;
using elmevio.sybelia.layout;

namespace elmevio.sybelia.pbreaks
{

	/// <summary>
	/// Classe para computar as quebras de página no ficheiro RHX
	/// </summary>
	public class PBreaksLayouter
	{

		/// <summary>
		/// Lays out a page the caller has already chosen. The caller also says whether
		/// header/footer editing is on.
		/// </summary>
		public static SybeliaDocWithBreaks layoutPage(TextMetrics tm, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, SybeliaDocPage pageNr, RSCaret caret, bool editHeaderFooter)
		{

			SybeliaDocWithBreaks gc = doLayoutPage(tm, cache, rd, pbreaks, pageNr, caret, editHeaderFooter);

			return gc;
		}

		/// <summary>
		/// Finds the page that holds the caret and lays it out. Header/footer editing is switched
		/// on whenever the caret is in a header or footer, not in the main content.
		/// </summary>
		public static SybeliaDocWithBreaks layoutPageWithCaret(TextMetrics tm, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, RSCaret caret)
		{


			SybeliaDocPage pageNo = getPageWithCaret(caret, pbreaks.getPtrs());
		bool editHeaderFooter = isCaretInHeaderFooter(caret);
			SybeliaDocWithBreaks gc = doLayoutPage(tm, cache, rd, pbreaks, pageNo, caret, editHeaderFooter);

			return gc;
		}


	private static bool isCaretInHeaderFooter(RSCaret caret)
	{
		// Any caret whose kind is not main content, header or footer raises an error.
		ReportElemPtr kind = caret.getPrefix().getKind();
		bool ret;

		if (kind.isMainContent()) {
	    ret = false;
		}
		else if ((kind.isFooter() || kind.isHeader())) {
	    ret = true;
		}
		else {
	  	throw SybeliaErr.err();
		}
	return ret;
	}

		/// <summary>
		/// Lays out the page at the given 0-based number without the cache and reports which page,
		/// if any, must be laid out next. A number with no matching page raises an error.
		/// </summary>
		public static SybeliaDocWithFirstDirty layoutFirstDirtyPage(TextMetrics tm, int firstDirty, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, RSCaret caret, bool editHeaderFooter)
		{


		SybeliaDocPage pageNo = tryGetPageNumberAsPage(firstDirty, pbreaks);

		if (pageNo == null) {
    	throw SybeliaErr.err("Invalid first dirty page number");
		}

			SybeliaDocWithFirstDirty gc = doLayoutFirstDirtyPage(tm, cache, rd, pbreaks, pageNo, caret, editHeaderFooter);

			return gc;
		}


		private static SybeliaDocWithBreaks doLayoutPage(TextMetrics tm, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, SybeliaDocPage pageNr, RSCaret caret, bool editHeaderFooter)
		{
			// The page count passed on is the number of breaks plus one.
			PageWithNextBreak page = getPage(cache, rd, pageNr, pbreaks.getPtrs().size() + 1, pbreaks, editHeaderFooter);


			// The breaks are merged before the document is built because both the page count and
			// the caret-on-page check read the updated list.
			pbreaks = updatePBreaks(page, pageNr, pbreaks);

			SybeliaDocWithBreaks gc = mkSybeliaDoc(rd, page.getPage(), pbreaks, pageNr, caret);

			return gc;
		}

		/// <summary>
		/// Merges what the layout found after the page into the breaks. If the content ended, every
		/// break past this page is dropped. If a new break was found, it replaces or appends the
		/// break that ends this page. Any other kind of limit raises an error.
		/// </summary>
		private static PageBreaks updatePBreaks(PageWithNextBreak page, SybeliaDocPage pageNr, PageBreaks pbreaks)
		{
			LBreak next = page.getLimit().getNext();
			HeadersLimit hfLimit = page.getLimit().getHeadersLimit();
			if (next.isEnd())
			{
				pbreaks = removeBreaksAfterEnd(pageNr, hfLimit, pbreaks);
			}
			else if (next.isBreak())
			{
				pbreaks = insertNewBreak(pageNr, hfLimit, next.asBreak(), pbreaks);
			}
			else
			{
				throw SybeliaErr.err();
			}
			return pbreaks;
		}

		private static PageWithNextBreak getPage(SybeliaDocCache cache, ReportWithData rd, SybeliaDocPage pageNr, int pagesCount, PageBreaks pbreaks, bool editHeaderFooter)
		{
			RSLinePtr fromBreak = getBreakForPage(pageNr, pbreaks);
			int pageNo = getPageNumberAsInt(pageNr);
			// The cache gets the 0-based page index plus one.
			PageWithNextBreak page = cache.getPage(rd, fromBreak,
	pageNo + 1, pagesCount, pbreaks, editHeaderFooter);
			return page;
		}

		private static SybeliaDocWithFirstDirty doLayoutFirstDirtyPage(TextMetrics tm, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, SybeliaDocPage pageNr, RSCaret caret, bool editHeaderFooter)
		{
			RSLinePtr fromBreak = getBreakForPage(pageNr, pbreaks);
		// Goes straight to Layouter instead of the cache, so the break that ends this page is
		// always computed fresh.
		PageWithNextBreak page = Layouter.calculatePBreak(tm, rd, fromBreak, isFirst(pageNr), true, editHeaderFooter);
			pbreaks = updatePBreaks(page, pageNr, pbreaks);

			SybeliaDocWithBreaks gc = mkSybeliaDoc(rd, page.getPage(), pbreaks, pageNr, caret);

			LBreak next = page.getLimit().getNext();
			FirstDirtyPageNr dirty;
			// If the content ended on this page, nothing after it needs layout. Otherwise the next
			// page is flagged.
			if (next.isEnd())
			{
				dirty = FirstDirtyPageNr.createNone();
			}
			else if (next.isBreak())
			{
				// a próxima página está dirty
				int nextPage = getPageNumberAsInt(pageNr) + 1;
				// For example, after laying out the page after break 1 (page 2), page 3 is
				// reported as the first dirty page.
				dirty = FirstDirtyPageNr.createNumber(nextPage);
			}
			else
			{
				throw SybeliaErr.err();
			}
		SybeliaDocWithFirstDirty gcDirty =
	   mkSybeliaDocWithFirstDirty(gc, dirty);

		return gcDirty;
		}


		private static bool isFirst(SybeliaDocPage pageNr)
		{
			bool ret;
			if (pageNr.isFirst())
			{
				ret = true;
			}
			else if (pageNr.isAfterPBreak())
			{
				ret = false;
			}
			else
			{
				throw SybeliaErr.err();
			}
			return ret;

		}

		/// <summary>
		/// Header and footer carets pick their page from the header pointer. Main-content carets
		/// are placed by comparing their position against the breaks.
		/// </summary>
		private static SybeliaDocPage getPageWithCaret(RSCaret caret, RSLinePtrs breaks)
		{
			ReportElemPtr kind = caret.getPrefix().getKind();
			SybeliaDocPage ret;
			if (kind.isMainContent())
			{
				ret = getPageWithCaret(caret.getPrefix().getPtr(), breaks, caret.getSufix());
			}
			else if (kind.isFooter())
			{
				ret = getPageNo(kind.asFooter(), breaks);
			}
			else if (kind.isHeader())
			{
				ret = getPageNo(kind.asHeader(), breaks);
			}
			else
			{
				throw Err.errM(kind);
			}
			return ret;
		}

		private static SybeliaDocPage getPageNo(HeadersPtr kind, RSLinePtrs breaks)
		{
			// computa página indexada a partir de 0
			int size = breaks.size() - 1;
			int page;
			if (kind.isNormal())
			{
				// A normal pointer n gives index n-1, clamped to the last break. With 3 breaks,
				// n=2 gives AfterPBreak(1) (page 2), and n=5 gives 4, clamped to 2, so the last
				// page.
				page = kind.asNormal() - 1;
				if (page > size)
				{
					page = size;
				}
			}
			else if (kind.isFirstPage())
			{
				page = -1; /* constante para representar a página antes da
				   primeira quebra */
			}
			else if (kind.isLastPage())
			{
				page = size;
			}
			else
			{
				throw Err.errM(kind);
			}

			SybeliaDocPage ret;
			// With no breaks, every header pointer resolves to the first page.
			if (page == -1)
			{
				ret = SybeliaDocPage.createFirst();
			}
			else
			{
				ret = SybeliaDocPage.createAfterPBreak(page);
			}
			return ret;
		}

		/// <summary>
		/// retorna a página ao qual pertence a posição corrente do
		/// caret no contexto do editor, a página é indexada a partir
		/// de 0 </summary>
		/// <param name="breaks"> as quebras de páginas </param>
		/// <param name="contPtr"> a posição corrente do caret </param>
		private static SybeliaDocPage getPageWithCaret(RSContentPtr contPtr, RSLinePtrs breaks, RSCaretPtr sufix)
		{
			int page = 0;
			bool found = false;
			// Finds the first break that lies after the caret. If none does, page ends at
			// breaks.size(), which selects the last page.
			while (page < breaks.size() && !found)
			{
				 if (PBreaksCaretComparator.isAfter(
				breaks.get(page), contPtr, sufix))
				 {
				found = true;
				 }
				 else
				 {
				page++;
				 }
			}
			SybeliaDocPage sybeliaPg;
			// Break index i ends page i. For example, with breaks [A, B] and the caret between
			// them, A is not after the caret, B is, so page = 1 gives AfterPBreak(0).
			if (page == 0)
			{
				sybeliaPg = SybeliaDocPage.createFirst();
			}
			else
			{
				sybeliaPg = SybeliaDocPage.createAfterPBreak(page - 1);
			}
			return sybeliaPg;

		}

		/// <summary>
		/// Retorna verdeiro se a caret pertence a página apropriadamente, composta
		/// pelas quebras passadas como parâmetro.
		/// </summary>
		/// <param name="pbreaks"> as quebras de páginas </param>
		/// <param name="pageNr"> a página atual </param>
		/// <param name="caret"> a posição da caret </param>
		private static bool isCaretOnPage(PageBreaks pbreaks, SybeliaDocPage pageNr, RSCaret caret)
		{
			// The caret is on the page when it is not before the break that starts the page and is
			// before the break that ends it. The first page has no start check, and the last page
			// has no end check.
			bool pass = true;
			bool startOk = false;
			bool endOk = false;
			int startPageinx;
			if (pageNr.isFirst())
			{
				startOk = true;
				startPageinx = 0;
			}
			else if (pageNr.isAfterPBreak())
			{
				RSLinePtr endPageBreak = pbreaks.getPtrs().get(pageNr.asAfterPBreak());
				// startPageinx is this page's 0-based number, which is also the index of the break
				// that ends it.
				startPageinx = pageNr.asAfterPBreak() + 1;
				// XOR with pass, which is true, negates the comparison, so startOk means the caret
				// is not before the starting break.
				startOk = PBreaksCaretComparator.isAfter(endPageBreak,
							 startPageinx, caret) ^ pass;
			}
			else
			{
				throw SybeliaErr.err();
			}
			// The last page has no ending break.
			if (startPageinx == pbreaks.getPtrs().size())
			{
				endOk = true;
			}
			else
			{
				RSLinePtr pagePtr = pbreaks.getPtrs().get(startPageinx);
				endOk = PBreaksCaretComparator.isAfter(pagePtr,
						  startPageinx + 1, caret);
			}
			return startOk && endOk;
		}

		private static RSLinePtr getBreakForPage(SybeliaDocPage pageNr, PageBreaks pbreaks)
		{
			RSLinePtr fromBreak;
			if (pageNr.isFirst())
			{
				fromBreak = beginingPageBreak();
			}
			else if (pageNr.isAfterPBreak())
			{
				fromBreak = pbreaks.getPtrs().get(pageNr.asAfterPBreak());
			}
			else
			{
				throw SybeliaErr.err();
			}
			return fromBreak;
		}

		/// <summary>
		/// Used when the content ends on this page. For the first page, the breaks are emptied and
		/// only its header limit is kept. For the page after break k, its header limit is set at
		/// k+1, and breaks above k are removed together with header limits at i+1. For example, 5
		/// breaks with k=2 removes breaks 4 and 3 and header limits 5 and 4, leaving 4 pages.
		/// </summary>
		private static PageBreaks removeBreaksAfterEnd(SybeliaDocPage pageNr, HeadersLimit hfLimit, PageBreaks breaks)
		{
			HeadersLimits hf;
			RSLinePtrs ptrs;
			if (pageNr.isFirst())
			{
				hf = HeadersLimits.EMPTY.add(hfLimit);
				ptrs = RSLinePtrs.EMPTY;
			}
			else if (pageNr.isAfterPBreak())
			{
				ptrs = breaks.getPtrs();
				hf = breaks.getHeadersLimits();
				hf = hf.put(pageNr.asAfterPBreak() + 1, hfLimit);

				int s = ptrs.size();
				if (s > pageNr.asAfterPBreak())
				{
					// Removing from the top down keeps the lower indices valid while the loop
					// runs.
					for (int i = s - 1; i > pageNr.asAfterPBreak(); i--)
					{
						ptrs = ptrs.remove(i);
						hf = hf.remove(i + 1);
					}
				}
			}
			else
			{
				throw SybeliaErr.err();
			}
			PageBreaks ret = breaks.setPtrs(ptrs).setHeadersLimits(hf);

			return ret;

		}

		/// <summary>
		/// index is this page's number plus one. The break at index-1 ends this page, and the
		/// breaks from index on belong to later pages.
		/// </summary>
		private static PageBreaks insertNewBreak(SybeliaDocPage pageNr, HeadersLimit hfLimit, RSLinePtr ptr, PageBreaks breaks)
		{
			int index;

			if (pageNr.isFirst())
			{
				index = 1;
			}
			else if (pageNr.isAfterPBreak())
			{
				index = pageNr.asAfterPBreak() + 2;
			}
			else
			{
				throw SybeliaErr.err();
			}

			breaks = updateAt(index - 1, breaks, hfLimit, ptr);
			breaks = preserveOrder(index, ptr, breaks);

			return breaks;
		}

		/// <summary>
		/// Break i and header limit i are kept in step. When i is not below the current size, both
		/// are appended instead of replaced.
		/// </summary>
		private static PageBreaks updateAt(int index, PageBreaks breaks, HeadersLimit hfLimit, RSLinePtr ptr)
		{
			RSLinePtrs ptrs = breaks.getPtrs();
			HeadersLimits hfs = breaks.getHeadersLimits();
			if (index < ptrs.size())
			{
				ptrs = ptrs.put(index, ptr);
				hfs = hfs.put(index, hfLimit);
			}
			else
			{
				ptrs = ptrs.add(ptr);
				hfs = hfs.add(hfLimit);
			}
			PageBreaks ret = breaks.setPtrs(ptrs).setHeadersLimits(hfs);
			return ret;
		}

		/// <summary>
		/// Drops the breaks that follow the new break, starting at start, while they come at or
		/// before it. It stops at the first break that lies after the new one, so the list stays in
		/// order. Each removed break at i also removes header limit i+1.
		/// </summary>
		private static PageBreaks preserveOrder(int start, RSLinePtr ptr, PageBreaks breaks)
		{
			bool before = true;
			RSLinePtrs ptrs = breaks.getPtrs();
			HeadersLimits hlimits = breaks.getHeadersLimits();
			bool notProcessed = false;
			while (start < ptrs.size() && !notProcessed)
			{
				java.lang.Boolean before1 = PBreaksComparator.tryIsBeforeOrEqual(ptrs.get(start), ptr);
				// A break that cannot be compared with the new one is removed as well.
				if (before1 == null || before1.booleanValue() == before)
				{
					ptrs = ptrs.remove(start);
					hlimits = hlimits.remove(start + 1);
				}
				else
				{
					notProcessed = true;
				}
			}
			PageBreaks ret = breaks.setPtrs(ptrs).setHeadersLimits(hlimits);
			return ret;
		}

		private static SybeliaDocWithFirstDirty mkSybeliaDocWithFirstDirty(SybeliaDocWithBreaks doc, FirstDirtyPageNr dirty)
		{
			return SybeliaDocWithFirstDirty.create(doc, dirty);
		}

		private static SybeliaDocWithBreaks mkSybeliaDoc(ReportWithData rd, LPage page, PageBreaks pbreaks, SybeliaDocPage pageNo, RSCaret caret)
		{
			PageDim pdim = rd.getReport().getPageSize();
			int pageNumber = getPageNumberAsInt(pageNo);
			long widthPg = toLogPx(pdim.getWidth());
			long heightPg = toLogPx(pdim.getHeight());
			// The size is converted to logical pixels. The page count is the number of breaks plus
			// one.
			SybeliaDoc gv = SybeliaDoc.create(widthPg, heightPg, page, pbreaks.getPtrs().size() + 1, pageNumber);
			bool isOp = isCaretOnPage(pbreaks, pageNo, caret);
			SybeliaDocWithBreaks gc = SybeliaDocWithBreaks.create(gv, pbreaks, isOp);
			return gc;
		}

		private static RSLinePtr beginingPageBreak()
		{
			RSLinePtr br = RSLinePtr.create(0, LineType.createBeforeElem());
			return br;
		}

		private static long toLogPx(Length length)
		{
			return LengthHelper.calcLogPx(length);
		}

		/// <summary>
		/// The first page is 0, and the page after break k is k+1.
		/// </summary>
		private static int getPageNumberAsInt(SybeliaDocPage pageNr)
		{
			int pageNo;
			if (pageNr.isFirst())
			{
				pageNo = 0;
			}
			else if (pageNr.isAfterPBreak())
			{
				pageNo = pageNr.asAfterPBreak() + 1;
			}
			else
			{
				throw SybeliaErr.err();
			}
			return pageNo;
		}

		/// <summary>
		/// Turns a 0-based page number back into a page, or returns null when it lies past the last
		/// page. For example, with 2 breaks, pages 0 to 2 are valid, and 3 gives null because 2
		/// &lt; 2 fails.
		/// </summary>
		public static SybeliaDocPage tryGetPageNumberAsPage(int page, PageBreaks pbreaks)
		{
			SybeliaDocPage ret;
			if (page == 0)
			{
				ret = SybeliaDocPage.createFirst();
			}
			else if (page - 1 < pbreaks.getPtrs().size())
			{
				// página -1 após a página 0, legal algoritmo
				ret = SybeliaDocPage.createAfterPBreak(page - 1);
			}
			else
			{
				// página inválida
				ret = null;
			}
			return ret;
		}

	} // fim de classe PBreaksLayouter

}
