/*
 * Gives callers one entry point for page-break layout and caret movement. The layout calls pass
 * straight through to PBreaksLayouter. moveCaret and moveCaretForSelection first lay out the page
 * that holds the caret and wrap it as an LPageObj. They then build a PBreaksPagesIterator, behind
 * an adapter, so that CaretWalk can step onto neighbouring pages when a move crosses a page edge.
 */
using System.Runtime.CompilerServices;
using ocean.common;
using elmevio.sybelia.common;
using elmevio.sybelia.ldom.intf;
using elmevio.sybelia.ldom.impl;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.caret.walk;
using elmevio.sybelia.caret;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.sybelia.pbreaks
{
	public class PBreaksSybelia
	{
		public static SybeliaDocWithBreaks layoutPage(TextMetrics tm, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, SybeliaDocPage pageNr, RSCaret caret, bool editHeaderFooter)
		{
			SybeliaDocWithBreaks a = PBreaksLayouter.layoutPage(tm, cache, rd, pbreaks, pageNr, caret, editHeaderFooter);
			return a;
		}
		public static SybeliaDocWithBreaks layoutPageWithCaret(TextMetrics tm, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, RSCaret caret)
		{
			SybeliaDocWithBreaks a = PBreaksLayouter.layoutPageWithCaret(tm, cache, rd, pbreaks, caret);
			return a;
		}
		public static SybeliaDocWithFirstDirty layoutFirstDirtyPage(TextMetrics tm, int firstDirty, SybeliaDocCache cache, ReportWithData rd, PageBreaks pbreaks, RSCaret caret, bool editHeaderFooter)
		{
			SybeliaDocWithFirstDirty a = PBreaksLayouter.layoutFirstDirtyPage(tm, firstDirty, cache, rd, pbreaks, caret, editHeaderFooter);
			return a;
		}
		private static CaretWalk.FullPagesIterator createFullPagesIterator(PBreaksPagesIterator pbci)
		{
			CaretWalk.FullPagesIterator a = new PBreaksSybelia.PagesIteratorAdapter(pbci);
			return a;
		}

        /// <summary>
        /// Adapts PBreaksPagesIterator to the CaretWalk.FullPagesIterator contract by passing each
        /// request through and returning its result unchanged.
        /// </summary>
        public class PagesIteratorAdapter : CaretWalk.FullPagesIterator
        {
            public readonly PBreaksPagesIterator pagesIterator;

            public virtual LDOM.LPageObj tryGetNextPage()
            {
                LDOM.LPageObj a = pagesIterator.tryGetNextPage();
                return a;
            }
            public virtual LDOM.LPageObj tryGetPrevPage()
            {
                LDOM.LPageObj a = pagesIterator.tryGetPrevPage();
                return a;
            }
            public PagesIteratorAdapter(PBreaksPagesIterator pagesIterator)
            {
                this.pagesIterator = pagesIterator;
            }
        }
		/// <summary>
		/// The page is laid out around the caret first. That same layout seeds the page iterator,
		/// so walking to adjacent pages starts from the caret's page.
		/// </summary>
		public static RSCaret moveCaret(ReportWithData rd, PageBreaks pbreaks, TextMetrics tm, SybeliaDocCache cache, RSCaret caret, MoveCmd move)
		{
			SybeliaDocWithBreaks a = PBreaksSybelia.layoutPageWithCaret(tm, cache, rd, pbreaks, caret);
            LDOM.LPageObj b = new LPageObjImpl(rd, a.getSybeliaDoc());
            PBreaksPagesIterator c = new PBreaksPagesIterator(tm, cache, rd, caret, a);
			CaretWalk.FullPagesIterator d = PBreaksSybelia.createFullPagesIterator(c);
			RSCaret e;
			// If the laid-out page does not contain the caret, no walk is attempted and the caret
			// is returned as given.
			if (a.getHasCaret())
			{
				e = CaretWalk.moveCaret(b, caret, move, d, tm);
			}
			else
			{
				e = caret;
			}
			return e;
		}
		public static RSCaret moveCaretForSelection(ReportWithData rd, PageBreaks pbreaks, TextMetrics tm, SybeliaDocCache cache, CaretPos caret, MoveCmd move)
		{
			// Only the selection's end is used to pick and lay out the page, because that end is
			// what moves.
			RSCaret a = caret.getEnd();
			SybeliaDocWithBreaks b = PBreaksSybelia.layoutPageWithCaret(tm, cache, rd, pbreaks, a);
            LDOM.LPageObj c = new LPageObjImpl(rd, b.getSybeliaDoc());
            PBreaksPagesIterator d = new PBreaksPagesIterator(tm, cache, rd, a, b);
			CaretWalk.FullPagesIterator e = PBreaksSybelia.createFullPagesIterator(d);
			RSCaret f;
			if (b.getHasCaret())
			{
				f = CaretWalk.moveCaretForSelection(rd, c, caret, move, e, tm);
			}
			else
			{
				// Without a caret on the page, the result is the selection end itself, not the
				// whole CaretPos.
				f = a;
			}
			return f;
		}
		public static SybeliaDocPage tryGetPageNumberAsPage(int page, PageBreaks pbreaks)
		{
			SybeliaDocPage a = PBreaksLayouter.tryGetPageNumberAsPage(page, pbreaks);
			return a;
		}
		public static PageBreaks mkEmptyPageBreaks()
		{
			// Builds breaks with no line pointers, a single HeadersLimit made from two zero values
			// and a first dirty page number of 0.
			PageBreaks a = PageBreaks.create(RSLinePtrs.EMPTY, HeadersLimits.EMPTY.add(HeadersLimit.create(((long)0), ((long)0))), FirstDirtyPageNr.createNumber(0));
			return a;
		}
		public PBreaksSybelia()
		{
		}
	}
}
