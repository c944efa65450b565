/*
 * Applies one LogicCmd to an ELState and returns the resulting state. apply runs the first branch
 * whose command kind matches. That branch either sets a field on the state directly or also asks
 * the Updating instance to recompute drawing, report, caret, view or operation. Helper methods
 * handle context menu closing, selection highlighting and option flags, and a command matching no
 * branch raises an error.
 */
using elmevio.config;
using elmevio.sybelia.intf.types;
using elmevio.logic.common;
using elmevio.logic.intf.types;
using elmevio.logic.types;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.logic.impl
{
    public class UpdateInvoker {

        /// <summary>
        /// Does the recomputation some commands need after the state has been changed.
        /// </summary>
        private readonly Updating upd;

        public UpdateInvoker(Updating upd) {
	    this.upd = upd;
        }

        /// <summary>
        /// Branches set the new value first and only then call upd, so the recomputation works on
        /// the changed state.
        /// </summary>
        public virtual ELState apply(ELState els, LogicCmd cmd) {
	    // XOR with true flips a flag: true ^ ONE is false, false ^ ONE is true.
	    const bool ONE = true;

	    if(cmd.isSetMouseCursor()) {
	        els = els.setMouseCursor(cmd.asSetMouseCursor());
	    } else if (cmd.isSetDrag()) {
	        els = els.setDrag(cmd.asSetDrag());
	        els = upd.updateDrawing(els);
	    } else if (cmd.isSetWalk()) {
	        els = els.setWalk(cmd.asSetWalk());
	    } else if (cmd.isSetDraggedContent()) {
	        els = els.setDraggedContent(cmd.asSetDraggedContent());
	    } else if (cmd.isSetStyle()) {
	        els = els.setStyle(cmd.asSetStyle());
	    } else if (cmd.isSetData()) {
	        els = els.setData(cmd.asSetData());
	        // New data triggers a report and caret update rather than only a redraw.
	        els = upd.updateReportAndCaretPos(els,false);
	    } else if (cmd.isSetBdLine()) {
	        BdStyle bdstyle = els.getBdStyle().setBdLine(cmd.asSetBdLine());
	        els = els.setBdStyle(bdstyle);
	    } else if (cmd.isToggleShowSpecialSigns()) {
	        els = els.setOptions(els.getOptions().setShowSpecialSigns( els.getOptions().getShowSpecialSigns() ^ ONE));
	        els = upd.updateDrawing(els);
	    } else if (cmd.isToggleShowTableLines()) {
	        bool b = els.getOptions().getShowTableLines();
	        els = els.setOptions(els.getOptions().setShowTableLines( b ^ ONE));
	        els = upd.updateDrawing(els);
	    } else if (cmd.isToggleShowAllVariables()) {
	        bool b = els.getOptions().getShowAllVariables();
	        els = els.setOptions(els.getOptions().setShowAllVariables( b ^ ONE));
	        els = upd.updateDrawing(els);
	    } else if (cmd.isToggleShowFormulas()) {
	        bool b = els.getOptions().getShowFormulas();
	        els = els.setOptions(els.getOptions().setShowFormulas( b ^ ONE));
	        // Unlike the other toggles, switching formulas calls updateOperation instead of
	        // updateDrawing.
	        els = upd.updateOperation(els);
	    } else if (cmd.isUpdateView()) {
	        els = upd.updateView(els);
	    } else if (cmd.isUpdateOperation()) {
	        els = upd.updateOperation(els);
	    } else if (cmd.isSetClipboard()) {
	        els = els.setClipboard(cmd.asSetClipboard());
	    } else if (cmd.isSetCaretPosDict()) {		    
	        ReportState rs = els.getState();
	        rs = rs.setCarets(cmd.asSetCaretPosDict());
	        els = els.setState(rs);
	    } else if (cmd.isSetUserId()) {		    
	        els = els.setUserId(cmd.asSetUserId());
	    } else if (cmd.isSetViewportWindow()) {		    
	        els = upd.setViewportWindow(els, cmd.asSetViewportWindow());
	    } else if (cmd.isResetState()) {		    
	        // Reset discards the current state entirely and uses the one carried by the command.
	        els = cmd.asResetState();
	    } else if (cmd.isSetAutoScroll()) {
	        els = els.setAutoscroll(cmd.asSetAutoScroll());		    
	    } else if (cmd.isSetReportState()) {		    
	        els = els.setState(cmd.asSetReportState());
	    } else if (cmd.isOpenContextMenu()) {		    
	        els = upd.updateContextMenu(els, cmd.asOpenContextMenu());	    
	    } else if (cmd.isCloseContextMenu()) {
	        // A close request takes effect only when needClose matches its point against the
	        // menu's stored location.
	        if(this.needClose(els.getContextMenuState(), cmd.asCloseContextMenu()))
		    els = els.setContextMenuState(ContextMenuInternalState.createClosed());	    
	    } else if (cmd.isFind()) {
	        // Find reads no payload here; it only recomputes the caret from the current state.
	        els = upd.updateCaret(els);
	    } else if (cmd.isSetSimpleDict()) {
	        els = els.setSimpleDict(cmd.asSetSimpleDict());
	        els = upd.updateReportAndCaretPos(els, false);
	    } else if (cmd.isSetGoToCaret()) {
		    els = ELStateHelper.setGoToCaret(els, cmd.asSetGoToCaret());
	    } else if (cmd.isSetChartSelection()) {
		    RSChartElemPtr ptr = cmd.asSetChartSelection();
		    els = ELStateHelper.setChartSelection(els, ptr);
	    } else if (cmd.isSelectCondSel()) {
		    // Both selection commands mark one caret position as the current user's visible
		    // selection and then redraw.
		    els = this.highlightSelection(els, cmd.asSelectCondSel());
		    els = upd.updateDrawing(els);
	    } else if (cmd.isSelectRptLink()) {
		    els = this.highlightSelection(els, cmd.asSelectRptLink());
		    els = upd.updateDrawing(els);
	    } else if (cmd.isSetVisualFlags()) {
		    els = this.setVisualFlags(els, cmd.asSetVisualFlags());
		    els = upd.updateDrawing(els);
	    } else {
	        throw Err.errM(cmd);
	    }

	    return els;
        }
    
        /// <summary>
        /// Returns false for a closed menu. For an opening or opened menu it compares the stored
        /// location with loc, and it throws for any other menu state.
        /// </summary>
        private bool needClose(ContextMenuInternalState ctxMS, Pnt loc) {
	
	    bool b;
	    if(ctxMS.isClosed())
	        b = false;
	    else if(ctxMS.isOpening())
	        b = ctxMS.asOpening().getLoc().eq(loc);
	    else if(ctxMS.isOpened())
	        b = ctxMS.asOpened().getLoc().eq(loc);
	    else throw Err.errM(ctxMS);
	
	    return b;
        }
	
	    private ELState highlightSelection(ELState els, CaretPos resPos) {
		    ReportState rState = els.getState();
		    VisibleSelectionsDict visDict = rState.getVisibleSelection();
		    // The selection is built from a single caret position, so the entry put into the
		    // dictionary holds exactly that position for this user id.
		    VisibleSelections v = VisibleSelections.create(els. getUserId(), elmevio.sybelia.intf.types.CaretPosArray.EMPTY.add(resPos));
            visDict = visDict.put(v);
            rState = rState.setVisibleSelection(visDict);
            ELState elStateToReturn = els.setState(rState); 
		    return elStateToReturn;
	    }
	
	    private ELState setVisualFlags(ELState els, VisualFlags vf) {
		    ELOptions opt = els.getOptions();
		    // All four display flags are overwritten from vf at once, whereas the toggles in apply
		    // each flip a single flag.
		    opt = opt.setShowAllVariables(vf.getShowAllVariables()).setShowFormulas(vf.getShowFormulas()).setShowSpecialSigns(vf.getShowSpecialSigns()).setShowTableLines(vf.getShowTableLines());
		    return els.setOptions(opt);
	    }
	
	
    }
}
