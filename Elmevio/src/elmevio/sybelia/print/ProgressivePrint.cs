/*
 * Prints a report in small resumable steps, each call to printStep turning one immutable
 * PrintingState into the next and wrapping it in a new SybeliaProgressivePrintDoc with the same
 * report data. The first layout phase walks the report from its start and records one page limit
 * per step until the break it reaches is the end. The second phase restarts from the start and
 * lays out one page per step along those limits. The draw phase renders one laid-out page per
 * step, and the finished state holds the complete PrintDoc. Callers repeat printStep until
 * isPrintFinished and can read a partial PrintDoc and progress counts at any point.
 */
using ocean.common;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.@base;
using elmevio.sybelia.common;
using elmevio.reportschema;
using elmevio.renderschema;
using elmevio.sybelia.ldom.impl;
using elmevio.sybelia.ldom.intf;
using elmevio.sybelia.layout;
using elmevio.sybelia.draw;
using elmevio.sybelia.impltypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.sybelia.print
{
	public class ProgressivePrint
	{
		/// <summary>
		/// Text measurer handed to every Layouter call in both layout phases.
		/// </summary>
		private readonly TextMetrics tm;

		public ProgressivePrint(TextMetrics tm)
		{
			this.tm = tm;
		}

		public virtual SybeliaProgressivePrintDoc createPrinting(ReportWithData rd)
		{
			SybeliaProgressivePrintDoc printDoc = SybeliaProgressivePrintDoc.create(
				rd, PrintingState.createInit());
			return printDoc;
		}

		/// <summary>
		/// In the finished state the same document object is returned unchanged, so extra calls do
		/// no further work; any state kind not handled here throws.
		/// </summary>
		public virtual SybeliaProgressivePrintDoc printStep(SybeliaProgressivePrintDoc doc)
		{
			ReportWithData rd = doc.getReportWithData();
			PrintingState state = doc.getState();
			SybeliaProgressivePrintDoc updatedDoc;

			if (state.isInit())
			{
				updatedDoc = SybeliaProgressivePrintDoc.create(rd,
					processInitStep(rd) );
			}
			else if (state.isLayoutStep1() )
			{
				updatedDoc = SybeliaProgressivePrintDoc.create(rd,
					processLayoutStep1(rd, state.asLayoutStep1()) );
			}
			else if (state.isLayoutStep2())
			{
				updatedDoc = SybeliaProgressivePrintDoc.create(rd,
					processLayoutStep2(rd, state.asLayoutStep2()) );
			}
			else if (state.isDrawStep())
			{
				updatedDoc = SybeliaProgressivePrintDoc.create(rd,
					processDrawStep(rd, state.asDrawStep()) );
			}
			else if (state.isFinished())
			{
				updatedDoc = doc;
			}
			else
			{
				throw Err.errM(state);
			}

			return updatedDoc;
		}

		/// <summary>
		/// Builds the document from the pages drawn so far, with page size, orientation and margin
		/// taken from the layout.
		/// </summary>
		private static PrintDoc createPrintDoc(PrintDocPages pages, PrintLayout layout)
		{
			RSPageOrient pageOrient = layout.getRd().getReport().getPageSize().getOrient();
			RenderDocDim renderDocDim = RenderDocHelper.createRenderDocDim(
				layout.getPageWidth(), layout.getPageHeight(), pageOrient,
				layout.getMargin());
			PrintDoc printDoc = PrintDoc.create(pages, renderDocDim);
			return printDoc;
		}

		/// <summary>
		/// Used before any page is drawn: a layout with no pages is built only to derive the page
		/// dimensions, so the result has those dimensions and no pages.
		/// </summary>
		private static PrintDoc createPrintDoc(ReportWithData rd)
		{
			PrintLayout printLayout = mkPrintLayout(LPages.EMPTY, rd);
			RSPageOrient pageOrient = printLayout.getRd().getReport().getPageSize().getOrient();
			RenderDocDim renderDocDim = RenderDocHelper.createRenderDocDim(
				printLayout.getPageWidth(), printLayout.getPageHeight(), pageOrient,
				printLayout.getMargin());
			PrintDoc printDoc = PrintDoc.create(PrintDocPages.EMPTY, renderDocDim);
			return printDoc;
		}

		/// <summary>
		/// The count of pages already drawn is the index of the next page to draw. With 3 laid-out
		/// pages and 2 drawn, page index 2 is drawn as page number 3 of 3; the next call sees 3 ==
		/// 3 and returns the finished state holding all pages.
		/// </summary>
		private PrintingState processDrawStep(ReportWithData rd, DrawStep step)
		{
			PrintLayout layout = step.getLayout();
			PrintDocPages pages = step.getPages();
			DrawParams drawParams = DrawParams.create(false, false, DisplayMode.createDocument());

			int pageIndex = pages.size();
			if (pageIndex == layout.getPages().size())
			{
				return PrintingState.createFinished(createPrintDoc(pages, layout));
			}
			else
			{
				LDOM.LPageObj pageObj = new LPageObjImpl(layout.getRd(), layout.getPages().get(pageIndex),
					layout.getPageHeight(), layout.getPageWidth(), pageIndex + 1, layout.getPages().size() );
				pages = pages.add(
					PrintDocPage.create(
						RegionDraw.drawPage(pageObj, drawParams) ) );
				return PrintingState.createDrawStep(DrawStep.create(
						pages,
						layout) );
			}
		}

		/// <summary>
		/// Converts a report length to logical pixels through LengthHelper.calcLogPx; the layout
		/// works in these units.
		/// </summary>
		private static long toLogPx(Length length)
		{
			long logPx = LengthHelper.calcLogPx(length);
			return logPx;
		}

		/// <summary>
		/// Page width and height come from the report's page size in logical pixels, and the margin
		/// is passed on as the report holds it.
		/// </summary>
		private static PrintLayout mkPrintLayout(LPages pages, ReportWithData rd)
		{
			PrintLayout layout = PrintLayout.create(pages,
				toLogPx(rd.getReport().getPageSize().getWidth() ),
				toLogPx(rd.getReport().getPageSize().getHeight() ),
				rd.getReport().getMargin(), rd);
			return layout;
		}

		/// <summary>
		/// pageNr is 1-based, so the limit for the page being laid out is at index pageNr - 1.
		/// </summary>
		private PrintingState processLayoutStep2(ReportWithData rd, LayoutStep2 step)
		{
			PageLimits limits = step.getLimits();
			int limitsLen = limits.size();

			LBreak currBreak = step.getCurrentBreak();
			LPages pages = step.getPages();
			int pageNr = step.getPageNr();

			// The end marker is reached once the last limit's next break has been followed, so
			// every page has been laid out and drawing starts with no pages.
			if (currBreak.isEnd() )
			{ //report was layouted, print it
				return PrintingState.createDrawStep(DrawStep.create(
						PrintDocPages.EMPTY,
						mkPrintLayout(pages, rd) ) );
			}
			else if (currBreak.isBreak() )
			{
				PageLimit limit = limits.get(pageNr - 1);
				// The total limit count is passed as the page count, since phase one already fixed
				// how many pages there are.
				PageWithNextBreak pageAndNext = Layouter.layoutPageForPrinting(tm, rd,
					currBreak.asBreak(), pageNr, limitsLen, limit);
				pages = pages.add(pageAndNext.getPage() );
				// The next break is taken from the limit computed in phase one rather than from
				// the new layout, so both phases cut pages at the same points.
				currBreak = limit.getNext();
				pageNr++;
				return PrintingState.createLayoutStep2( LayoutStep2.create(
						limits, currBreak, pages, pageNr) );
			}
			else
			{
				throw Err.errM(currBreak);
			}
		}

		private PrintingState processLayoutStep1(ReportWithData rd, LayoutStep1 step)
		{
			LBreak currBreak = step.getCurrentBreak();
			PageLimits limits = step.getLimits();

			if (currBreak.isEnd() )
			{
				return PrintingState.createLayoutStep2(LayoutStep2.create(
						step.getLimits(), beginingPageBreak(), LPages.EMPTY, 1) );
			}
			else if (currBreak.isBreak() )
			{
				// The first flag is true only when no limits exist yet, that is, for the first
				// page.
				PageWithNextBreak pageAndNext = Layouter.calculatePBreak(
					tm, rd, currBreak.asBreak(),
					limits.size() == 0, false, false);
				currBreak = pageAndNext.getLimit().getNext();
				limits = limits.add(pageAndNext.getLimit() );
				return PrintingState.createLayoutStep1(LayoutStep1.create(
						currBreak, limits) );
			}
			else
			{
				throw Err.errM(currBreak);
			}
		}

		/// <summary>
		/// A break placed before element 0, the position both layout phases start from.
		/// </summary>
		private static LBreak beginingPageBreak()
		{
			LBreak retVal = LBreak.createBreak(
				RSLinePtr.create(0, LineType.createBeforeElem() ) );
			return retVal;
		}

		private PrintingState processInitStep(ReportWithData rd)
		{
			LBreak brkStart = beginingPageBreak();
			PageLimits emptyLimits = PageLimits.EMPTY;
			PrintingState ps = PrintingState.createLayoutStep1(LayoutStep1.create(
					brkStart, emptyLimits) );
			return ps;
		}

		/// <summary>
		/// True only for the finished state; every other known state is still in progress, and an
		/// unknown state throws.
		/// </summary>
		public virtual bool isPrintFinished(SybeliaProgressivePrintDoc doc)
		{
			PrintingState state = doc.getState();
			bool retVal;
			if (state.isInit() )
			{
				retVal = false;
			}
			else if (state.isLayoutStep1() )
			{
				retVal = false;
			}
			else if (state.isLayoutStep2() )
			{
				retVal = false;
			}
			else if (state.isDrawStep() )
			{
				retVal = false;
			}
			else if (state.isFinished() )
			{
				retVal = true;
			}
			else
			{
				throw Err.errM(state);
			}
			return retVal;
		}

		/// <summary>
		/// Before drawing starts, the result has the page dimensions but no pages; during drawing
		/// it holds the pages drawn so far.
		/// </summary>
		public virtual PrintDoc extractPrintDoc(SybeliaProgressivePrintDoc doc)
		{
			PrintingState state = doc.getState();
			PrintDoc printDoc;

			if (state.isInit() )
			{
				printDoc = createPrintDoc(doc.getReportWithData() );
			}
			else if (state.isLayoutStep1() )
			{
				printDoc = createPrintDoc(doc.getReportWithData() );
			}
			else if (state.isLayoutStep2() )
			{
				printDoc = createPrintDoc(doc.getReportWithData() );
			}
			else if (state.isDrawStep() )
			{
				printDoc = createPrintDoc(state.asDrawStep().getPages(),
					state.asDrawStep().getLayout() );
			}
			else if (state.isFinished() )
			{
				printDoc = state.asFinished();
			}
			else
			{
				throw Err.errM(state);
			}

			return printDoc;
		}

		/// <summary>
		/// The step number is 1-based and counts the step in progress. In phase one the total is
		/// unknown because the page count is not known yet; later it is the page count. For
		/// example, phase two with 2 of 5 pages laid out reports step 3 of 5.
		/// </summary>
		public virtual PrintProgressState extractPrintState(SybeliaProgressivePrintDoc doc)
		{
			PrintingState state = doc.getState();
			PrintProgressState printProgressState;
			if (state.isInit() )
			{
				printProgressState = PrintProgressState.create(
					PrintPhase.createLayoutStep1(), 1,
					StepCount.createUnknown() );
			}
			else if (state.isLayoutStep1() )
			{
				printProgressState = PrintProgressState.create(
					PrintPhase.createLayoutStep1(),
					1 + state.asLayoutStep1().getLimits().size(),
					StepCount.createUnknown() );
			}
			else if (state.isLayoutStep2() )
			{
				printProgressState = PrintProgressState.create(
					PrintPhase.createLayoutStep2(), 1 + state.asLayoutStep2().getPages().size(),
					StepCount.createKnown(state.asLayoutStep2().getLimits().size() ) );
			}
			else if (state.isDrawStep() )
			{
				printProgressState = PrintProgressState.create(
					PrintPhase.createDraw(),
					1 + state.asDrawStep().getPages().size(),
					StepCount.createKnown(state.asDrawStep().getLayout().getPages().size() ) );
			}
			else if (state.isFinished() )
			{
				printProgressState = PrintProgressState.create(
					PrintPhase.createFinished(), 1, StepCount.createKnown(1) );
			}
			else
			{
				throw Err.errM(state);
			}

			return printProgressState;
		}

	}
}
