/*
 * A state machine that advances rendering of the report view by one step per updateView call. The
 * render state is Valid, DrawPage, RefreshVisible or LayoutDirty. The first-dirty-page marker
 * (kept inside the page breaks) and the caret render state (page, searching, goToCaret) also live
 * in ELState. updateDrawing, updateViewportWindow and caretStateChange choose the next state.
 * updateView then does one unit of work: a caret search, drawing one page, laying out the first
 * dirty page, or refreshing one page. The usual cycle is DrawPage over the visible pages, then
 * LayoutDirty until no page is dirty, then RefreshVisible, then Valid.
 */
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.logic.common;
using elmevio.logic.intf.types;
using elmevio.renderschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.logic.impl
{
	public class RenderAutomaton
	{
		private readonly Sybelia sybelia;

		public RenderAutomaton( Sybelia sybelia )
		{
			this.sybelia = sybelia;
		}

		/// <summary>
		/// Each goto helper sets the render state, then the dirty marker, then calls updateState
		/// last, because needUpdate and caret validity are computed from the values just written.
		/// </summary>
		private ELState gotoDrawPage( ELState els, FirstDirtyPageNr dirty, CurrentPageNo page, int progress )
		{
			RenderState state = RenderState.mkDrawPage( page, progress );
			els = els.setRenderState( state );
			els = updateFirstDirty( els, dirty );
			els = updateState( els );
			return els;
		}

		private ELState gotoLayoutDirty( ELState els, FirstDirtyPageNr dirty, CurrentPageNo page )
		{
			RenderState state = RenderState.mkLayoutDirty( page );
			els = els.setRenderState( state );
			els = updateFirstDirty( els, dirty );
			els = updateState( els );
			return els;
		}

		private ELState gotoValid( ELState els, CurrentPageNo page )
		{
			RenderState state = RenderState.createValid( page );
			els = els.setRenderState( state );
			els = updateFirstDirty( els, FirstDirtyPageNr.createNone() );
			els = updateState( els );
			return els;
		}

		/// <summary>
		/// Marks the caret as searching, with the third argument true, and keeps its last known
		/// page, so the next updateView runs findCaret instead of a render step.
		/// </summary>
		private ELState gotoFindCaret( ELState els, bool goToCaret )
		{
			RenderCaretState rcs = els.getCaretState().getRcs();
			els = this.setRCS( els, RenderCaretState.create( rcs.getPage(), goToCaret, true ) );
			els = updateState( els );
			return els;
		}

		private ELState setRCS( ELState els, RenderCaretState rcs )
		{
			ELState elsOut = els.setCaretState( els.getCaretState().setRcs( rcs ) );
			return elsOut;
		}

		private ELState gotoRefreshVisible( ELState els, CurrentPageNo page, int progress )
		{
			RenderState state = RenderState.mkRefreshVisible( page, progress );
			els = els.setRenderState( state );
			els = updateFirstDirty( els, FirstDirtyPageNr.createNone() );
			els = updateState( els );
			return els;
		}

		/// <summary>
		/// A true flag starts a caret search. A false flag only clears goToCaret on the caret
		/// state, without starting a search or recomputing needUpdate.
		/// </summary>
		public virtual ELState caretStateChange( ELState els, bool goToCaret )
		{
			ELState state;
			if( goToCaret )
			{
				state = this.gotoFindCaret( els, goToCaret );
			}
			else
			{
				RenderCaretState rcs = els.getCaretState().getRcs();
				state = this.setRCS( els, rcs.setGoToCaret( goToCaret ) );
			}
			return state;
		}
		/// <summary>
		/// Lays out the page holding the caret end and stores the resulting breaks. If that page
		/// holds the caret, searching ends and the caret page is recorded; otherwise the search
		/// flag is set again, so the next updateView continues the search.
		/// </summary>
		private ELState findCaret( ELState els, bool goToCaret )
		{
			SybeliaDocWithBreaks sybeliaDoc = this.sybelia.layoutPageWithCaret( ELStateHelper.getReportWithData( els ), els.getState().getPBreaks(), ELStateHelper.getCaretPos( els ).getEnd() );
			els = els.setState( els.getState().setPBreaks( sybeliaDoc.getPbreaks() ) );
			if( sybeliaDoc.getHasCaret() )
			{
				els = this.setRCS( els, RenderCaretState.create( sybeliaDoc.getSybeliaDoc().getPageNumber(), goToCaret, false ) );
			}
			else
			{
				els = this.gotoFindCaret( els, goToCaret );
			}
			return els;
		}

		/// <summary>
		/// Restarts drawing at progress 0 from the current first page after refreshing the document
		/// dimensions. needLayout sets page 0 as dirty, so every page is laid out again once
		/// drawing ends; otherwise the existing marker is kept.
		/// </summary>
		public virtual ELState updateDrawing( ELState els, bool needLayout )
		{
			els = this.updateRenderDocDim( els );
			RenderState state = els.getRenderState();
			FirstDirtyPageNr dirty = needLayout ? FirstDirtyPageNr.createNumber( 0 ) : this.getFirstDirty( els );
			ELState res = this.gotoDrawPage( els, dirty, this.getCurrentPage( state ), 0 );
			return res;
		}
		/// <summary>
		/// When the first page changes, drawing restarts from the new first page with the new
		/// visible count. Otherwise only the visible count is handled, by setVisiblePages.
		/// </summary>
		public virtual ELState updateViewportWindow( ELState els, int firstPageNo, int visiblePages )
		{
			RenderState state = els.getRenderState();
			int currentFirstPageNo = this.getCurrentPage( state ).getPage();
			if( currentFirstPageNo != firstPageNo )
			{
				els = els.setVisiblePages( visiblePages );
				els = this.gotoDrawPage( els, this.getFirstDirty( els ), CurrentPageNo.create( firstPageNo ), 0 );
			}
			else
			{
				els = this.setVisiblePages( els, visiblePages );
			}
			return els;
		}
		/// <summary>
		/// An unchanged count leaves the state untouched. Valid and RefreshVisible restart drawing
		/// with no dirty pages, while LayoutDirty restarts it and keeps its marker. DrawPage just
		/// continues, because its bounds read the new count on its next step.
		/// </summary>
		private ELState setVisiblePages( ELState els, int visiblePages )
		{
			int oldVisiblePages = els.getVisiblePages();
			ELState res;
			if( visiblePages == oldVisiblePages )
			{
				res = els;
			}
			else
			{
				els = els.setVisiblePages( visiblePages );
				RenderState state = els.getRenderState();
				if( state.isValid() )
				{
					els = this.gotoDrawPage( els, FirstDirtyPageNr.createNone(), state.asValid(), 0 );
				}
				else if( state.isDrawPage() )
				{
					//do nothing
				}
				else if( state.isRefreshVisible() )
				{
					els = this.gotoDrawPage( els, FirstDirtyPageNr.createNone(), state.asRefreshVisible().getCurrentPage(), 0 );
				}
				else if( state.isLayoutDirty() )
				{
					els = this.gotoDrawPage( els, this.getFirstDirty( els ), state.asLayoutDirty().getCurrentPage(), 0 );
				}
				else
				{
					throw Err.errM( state );
				}
				res = els;
			}
			return res;
		}

		/// <summary>
		/// A pending caret search takes precedence over every render step.
		/// </summary>
		public virtual ELState updateView( ELState els )
		{
			RenderCaretState rcs = els.getCaretState().getRcs();
			ELState newState;
			if( rcs.getSearching() )
			{
				els = this.findCaret( els, rcs.getGoToCaret() );
				newState = els;
			}
			else
			{
				RenderState state = els.getRenderState();
				if( state.isValid() )
				{
					// do nothing
				}
				else if( state.isDrawPage() )
				{
					els = this.drawPage( els, state.asDrawPage() );
				}
				else if( state.isRefreshVisible() )
				{
					els = this.refreshVisiblePage( els, state.asRefreshVisible() );
				}
				else if( state.isLayoutDirty() )
				{
					els = this.layoutDirty( els, state.asLayoutDirty() );
				}
				else
				{
					throw Err.errM( state );
				}
				newState = els;
			}
			return newState;
		}
		/// <summary>
		/// With nothing dirty, the state goes straight to Valid. Otherwise the first dirty page is
		/// laid out, the breaks and page count are stored, and the caret page is updated if that
		/// page holds the caret. The dirty marker returned by layout then chooses the next step:
		/// none starts RefreshVisible at progress 0 to redraw the visible pages with the final
		/// layout, and a number stays in LayoutDirty.
		/// </summary>
		private ELState layoutDirty( ELState els, LayoutDirtyState lds )
		{
			if( this.getFirstDirty( els ).isNone() )
			{
				els = this.gotoValid( els, lds.getCurrentPage() );
				return els;
			}
			int firstDirty = this.getFirstDirty( els ).asNumber();
			SybeliaDocWithFirstDirty res = this.sybelia.layoutFirstDirtyPage( ELStateHelper.getReportWithData( els ), firstDirty, els.getState().getPBreaks(), ELStateHelper.getCaretPos( els ).getEnd(), ELStateHelper.isHeaderFooterEdited( els ) );
			SybeliaDocWithBreaks sybeliaDoc = res.getDoc();
			els = els.setState( els.getState().setPBreaks( sybeliaDoc.getPbreaks() ) );
			RenderDoc doc = els.getView();
			els = els.setView( doc.setPagesCount( getPagesCount( sybeliaDoc ) ) );
			if( sybeliaDoc.getHasCaret() )
			{
				els = this.setRCS( els, els.getCaretState().getRcs().setPage( sybeliaDoc.getSybeliaDoc().getPageNumber() ) );
			}
			FirstDirtyPageNr newFirst = res.getFirstDirty();
			if( newFirst.isNone() )
			{
				els = this.gotoRefreshVisible( els, lds.getCurrentPage(), 0 );
			}
			else
			{
				els = this.gotoLayoutDirty( els, newFirst, lds.getCurrentPage() );
			}
			return els;
		}
		/// <summary>
		/// The current page plus the progress, for example current page 3 and progress 2 give page
		/// 5.
		/// </summary>
		private int getPageToDraw( DrawPageState dps )
		{
			int page = dps.getCurrentPage().getPage() + dps.getProgress();
			return page;
		}
		/// <summary>
		/// Draws one page, then either advances the progress or moves to LayoutDirty. It stops when
		/// the page does not exist or the progress exceeds the visible count. Trace with 2 visible
		/// pages starting at page 0: progress 0, 1 and 2 draw pages 0, 1 and 2, then 2+1&gt;2
		/// switches to LayoutDirty.
		/// </summary>
		private ELState drawPage( ELState els, DrawPageState dps )
		{
			int page = this.getPageToDraw( dps );
			SybeliaDocPage firstPage = this.sybelia.tryGetPageNumberAsPage( page, els.getState().getPBreaks() );
			if( firstPage == null || dps.getProgress() > els.getVisiblePages() )
			{
				els = this.gotoLayoutDirty( els, this.getFirstDirty( els ), dps.getCurrentPage() );
			}
			else
			{
				els = this.draw( els, dps, firstPage );
				if( dps.getProgress() + 1 > els.getVisiblePages() )
				{
					els = this.gotoLayoutDirty( els, this.getFirstDirty( els ), dps.getCurrentPage() );
				}
				else
				{
					els = this.gotoDrawPage( els, this.getFirstDirty( els ), dps.getCurrentPage(), dps.getProgress() + 1 );
				}
			}
			return els;
		}
		/// <summary>
		/// Uses the same page bounds as drawPage, but the sweep ends in Valid instead of
		/// LayoutDirty.
		/// </summary>
		private ELState refreshVisiblePage( ELState els, DrawPageState dps )
		{
			int page = this.getPageToDraw( dps );
			SybeliaDocPage firstPage = this.sybelia.tryGetPageNumberAsPage( page, els.getState().getPBreaks() );
			if( firstPage == null || dps.getProgress() > els.getVisiblePages() )
			{
				els = this.gotoValid( els, dps.getCurrentPage() );
			}
			else
			{
				els = this.draw( els, dps, firstPage );
				if( dps.getProgress() + 1 > els.getVisiblePages() )
				{
					els = this.gotoValid( els, dps.getCurrentPage() );
				}
				else
				{
					els = this.gotoRefreshVisible( els, dps.getCurrentPage(), dps.getProgress() + 1 );
				}
			}
			return els;
		}
		/// <summary>
		/// At progress 0, if the view starts at a different page, the whole view is rebuilt from
		/// the target page. Otherwise only the slot for this progress is replaced.
		/// </summary>
		private ELState draw( ELState els, DrawPageState dps, elmevio.reportschema.SybeliaDocPage pageNo )
		{
			SybeliaDocWithBreaks sybeliaDoc = this.sybelia.layoutPage( ELStateHelper.getReportWithData( els ), els.getState().getPBreaks(), pageNo, ELStateHelper.getCaretPos( els ).getEnd(), ELStateHelper.isHeaderFooterEdited( els ) );
			els = els.setState( els.getState().setPBreaks( sybeliaDoc.getPbreaks() ) );
			int pageToDraw = this.getPageToDraw( dps );
			if( dps.getProgress() == 0 && els.getView().getFirstPage() != pageToDraw )
			{
				els = this.drawDoc( els, sybeliaDoc, pageToDraw );
			}
			else
			{
				els = this.drawPage( els, sybeliaDoc, pageToDraw, dps.getProgress() );
			}
			return els;
		}
		private ELState updateRenderDocDim( ELState els )
		{
			RenderDocDim dim = this.sybelia.getRenderDocDim( ELStateHelper.getReport( els ) );
			ELState res = els.setView( els.getView().setDim( dim ) );
			return res;
		}
		/// <summary>
		/// Slot indices are relative to the view's first page. An existing slot is replaced, a slot
		/// equal to the size is appended, and a slot beyond the size is ignored.
		/// </summary>
		private ELState drawPage( ELState els, SybeliaDocWithBreaks sybeliaDoc, int pageToDraw, int progress )
		{
			ELOptions options = els.getOptions();
			RSChartElemPtr chartSelection = ELStateHelper.getChartSelection( els );
			RenderDocPage page = this.sybelia.drawPage( ELStateHelper.getReportWithData( els ), sybeliaDoc.getSybeliaDoc(), ELStateHelper.getCaretPos( els ), ELStateHelper.getVisSelections( els ), DragVisUtils.getVis( els.getDrag() ), options.getShowSpecialSigns(), options.getShowTableLines(), options.getShowAllVariables(), ELStateHelper.isHeaderFooterEdited( els ), pageToDraw, chartSelection );
			RenderDoc doc = els.getView();
			doc = doc.setPagesCount( getPagesCount( sybeliaDoc ) );
			RenderDocPages pages = doc.getPages();
			if( progress < pages.size() )
			{
				pages = pages.put( progress, page );
			}
			else if( progress == pages.size() )
			{
				pages = pages.add( page );
			}
			// Drops trailing slots whose absolute page number is at or above the page count. For
			// example, with first page 4, slots for pages 4 to 6 and a page count of 6, i starts
			// at 6 and removes index 2, then 6<=5 fails and the loop ends.
			for( int i = doc.getFirstPage() + pages.size() - 1; doc.getPagesCount() <= i; i-- )
			{
				pages = pages.remove( i - doc.getFirstPage() );
			}
			doc = doc.setPages( pages );
			els = els.setView( doc );
			return els;
		}
		private ELState drawDoc( ELState els, SybeliaDocWithBreaks sybeliaDoc, int currPage )
		{
			ELOptions options = els.getOptions();
			RSChartElemPtr chartSelection = ELStateHelper.getChartSelection( els );
			RenderDoc res = this.sybelia.drawDoc( ELStateHelper.getReportWithData( els ), sybeliaDoc.getSybeliaDoc(), ELStateHelper.getCaretPos( els ), ELStateHelper.getVisSelections( els ), DragVisUtils.getVis( els.getDrag() ), options.getShowSpecialSigns(), options.getShowTableLines(), options.getShowAllVariables(), ELStateHelper.isHeaderFooterEdited( els ), currPage, getPagesCount( sybeliaDoc ), chartSelection );
			els = els.setView( res );
			return els;
		}
		/// <summary>
		/// Every render state carries the current first page, and an unknown kind raises an error.
		/// </summary>
		private CurrentPageNo getCurrentPage( RenderState state )
		{
			CurrentPageNo res;
			if( state.isValid() )
			{
				res = state.asValid();
			}
			else if( state.isDrawPage() )
			{
				res = state.asDrawPage().getCurrentPage();
			}
			else if( state.isRefreshVisible() )
			{
				res = state.asRefreshVisible().getCurrentPage();
			}
			else if( state.isLayoutDirty() )
			{
				res = state.asLayoutDirty().getCurrentPage();
			}
			else
			{
				throw Err.errM( state );
			}
			return res;
		}
		/// <summary>
		/// The marker is stored in the page breaks, so getFirstDirty reflects whatever breaks were
		/// stored last.
		/// </summary>
		private ELState updateFirstDirty( ELState els, FirstDirtyPageNr dirty )
		{
			elmevio.sybelia.intf.types.PageBreaks pbreaks = els.getState().getPBreaks().setFirstDirty( dirty );
			ELState res = els.setState( els.getState().setPBreaks( pbreaks ) );
			return res;
		}
		private FirstDirtyPageNr getFirstDirty( ELState els )
		{
			FirstDirtyPageNr res = els.getState().getPBreaks().getFirstDirty();
			return res;
		}
		/// <summary>
		/// One page more than there are break pointers, so no breaks means 1 page.
		/// </summary>
		private static int getPagesCount( SybeliaDocWithBreaks doc )
		{
			int res = doc.getPbreaks().getPtrs().size() + 1;
			return res;
		}
		private static ELState updateState( ELState els )
		{
			els = els.setNeedUpdate( needUpdate( els ) );
			CaretState caret = els.getCaretState();
			caret = caret.setIsValid( isCaretValid( caret.getRcs(), els.getRenderState() ) );
			els = els.setCaretState( caret );
			return els;
		}
		/// <summary>
		/// Only DrawPage can make the caret invalid. The caret is valid when its page lies in
		/// [current, current+progress), the pages already drawn in this sweep. For example, with
		/// current page 2 and progress 1, only caret page 2 is valid.
		/// </summary>
		private static bool isCaretValid( RenderCaretState caretState, RenderState renderState )
		{
			bool b;
			if( renderState.isValid() || renderState.isLayoutDirty() || renderState.isRefreshVisible() )
			{
				b = true;
			}
			else if( renderState.isDrawPage() )
			{
				DrawPageState drawState = renderState.asDrawPage();
				int pageToDraw = drawState.getCurrentPage().getPage();
				b = pageToDraw + drawState.getProgress() > caretState.getPage() && pageToDraw <= caretState.getPage();
			}
			else
			{
				throw Err.errM( renderState );
			}
			return b;
		}
		/// <summary>
		/// Only Valid with no caret search needs no further updateView step.
		/// </summary>
		private static bool needUpdate( ELState els )
		{
			bool b;
			if( els.getCaretState().getRcs().getSearching() )
			{
				b = true;
			}
			else
			{
				RenderState state = els.getRenderState();
				if( state.isValid() )
				{
					b = false;
				}
				else if( state.isDrawPage() )
				{
					b = true;
				}
				else if( state.isRefreshVisible() )
				{
					b = true;
				}
				else if( state.isLayoutDirty() )
				{
					b = true;
				}
				else
				{
					throw Err.errM( state );
				}
			}
			return b;
		}
	}
}
