/*
 * Steps one page forward or back from the last laid-out page, but only when the caret is in main
 * content. Each step lays out the target page through PBreaksLayouter and replaces the stored
 * result. The next step therefore starts from the new page and uses its updated breaks.
 */
using elmevio.sybelia.common;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.ldom.intf;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
using elmevio.sybelia.ldom.impl;


namespace elmevio.sybelia.pbreaks
{
	/// <summary>
	/// Iterador para percorrer os objetos LPage sobre o RHX, em função
	/// do tipo de ponteiro que contém </summary>
	public class PBreaksPagesIterator
	{

		private readonly TextMetrics tm;
		private readonly SybeliaDocCache cache;
		private readonly ReportWithData rd;
		private readonly RSCaret caret;
		/// <summary>
		/// This is the current page and its breaks. It changes on every successful step.
		/// </summary>
		private SybeliaDocWithBreaks gc;

		public PBreaksPagesIterator(TextMetrics tm, SybeliaDocCache cache, ReportWithData rd, RSCaret caret, SybeliaDocWithBreaks gc)
		{
			this.tm = tm;
			this.cache = cache;
			this.rd = rd;
			this.caret = caret;
			this.gc = gc;
		}

		private SybeliaDocPage tryGetNextSybeliaDocPage()
		{
			// For page p, the next page starts at break p. For example, from page 2 the next page
			// is AfterPBreak(2), which is page 3.
			int pgo = gc.getSybeliaDoc().getPageNumber();
			int newPgo = pgo;
			SybeliaDocPage newSybeliaPgNo;

			// The last page, whose number equals the break count, has no next page.
			if (newPgo < gc.getPbreaks().getPtrs().size())
			{
				newSybeliaPgNo = SybeliaDocPage.createAfterPBreak(newPgo);
			}
			else
			{
				// última página não tem quebra
				newSybeliaPgNo = null;
			}
			return newSybeliaPgNo;
		}

		private SybeliaDocPage tryGetPrevSybeliaDocPage()
		{
			int pgo = gc.getSybeliaDoc().getPageNumber();
			SybeliaDocPage newSybeliaPgNo;
			if (pgo == 0)
			{
				newSybeliaPgNo = null;
			}
			else
			{
				// For page p, the previous page starts at break p-2. For example, page 3 goes to
				// AfterPBreak(1), and page 1 gives -1, which means the first page.
				int newPgo = pgo - 2;
				if (newPgo >= 0)
				{
					newSybeliaPgNo = SybeliaDocPage.createAfterPBreak(newPgo);
				}
				else
				{
					// newPgo == -1
					newSybeliaPgNo = SybeliaDocPage.createFirst();
				}
			}

			return newSybeliaPgNo;
		}

		public virtual LDOM.LPageObj tryGetNextPage()
		{
			SybeliaDocPage pageNo = tryGetNextSybeliaDocPage();
			LDOM.LPageObj page;
			if (pageNo == null)
			{
				page = null;
			}
			else
			{

				page = tryGetLPageObj(pageNo);
			}
			return page;
		}

		public virtual LDOM.LPageObj tryGetPrevPage()
		{
			SybeliaDocPage pageNo = tryGetPrevSybeliaDocPage();
			LDOM.LPageObj page;
			if (pageNo == null)
			{
				page = null;
			}
			else
			{
				page = tryGetLPageObj(pageNo);
			}
			return page;
		}

		private LDOM.LPageObj tryGetLPageObj(SybeliaDocPage pageNo)
		{
			ReportElemPtr kind = this.caret.getPrefix().getKind();
			LDOM.LPageObj page;
			if (kind.isMainContent())
			{
				// Header/footer editing is always off here.
				gc = PBreaksLayouter.layoutPage(tm, cache, rd, gc.getPbreaks(), pageNo, this.caret, false);
				page = new LPageObjImpl(rd, gc.getSybeliaDoc());
			}
			else if (kind.isFooter())
			{
				// Header and footer carets give null, and gc stays as it is.
				page = null;
			}
			else if (kind.isHeader())
			{
				page = null;
			}
			else
			{
				throw Err.errM(kind);
			}
			return page;
		}

	} // fim de classe PBreaksPagesIterator

}
