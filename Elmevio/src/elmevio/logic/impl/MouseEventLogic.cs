/*
 * Turns mouse gestures and drag events over one laid-out report page into an ExecuteCmd: a list of
 * local logic commands (drag state, cursor, autoscroll, chart selection, walk state, context menu)
 * plus at most one remote report command (set caret, move grid column, resize, paste and so on).
 * Public entries first lay out the page under the pointer with tryLayoutPage, and when that yields
 * null they reset state or do nothing. A drag start records a DragState through a SetDrag command,
 * and each later drag move or drag end reads els.getDrag() in processDrag to decide what the
 * pointer is doing. ELState values returned by setWalk and setDrag stay in locals, so the caller
 * learns of every state change only through the emitted LogicCmds. Hit tests and caret geometry go
 * to the sybelia field, which is also cast to CaretUtils to compare carets.
 */
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using elmevio.logic.intf.types;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.clipboard;
using elmevio.odl.intf.types.erschema;
using elmevio.logic.common;
using elmevio.logic.reportinfo;
using elmevio.logic.types;

namespace elmevio.logic.impl
{
	/// <summary>
	/// Holds no state of its own beyond three references set once in the constructor, so every
	/// result depends only on the ELState and event passed in.
	/// </summary>
	public class MouseEventLogic
	{
		/// <summary>
		/// Lays out pages and answers every hit test, caret lookup and selection-shape question
		/// this class asks.
		/// </summary>
		private readonly elmevio.sybelia.intf.Sybelia sybelia;		
		/// <summary>
		/// Interprets the current caret position as a selection kind and produces the clipboard
		/// content of the current selection.
		/// </summary>
		private readonly elmevio.logic.reportinfo.ManipInfo manip;
		
		/// <summary>
		/// Looks up chart elements and drop places under the pointer for chart clicks and for
		/// internal and external drops.
		/// </summary>
		private readonly elmevio.logic.reportinfo.Selections sel;		
		
		public MouseEventLogic(elmevio.sybelia.intf.Sybelia sybelia, ManipInfo manip)
		{
			this.sybelia = sybelia;
			this.manip = manip;
			// Built from the same sybelia instance, so its lookups run against the same layout
			// engine as the direct sybelia calls.
			this.sel =  new elmevio.logic.reportinfo.Selections(sybelia);
		}
		/// <summary>
		/// Wraps the column being resized into a column drag state; the overload near the end of
		/// the class first folds in a newly computed x.
		/// </summary>
		private ExecuteCmd updateDragColumn(ELState els, DragColumn column, LogicCmds cmds)
		{
			ExecuteCmd x = updateDragState(els, DragState.createColumn(column), cmds);
			return x;
		}
		/// <summary>
		/// Replays one non-final drag step at loc while autoscrolling; when the page cannot be laid
		/// out, only the drag state is reset and the caller's commands are kept.
		/// </summary>
		public virtual ExecuteCmd autoScrollDrag(ELState els, Loc loc, LogicCmds lCmds)
		{
			SybeliaDoc sybeliaDoc = tryLayoutPage(els, loc.getPageIx());
			ExecuteCmd cmd;
			if (sybeliaDoc != null)
				cmd = processDrag(els, loc, /*dragEnd=*/false, sybeliaDoc, lCmds);
			else
			{
				lCmds = lCmds.add(LogicCmd.createSetDrag(DragState.createNormal()));
				cmd = ExecuteCmd.create(lCmds, null);
			}
			return cmd;
		}
		public virtual ExecuteCmd processMouse(ERSchema schema, ELState els, ELMouseEvent evt)
		{
			MouseGesture gesture = evt.getGesture();
			Loc loc = evt.getLoc();
			
			LogicCmds lCmds = LogicCmds.EMPTY;
			
			// A missing page resets both drag and autoscroll so that no stale drag keeps scrolling
			// or reacting to later moves.
			SybeliaDoc sybeliaDoc = tryLayoutPage(els, loc.getPageIx());
			if (sybeliaDoc == null)
			{
				lCmds = lCmds.add(LogicCmd.createSetDrag(DragState.createNormal()));
				lCmds = lCmds.add(LogicCmd.createSetAutoScroll(AutoScroll.createNone()));
				return ExecuteCmd.create(lCmds, null);
			}
			
			// A plain move only refreshes the cursor; it does not reset the walk state and sends
			// nothing remote.
			if (gesture.isMove())
			{
				MouseCursor mouseCursor = getMouseCursor(els, loc, sybeliaDoc);
				if (mouseCursor != null)
					lCmds = lCmds.add(LogicCmd.createSetMouseCursor(mouseCursor));
				return ExecuteCmd.create(lCmds, null);
			}
			
			// Every other gesture resets the walk state twice: in the local els, so helpers below
			// see it, and as a logic command, so the caller applies it too.
			els = els.setWalk(WalkState.createInitial());
			LogicCmd ncmd = LogicCmd.createSetWalk(WalkState.createInitial());			
			lCmds = lCmds.add(ncmd);			
			
			ExecuteCmd cmd;
			if (gesture.isDragStart())
				cmd = processDragStart(schema, els, loc, sybeliaDoc, lCmds);
			else if (gesture.isLeftClick())
				cmd = processClick(els, loc, sybeliaDoc, lCmds, false, false, evt.getShift(), true, schema);
			else if (gesture.isRightClick())
				cmd = processRightClick(schema, els, loc, evt.getPnt(), lCmds, sybeliaDoc);
			else if (gesture.isDoubleClick())
				cmd = processClick(els, loc, sybeliaDoc, lCmds, true, false, false, false, schema);
			else if (gesture.isMulticlick())
			{
				// Click count parity picks the unit: for example 4 clicks is even and behaves like
				// a double click (word), 3 clicks is odd and selects a paragraph through
				// isMulticlick.
				int clicks = gesture.asMulticlick();
				if (clicks % 2 == 0)
					cmd = processClick(els, loc, sybeliaDoc, lCmds, true, false, false, false, schema);
				else
					cmd = processClick(els, loc, sybeliaDoc, lCmds, false, true, false, false, schema);
			}
			else if (gesture.isDragMove())
				cmd = processDrag(els, loc, /*dragEnd=*/false, sybeliaDoc, lCmds);
			else if (gesture.isDragEnd())
			{
				// Autoscroll is switched off before the final drag step so that it stops whatever
				// that step returns.
				lCmds = lCmds.add(LogicCmd.createSetAutoScroll(AutoScroll.createNone()));
				cmd = processDrag(els, loc, /*dragEnd=*/true, sybeliaDoc, lCmds);
			}
			else if (gesture.isRewindEnd())
				cmd = processRewindEnd(els, sybeliaDoc, loc);
			else if (gesture.isRewind())
				cmd = processRewind(gesture.asRewind());
			else 
			{
				// Any other gesture kind is a logic error.
				throw LogicErr.err();
			}
			return cmd;
		}
		/// <summary>
		/// When the selection is only a caret, a right click moves it like a plain click; otherwise
		/// setCaret moves the caret only if the pointer is outside the selection, so right-clicking
		/// inside a selection keeps it for the menu. The context menu command is appended after
		/// whatever the chosen path produced, keeping its remote command.
		/// </summary>
		private ExecuteCmd processRightClick(ERSchema schema, ELState els, Loc loc, Pnt pnt, LogicCmds lCmds, SybeliaDoc sybeliaDoc)
		{
			ExecuteCmd cmd;
			if (isNotSelection(els))
				cmd = processClick(els, loc, sybeliaDoc, lCmds, false, false, false, false, schema);
			else
				cmd = setCaret(els, loc, sybeliaDoc, lCmds);
			ExecuteCmd r = cmd.setLogicCmd(cmd.getLogicCmd().add(LogicCmd.createOpenContextMenu(pnt)));
			return r;
		}
		/// <summary>
		/// Starts from an empty command list and recomputes the cursor for loc, as a move gesture
		/// would.
		/// </summary>
		private ExecuteCmd processRewindEnd(ELState els, SybeliaDoc sybeliaDoc, Loc loc)
		{
			MouseCursor mouseCursor = getMouseCursor(els, loc, sybeliaDoc);
			LogicCmds lCmds = LogicCmds.EMPTY;
			lCmds = lCmds.add(LogicCmd.createSetMouseCursor(mouseCursor));
			ExecuteCmd cmd = ExecuteCmd.create(lCmds, null);
			return cmd;
		}
		/// <summary>
		/// Maps each rewind direction to its vertical rewinder cursor; any other direction throws.
		/// </summary>
		private static MouseCursor getRewindCursor(RewindDir dir)
		{
			MouseCursor x;
			if (dir.isUp())
				x = MouseCursor.createVerticUpRewinder();
			else if (dir.isMiddle())
				x = MouseCursor.createVerticRewinder();
			else if (dir.isDown())
				x = MouseCursor.createVerticDownRewinder();
			else 
			{
				throw Err.errM(dir);
			}
			return x;
		}
		private ExecuteCmd processRewind(RewindDir dir)
		{
			LogicCmds lCmds = LogicCmds.EMPTY;
			lCmds = lCmds.add(LogicCmd.createSetMouseCursor(getRewindCursor(dir)));
			ExecuteCmd cmd = ExecuteCmd.create(lCmds, null);
			return cmd;
		}
		
		/// <summary>
		/// True only when the current selection is a bare caret; normal, grid, table and iteration
		/// selections give false and any other kind throws.
		/// </summary>
		private bool isNotSelection(ELState els)
		{
			CaretPos caretPos = ELStateHelper.getCaretPos(els);
			ReportWithData rwd = ELStateHelper.getReportWithData(els);
			RSSel sel = this.manip.getSel(rwd, caretPos);
			bool r;			
			if (sel.isCaret())
				r = true;
			else if (sel.isNormal())
				r = false;
			else if (sel.isGrid())
				r = false;
			else if (sel.isTable())
				r = false;
			else if (sel.isIter())
				r = false;
			else 
			{
				throw Err.errM(sel);
			}
			return r;
		}
		/// <summary>
		/// Picks the cursor by a fixed priority: column border, chart element, grid column place,
		/// inside selection, horizontally outside the page, left margin, text position, then arrow.
		/// The first match wins, so a column border inside a selection still shows the horizontal
		/// resize cursor.
		/// </summary>
		private MouseCursor getMouseCursor(ELState els, Loc loc, SybeliaDoc sybeliaDoc)
		{
			ReportWithData rwd = ELStateHelper.getReportWithData(els);
			MouseCursor r;
			if (tryFindColumnBorder(rwd, sybeliaDoc, loc, isHFEdited(els)) != null)
			{
				r = MouseCursor.createHorizResize();
			}
			else
			{
				RSChartElemPlace chartPlace;
				if ((chartPlace = tryFindChartBorder(rwd, sybeliaDoc, loc, isHFEdited(els))) != null)
				{					
					// The chart place may be an inner chart part, which gets an arrow, or a
					// border, which gets a resize cursor.
					r = getResizeCursor(chartPlace);
				}
				else if (tryFindGridColPlace(rwd, sybeliaDoc, loc, isHFEdited(els)) != null)
				{
					r = MouseCursor.createColumnMove();
				}
				else if (isInsideSelection(els, loc, sybeliaDoc))
				{
					r = MouseCursor.createArrow();
				}
				else if (isInOutSideDoc(loc, sybeliaDoc))
				{
					r = MouseCursor.createArrow();
				}
				else if (isInLeftMargin(els, loc, sybeliaDoc))
				{
					r = MouseCursor.createReverse();
				}
				else if (tryLocateCaret(rwd, sybeliaDoc, loc, /*isSel=*/false, isHFEdited(els)) != null)
				{
					r = MouseCursor.createText();
				}
				else 
				{
					r = MouseCursor.createArrow();
				}
			}
			return r;
		}
		/// <summary>
		/// Inner chart parts (title, series, axes, legend, grid walls and the rest listed) give an
		/// arrow; borders give horizontal resize for left and right, vertical resize for top and
		/// bottom, and a diagonal variant for each corner. Unlisted element or border kinds throw.
		/// </summary>
		private MouseCursor getResizeCursor(RSChartElemPlace chartPlace)
		{			
			ChartElemPtr elemPtr = chartPlace.getChartElemPtr();
			MouseCursor r;
			if (elemPtr.isTitle() || elemPtr.isSerie() || elemPtr.isXValueLabels() || elemPtr.isYValueLabels() ||
				elemPtr.isBackground() || elemPtr.isDataArea() || elemPtr.isHGridStyle() || elemPtr.isVGridStyle() ||
				elemPtr.isLegend() || elemPtr.isAxeX() || elemPtr.isAxeY() || elemPtr.isValueRange() || elemPtr.isAxeXLabel() ||
				elemPtr.isAxeYLabel() || elemPtr.isHGridWall() || elemPtr.isVGridWall())
			{
				r = MouseCursor.createArrow();
			}
			else if (elemPtr.isBorder())
			{
				BorderPlace borderPlace = elemPtr.asBorder();
				if (borderPlace.isLeft())
				{
					r = MouseCursor.createHorizResize();
				}
				else if (borderPlace.isRight())
				{
					r = MouseCursor.createHorizResize();
				}
				else if (borderPlace.isTop())
				{
					r = MouseCursor.createVerticalResize();
				}
				else if (borderPlace.isBottom())
				{
					r = MouseCursor.createVerticalResize();
				}
				else if (borderPlace.isAngleTopLeft())
				{
					r = MouseCursor.createHvtlResize();
				}
				else if (borderPlace.isAngleTopRight())
				{
					r = MouseCursor.createHvtrResize();
				}
				else if (borderPlace.isAngleBottomLeft())
				{
					r = MouseCursor.createHvblResize();
				}
				else if (borderPlace.isAngleBottomRight())
				{
					r = MouseCursor.createHvbrResize();
				}	
				else 
				{
					throw Err.errM(borderPlace);
				}
			}
			else 
			{
				throw Err.errM(elemPtr);
			}
			return r;
		}
		/// <summary>
		/// Returns whatever chart element place sybelia reports at the point, which may be an inner
		/// part as well as a border.
		/// </summary>
		private RSChartElemPlace tryFindChartBorder(ReportWithData rd, SybeliaDoc sybeliaDoc, Loc loc, bool editHeaderFooter)
		{
			RSChartElemPlace r = this.sybelia.tryFindChartElemPlace(rd, sybeliaDoc, loc.getX(), loc.getY(), editHeaderFooter);
			return r;
		}
		/// <summary>
		/// Stores the chart element under the pointer as the chart selection in the returned state
		/// only; with no chart there, els comes back unchanged. processChartClik emits the matching
		/// command for the caller.
		/// </summary>
		private ELState updateSelection(ELState els, Loc loc, SybeliaDoc sybeliaDoc)
		{
			RSChartElemPlace chartPlace = sel.tryFindChartElemPlace(els, loc, sybeliaDoc);
			ELState r;
			if (chartPlace != null)
			{
				RSChartElemPtr chartElemPtr = RSChartElemPtr.createChartElemPlace(chartPlace);
				if (chartElemPtr.isChartElemPlace())
				{					
					els = ELStateHelper.setChartSelection(els, chartElemPtr);
					r = els;
				}
				else if (chartElemPtr.isNone())
				{					
					els = ELStateHelper.setChartSelection(els, chartElemPtr);
					r = els;
				}
				else 
				{
					throw Err.errM(chartElemPtr);
				}
			}
			else if (chartPlace == null)
				r = els;
			else
				r = els;
			return r;			
		}
		/// <summary>
		/// Emits a chart selection command for the element under the pointer, or a none selection
		/// when no chart is there, so clicking away from a chart clears its selection. It uses the
		/// same lookup as updateSelection so the local state and the emitted command agree.
		/// </summary>
		private LogicCmds processChartClik(ELState els, Loc loc, SybeliaDoc sybeliaDoc)
		{
			RSChartElemPlace chartPlace = sel.tryFindChartElemPlace(els, loc, sybeliaDoc);
			LogicCmds lCmds = LogicCmds.EMPTY;
			LogicCmds r;
			if (chartPlace != null)
			{
				RSChartElemPtr chartElemPtr = RSChartElemPtr.createChartElemPlace(chartPlace);
				if (chartElemPtr.isChartElemPlace())
				{
					lCmds = lCmds.add(LogicCmd.createSetChartSelection(chartElemPtr));
					r = lCmds;
				}
				else if (chartElemPtr.isNone())
				{
					lCmds = lCmds.add(LogicCmd.createSetChartSelection(RSChartElemPtr.createNone()));
					r = lCmds;
				}
				else 
				{
					throw Err.errM(chartElemPtr);
				}
			}
			else if (chartPlace == null)
				r = lCmds.add(LogicCmd.createSetChartSelection(RSChartElemPtr.createNone()));
			else
				r = LogicCmds.EMPTY;
			return r;
		}
		/// <summary>
		/// Grid column places win over all text handling; otherwise the order is left margin
		/// (line), double click (header toggle or word), multiclick (paragraph), shift (extend from
		/// the current anchor), then a plain caret.
		/// </summary>
		private ExecuteCmd processClick(ELState els, Loc loc, SybeliaDoc sybeliaDoc, LogicCmds cmds, bool isDoubleClick, bool isMulticlick, bool isShift, bool isLeftClick, ERSchema schema)
		{			
			if (isLeftClick && !isDoubleClick)
			{
				cmds = cmds.concat(processChartClik(els, loc, sybeliaDoc));
				// els is replaced so that later hit tests in this call see the new chart
				// selection.
				els = updateSelection(els, loc, sybeliaDoc);
				cmds = cmds.add(LogicCmd.createSetMouseCursor(MouseCursor.createArrow()));
			}
			
			RSGridPlace gridPlace = tryFindGridColPlace(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, isHFEdited(els));
			ExecuteCmd r;
			if (gridPlace != null)
			{
				// A grid column selection asks the view not to scroll to the caret.
				cmds = cmds.add(LogicCmd.createSetGoToCaret(/*goTo=*/false));
				if (isShift)
				{					
					r = extendGridColSelection(els, gridPlace, sybeliaDoc, cmds);
				}
				else 
				{
					r = setGridColSelection(els, gridPlace, sybeliaDoc, cmds);
				}					
			}
			else
			{
				ReportWithData rwd = ELStateHelper.getReportWithData(els);
				// Located once up front because both the double click and the multiclick branches
				// need it.
				RSCaret caret = tryLocateCaret(rwd, sybeliaDoc, loc, /*isSel=*/false, isHFEdited(els));			
				if (isInLeftMargin(els, loc, sybeliaDoc))
				{					
					r = selectLine(els, loc, sybeliaDoc, cmds);
				}
				else if (isDoubleClick)
				{
					// A double click on a header, footer or main content area that changes the
					// edit mode toggles it and takes precedence over word selection.
					ExecuteCmd headersCmd = tryGetToggleHeadersCmd(els, loc, sybeliaDoc);
					if (headersCmd != null)
					{
						r = headersCmd;
					}
					else 
					{
						if (caret == null)
						{
							r = setCaretPosOrNull(els, cmds, null);
						}
						else
						{										
							CaretPos range = this.sybelia.selectWord(ELStateHelper.getReportWithData(els), sybeliaDoc, caret);
							// When the word range collapses to the clicked caret on both ends, a
							// chart at the caret is tried instead; whatever that returns goes to
							// setCaretPosOrNull.
							if (range.getBeg().eq(caret) && range.getEnd().eq(caret))
								range = ((elmevio.sybelia.intf.CaretUtils)this.sybelia).trySelectChart(caret, rwd);
							r = setCaretPosOrNull(els, cmds, range);
						}
					}
				}
				else if (isMulticlick)
				{					
					if (caret == null)
					{
						r = setCaretPosOrNull(els, cmds, null);
					}
					else
					{				
						CaretPos range = this.sybelia.selectParagraph(ELStateHelper.getReportWithData(els), sybeliaDoc, caret);
						r = setCaretPosOrNull(els, cmds, range);
					}
				}
				else if (isShift)
				{					
					r = createSelection(els, loc, sybeliaDoc, cmds);
				}
				else
				{					
					r = setCaret(els, loc, sybeliaDoc, cmds, false);
				}
			}
			return r;			
		}
		/// <summary>
		/// Sybelia widens the current caret position so that it also covers the clicked grid
		/// column.
		/// </summary>
		private ExecuteCmd extendGridColSelection(ELState els, RSGridPlace place, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{
			ReportWithData rwd = ELStateHelper.getReportWithData(els);
			CaretPos caret = this.sybelia.extendGridSelection(rwd, ELStateHelper.getCaretPos(els), sybeliaDoc, place.getGridPtr(), place.getCol());
			ExecuteCmd r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), caret)));
			return r;
		}
		/// <summary>
		/// Returns null when the clicked area does not change the header/footer edit mode, letting
		/// the caller fall back to word selection.
		/// </summary>
		private ExecuteCmd tryGetToggleHeadersCmd(ELState els, Loc loc, SybeliaDoc sybeliaDoc)
		{
			ClickedAreaKind clickedArea = this.sybelia.figureClickedArea(sybeliaDoc, loc.getX(), loc.getY());
			ExecuteCmd r;
			if (shouldToogleHeadersMode(clickedArea, isHFEdited(els)))
			{
				r = createToggleHeadersCmd(els, loc.getPageIx(), clickedArea);
			}
			else					
				r = null;
			return r;
		}
		/// <summary>
		/// A header or footer click starts editing that part on the clicked page; a main content
		/// click stops editing. No local commands are returned.
		/// </summary>
		private ExecuteCmd createToggleHeadersCmd(ELState els, int pageNo, ClickedAreaKind clickedArea)
		{
			ReportCmd cmd;
			if (clickedArea.isHeader())
			{
				cmd = createStartEditHeadersMode(els, pageNo, HeaderOrFooter.createHeader());
			}
			else if (clickedArea.isFooter())
			{
				cmd = createStartEditHeadersMode(els, pageNo, HeaderOrFooter.createFooter());				
			}
			else if (clickedArea.isMainContent())
			{
				cmd = ReportCmd.mkStopEditHeadersMode(els.getUserId());
			}
			else 
			{
				throw Err.errM(clickedArea);
			}
			ExecuteCmd r = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(cmd));
			return r;
		}
		private static ReportCmd createStartEditHeadersMode(ELState els, int pageNo, HeaderOrFooter dest)
		{
			// The start command carries the page count and the current caret position along with
			// the clicked page.
			int pagesCount = ELStateHelper.getPagesCount(els);
			CaretPos caretPos = ELStateHelper.getCaretPos(els);
			ReportCmd cmd = ReportCmd.mkStartEditHeadersMode(els.getUserId(), pageNo, pagesCount, dest, caretPos);
			return cmd;
		}
		/// <summary>
		/// XOR with true negates isHFEdited. Header or footer while not editing gives true (start);
		/// while editing gives false. Main content gives true only while editing (stop).
		/// </summary>
		private bool shouldToogleHeadersMode(ClickedAreaKind clickedArea, bool isHFEdited)
		{
			bool b = true;
			bool c;
			if (clickedArea.isHeader())
				c = isHFEdited ^ b;
			else if (clickedArea.isFooter())
				c = isHFEdited ^ b;
			else if (clickedArea.isMainContent())
				c = isHFEdited;
			else 
			{
				throw Err.errM(clickedArea);
			}
			return c;
		}
		/// <summary>
		/// Selects the whole line at the pointer's y; when no line is found, no remote command is
		/// sent.
		/// </summary>
		private ExecuteCmd selectLine(ELState els, Loc loc, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{
			CaretPos range = this.sybelia.trySelectLine(ELStateHelper.getReportWithData(els), sybeliaDoc, loc.getY(), isHFEdited(els));
			ExecuteCmd r = setCaretPosOrNull(els, cmds, range);
			return r;
		}
		/// <summary>
		/// Sets the caret position sybelia computes for selecting the clicked grid column as a
		/// whole.
		/// </summary>
		private ExecuteCmd setGridColSelection(ELState els, RSGridPlace place, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{
			CaretPos caret = this.sybelia.getSelectGridColCaretPos(ELStateHelper.getReportWithData(els), sybeliaDoc, place.getGridPtr(), place.getCol());
			ExecuteCmd r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), caret)));
			return r;
		}
		/// <summary>
		/// Like a left click, it first updates the chart selection and sets an arrow cursor, then
		/// decides what kind of drag starts.
		/// </summary>
		private ExecuteCmd processDragStart(ERSchema schema, ELState els, Loc loc, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{
			cmds = cmds.concat(processChartClik(els, loc, sybeliaDoc));
			els = updateSelection(els, loc, sybeliaDoc);
			cmds = cmds.add(LogicCmd.createSetMouseCursor(MouseCursor.createArrow()));			
				
			ExecuteCmd c;
			if (isInLeftMargin(els, loc, sybeliaDoc))
			{
				CaretPos range = this.sybelia.trySelectLine(ELStateHelper.getReportWithData(els), sybeliaDoc, loc.getY(), isHFEdited(els));
				if (range == null)
				{
					c = ExecuteCmd.create(cmds, null);
				}
				else 
				{
					// The remote caret gets the raw line range, while the stored line drag keeps
					// the range with its end moved from after a paragraph element to the paragraph
					// end; processDrag later uses that stored range as the anchor line.
					cmds = cmds.add(LogicCmd.createSetDrag(DragState.createLine(range.setEnd(this.sybelia.convertAfterParElemToParEnd(ELStateHelper.getReportWithData(els), sybeliaDoc, range.getEnd())))));
					c = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), range)));
				}
			}
			else 
			{
				if (isInsideSelection(els, loc, sybeliaDoc))
				{
					// Starting inside a selection begins an internal drag carrying a copy of the
					// selection; when no content comes back, the code falls through to the hit
					// tests below.
					RSClipboard content = findSelectedContent(schema, els, loc, sybeliaDoc);
					if (content != null)
					{
						DragInternal drag = DragInternal.create(content, /*place=*/null, /*onTarget=*/false);
						ExecuteCmd r = updateDragState(els, DragState.createInternal(drag), cmds);
						return r;
					}
				}
				RSChartElemPlace chartPlaceNew = tryFindChartBorder(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, isHFEdited(els));
				ColumnPtr columnPtr;
				RSGridPlace gridPlace;
				if (chartPlaceNew != null)
				{
					DragChart dc = DragChart.create(chartPlaceNew, PositionOrSizeOpt.createNone());
					c = updateDragChart(els, dc, cmds);
				}
				else if ((columnPtr = tryFindColumnBorder(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, isHFEdited(els))) != null)
				{
					// Records the column and the start x; later moves replace x with the computed
					// new column position.
					DragColumn dc = DragColumn.create(columnPtr, loc.getX());
					c = updateDragColumn(els, dc, cmds);
				}
				else if ((gridPlace = tryFindGridColPlace(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, isHFEdited(els))) != null)
				{
					DragState state = DragState.createGridColMove(getDrag(gridPlace));
					// The local els.setDrag does not reach the caller; only the SetDrag command
					// emitted by updateDragState does.
					els = els.setDrag(state);
					c = updateDragState(els, state, cmds);
				}
				else 
				{
					// With nothing special under the pointer, the caret position here becomes the
					// anchor that createSelection extends on later drag moves.
					c = setCaretPos(els, loc, sybeliaDoc, cmds);
				}
			}
			return c;
		}		
		private ExecuteCmd updateDragChart(ELState els, DragChart chart, LogicCmds cmds)
		{
			ExecuteCmd x = updateDragState(els, DragState.createChart(chart), cmds);
			return x;
		}		
		/// <summary>
		/// Returns the clipboard content of the current selection when loc is inside it, else null.
		/// </summary>
		private RSClipboard findSelectedContent(ERSchema schema, ELState els, Loc loc, SybeliaDoc sybeliaDoc)
		{			
			RSClipboard r;
			if (isInsideSelection(els, loc, sybeliaDoc))
			{
				r = copy(schema, els);
			}
			else 
				r = null;
			return r;		
		}		
		private bool isInsideSelection(ELState els, Loc loc, SybeliaDoc sybeliaDoc)
		{
			CaretPos caretPos = ELStateHelper.getCaretPos(els);
			bool r = this.sybelia.isInsideSelection(ELStateHelper.getReportWithData(els), sybeliaDoc, caretPos, loc.getX(), loc.getY());
			return r;
		}
		private bool isInLeftMargin(ELState els, Loc loc, SybeliaDoc sybeliaDoc)
		{
			bool r = this.sybelia.isInLeftMargin(ELStateHelper.getReportWithData(els), sybeliaDoc, loc.getX());
			return r;
		}
		/// <summary>
		/// Checks only x against the page width: with a width of 600, x = -1 and x = 601 are
		/// outside, while 0 and 600 count as inside.
		/// </summary>
		private bool isInOutSideDoc(Loc loc, SybeliaDoc sybeliaDoc)
		{
			bool r;
			if (loc.getX() < 0 || loc.getX() > sybeliaDoc.getPageWidth())
				r = true;
			else
				r = false;
			return r;
		}
		/// <summary>
		/// The clipboard is built by manip from the schema and the current state, not from loc.
		/// </summary>
		private RSClipboard copy(ERSchema schema, ELState els)
		{
			RSClipboard r = this.manip.getClipboard(schema, els);
			return r;
		}
		
		/// <summary>
		/// Moves the caret only when the pointer is outside the current selection and a caret can
		/// be located; otherwise it sends nothing remote and the selection stays.
		/// </summary>
		private ExecuteCmd setCaret(ELState els, Loc loc, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{
			RSCaret beg;
			if (!isInsideSelection(els, loc, sybeliaDoc))
			{
				beg = tryLocateCaret(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, /*isSel=*/false, isHFEdited(els));
				if (beg != null)
				{
					ExecuteCmd r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaret(els.getUserId(), beg)));
					return r;
				}
			}
			return ExecuteCmd.create(cmds, null);
		}
		/// <summary>
		/// Forwards its flag as tryLocateCaret's isSel argument; every call in this class passes
		/// false. A null caret sends nothing remote.
		/// </summary>
		private ExecuteCmd setCaret(ELState els, Loc loc, SybeliaDoc sybeliaDoc, LogicCmds cmds, bool setParEnd)
		{
			RSCaret caret = tryLocateCaret(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, setParEnd, isHFEdited(els));
			ExecuteCmd r;
			if (caret == null)
				r = ExecuteCmd.create(cmds, null);
			else
				r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaret(els.getUserId(), caret)));
			return r;
		}
		private static bool isHFEdited(ELState els)
		{
			return ELStateHelper.isHeaderFooterEdited(els);
		}
		/// <summary>
		/// Locates a caret position at the point and moves its beginning from after a paragraph
		/// element to the paragraph end before sending it.
		/// </summary>
		private ExecuteCmd setCaretPos(ELState els, Loc loc, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{			
			CaretPos caretPos0 = tryLocateCaretPos(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, isHFEdited(els));
			ExecuteCmd r;
			if (caretPos0 == null)
			{
				r = ExecuteCmd.create(cmds, null);
			}
			else 
			{
				CaretPos composedCaretPos = caretPos0.setBeg(this.sybelia.convertAfterParElemToParEnd(ELStateHelper.getReportWithData(els), sybeliaDoc, caretPos0.getBeg()));
				r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), composedCaretPos)));
			}
			return r;
		}
		private bool isAfterElem(RSCaret caret)
		{
			// True only when the caret's suffix is inside an element and that element pointer is
			// the after-element position.
			bool r = caret.getSufix().isInside() && caret.getSufix().asInside().getElemPtr().isAfterElem();
			return r;
		}
		/// <summary>
		/// A range is empty when both carets compare equal, or when sybelia interprets the range as
		/// a bare caret.
		/// </summary>
		private bool isEmptySel(ReportWithData rd, RSCaret caretBeg, RSCaret caretEnd)
		{			
			bool r;			
			if (((elmevio.sybelia.intf.CaretUtils)this.sybelia).cmpCaret(caretBeg, caretEnd).isEqual())
				r = true;
			else 
			{
				RSSel sel = ((elmevio.sybelia.intf.CaretUtils)this.sybelia).interpretCaretAsSelection(rd, CaretPos.create(caretBeg, caretEnd));
				r = sel.isCaret();
			}
			return r;
		}
		/// <summary>
		/// Normalizes after-element carets in two steps. First, a backwards range (beginning
		/// greater than end) with an after-element end gets that end moved to the paragraph end.
		/// Then, if either end is after-element and the range is empty, the beginning is moved too,
		/// and if the range is still empty with an after-element end, the end is also moved.
		/// </summary>
		private CaretPos processCaretEnd(ReportWithData rd, RSCaret caretBeg, RSCaret caretEnd, SybeliaDoc sybeliaDoc, Loc loc)
		{			
			if (isAfterElem(caretEnd) && ((elmevio.sybelia.intf.CaretUtils)this.sybelia).cmpCaret(caretBeg, caretEnd).isGreater())
			{
				caretEnd = this.sybelia.convertAfterParElemToParEnd(rd, sybeliaDoc, caretEnd);
			}
			
			if (isAfterElem(caretBeg) || isAfterElem(caretEnd))
			{
				if (((elmevio.sybelia.intf.CaretUtils)this.sybelia).cmpCaret(caretBeg, caretEnd).isEqual() || isEmptySel(rd, caretBeg, caretEnd))
				{
					caretBeg = this.sybelia.convertAfterParElemToParEnd(rd, sybeliaDoc, caretBeg);
					if (isEmptySel(rd, caretBeg, caretEnd) && isAfterElem(caretEnd))
					{
						caretEnd = this.sybelia.convertAfterParElemToParEnd(rd, sybeliaDoc, caretEnd);
					}
				}				
			}			
			CaretPos r = CaretPos.create(caretBeg, caretEnd);
			return r;
		}
		/// <summary>
		/// One step of a drag. When isDragEnd is true, the drag state is reset to normal, except in
		/// normal-state drags, which only extend the selection. Internal drags reset too, whether
		/// they end inside or outside the selection.
		/// </summary>
		private ExecuteCmd processDrag(ELState els, Loc loc, bool isDragEnd, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{
			DragState state = els.getDrag();
			ExecuteCmd r;
			if (state.isNormal())
				r = createSelection(els, loc, sybeliaDoc, cmds);
			else if (state.isLine())
			{					
				// A line drag end queues the normal drag state but still updates the selection to
				// the final line below.
				if (isDragEnd)
					cmds = cmds.add(LogicCmd.createSetDrag(DragState.createNormal()));				
				CaretPos range = this.sybelia.trySelectLine(ELStateHelper.getReportWithData(els), sybeliaDoc, loc.getY(), isHFEdited(els));
				if (range == null)
				{					
					r = setCaretPosOrNull(els, cmds, null);
				}
				else
				{						
					// Each step spans from the anchor line stored at drag start to the line now
					// under the pointer.
					range = getSelectionBetweenLines(state.asLine(), range);
					r = setCaretPosOrNull(els, cmds, range);
				}
			}
			else if (state.isColumn())
			{
				DragColumn dc = state.asColumn();					
				if (isDragEnd)
				{					
					// The final width is computed from the x recorded by the last move, not from
					// loc.
					r = updateColumnWidth(els, dc.getPtr(), dc.getX(), sybeliaDoc, cmds);
				}
				else 
				{					
					// Sybelia turns the pointer x into a new column position; a none result
					// cancels the drag.
					ColumnXOpt newXopt = this.sybelia.getColumnNewX(ELStateHelper.getReportWithData(els), sybeliaDoc, dc.getPtr(), loc.getX());
					r = updateDragColumn(els, newXopt, dc, cmds);
				}
			}
			else if (state.isGridColMove())
			{
				DragGridCol dc = state.asGridColMove();
				// processDragGridCol treats a target of -1 as no valid drop column.
				int target = findGridColTarget(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, dc); 
				r = processDragGridCol(els, isDragEnd, dc, target, cmds);
			}
			else if (state.isInternal())
			{
				r = internalDrag(els, loc, isDragEnd, state.asInternal().getContent(), sybeliaDoc, cmds);
			}
			else if (state.isExternal())
			{
				// A mouse drag is not expected while an external drag is active; it is logged and
				// the drag resets to normal.
				LogicErr.inconsitentData("MouseEventLogic: mouse drag event while drag in external state");
				r = updateDragState(els, DragState.createNormal(), cmds);
			}
			else if (state.isChart())
			{
				DragChart dc = state.asChart();					
				if (isDragEnd)
				{					
					// The final chart change uses the position or size recorded by the last move,
					// not loc.
					r = updateChartSize(els, dc.getPtrChart(), dc.getPositionOrSize(), sybeliaDoc, cmds);
				}
				else
				{
					PositionOrSizeOpt newXopt = this.sybelia.getCurrentChartPositionOrSize(ELStateHelper.getReportWithData(els), sybeliaDoc, dc.getPtrChart(), Point.create(loc.getX(), loc.getY()));
					r = updateDragChart(els, newXopt, dc, cmds);
				}
			}
			else 
				r = ExecuteCmd.create(cmds, null);
			return r;
		}		
		/// <summary>
		/// Extends from the current selection's beginning to the caret at the pointer, located with
		/// isSel true; with no caret there, nothing remote is sent.
		/// </summary>
		private ExecuteCmd createSelection(ELState els, Loc loc, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{
			RSCaret caret = tryLocateCaret(ELStateHelper.getReportWithData(els), sybeliaDoc, loc, /*isSel=*/true, isHFEdited(els));
			ExecuteCmd r;
			if (caret == null)
			{
				r = ExecuteCmd.create(cmds, null);
			}
			else 
			{
				CaretPos newCaretPos = processCaretEnd(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els).getBeg(), caret, sybeliaDoc, loc);
				r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), newCaretPos)));
			}
			return r;
		}
		/// <summary>
		/// A size result resizes the chart, a new x sets its indent, and null sends nothing; in
		/// every non-throwing case the drag returns to normal.
		/// </summary>
		private ExecuteCmd updateChartSize(ELState els, RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{			
			PositionOrSizeCmd psCmd = this.sybelia.tryGetNewChartPositionOrSize(ELStateHelper.getReportWithData(els), sybeliaDoc, ptrChart, positionOrSize);
			RemoteCmd cmd;
			if (psCmd == null)
				cmd = null;
			else if (psCmd.isSize())
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkResizeChart(els.getUserId(), psCmd.asSize(), ptrChart.getChartPtr().getPos(), ptrChart.getChartPtr().getContent()));
			else if (psCmd.isNewX())	
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkSetChartIndent(els.getUserId(), psCmd.asNewX(), ptrChart.getChartPtr().getPos(), ptrChart.getChartPtr().getContent()));
			else
			{
				throw Err.errM(psCmd);
			}
			LogicCmd logicCmd = LogicCmd.createSetDrag(DragState.createNormal());
			ExecuteCmd r = ExecuteCmd.create(cmds.add(logicCmd), cmd);
			return r;
		}
		/// <summary>
		/// A description or new x is stored in the chart drag for the next step; a none result
		/// returns externalDragCancel's commands, which reset cursor, autoscroll and drag.
		/// </summary>
		private ExecuteCmd updateDragChart(ELState els, PositionOrSizeOpt positionOrSize, DragChart dc, LogicCmds cmds)
		{
			ExecuteCmd r;
			if (positionOrSize.isObjectDesc() || positionOrSize.isNewX())
			{
				r = updateDragChart(els, dc.setPositionOrSize(positionOrSize), cmds);
			}
			else if (positionOrSize.isNone())
			{
				r = externalDragCancel(els);
			}
			else 
			{
				throw Err.errM(positionOrSize);
			}
			return r;
		}		
		/// <summary>
		/// When the current line begins at or after the anchor line, the range runs from the
		/// anchor's beginning to the current end; otherwise it runs from the anchor's end back to
		/// the current beginning. For example, anchor 10 to 20 with current 30 to 40 gives 10 to
		/// 40, and with current 0 to 5 gives 20 to 0.
		/// </summary>
		private CaretPos getSelectionBetweenLines(CaretPos begLine, CaretPos endLine)
		{
			CaretPos r;
			if (!((elmevio.sybelia.intf.CaretUtils)this.sybelia).cmpCaret(endLine.getBeg(), begLine.getBeg()).isLess())
				r = CaretPos.create(begLine.getBeg(), endLine.getEnd());
			else
				r = CaretPos.create(begLine.getEnd(), endLine.getBeg());
			return r;
		}
		/// <summary>
		/// Null means there is no selection to send, so only the local commands go out.
		/// </summary>
		private ExecuteCmd setCaretPosOrNull(ELState els, LogicCmds cmds, CaretPos caretOrNull)
		{
			ExecuteCmd r;
			if (caretOrNull == null)
			{
				r = ExecuteCmd.create(cmds, null);
			}
			else
			{
				r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), caretOrNull)));
			}
			return r;
		}
		/// <summary>
		/// When an internal drag leaves the view, its clipboard content is published as dragged
		/// content; for other drag states nothing is emitted.
		/// </summary>
		public virtual ExecuteCmd mouseDraggedOutside(ELState els)
		{
			DragState state = els.getDrag();
			LogicCmds lCmds = LogicCmds.EMPTY;
			ExecuteCmd r;
			if (state.isInternal())
			{
				r = ExecuteCmd.create(lCmds.add(LogicCmd.createSetDraggedContent(state.asInternal().getContent())), null);
			}
			else 
				r = ExecuteCmd.create(lCmds, null);
			return r;
		}
		/// <summary>
		/// Always clears the dragged content. With deleteSel, the drag resets and the current
		/// selection is cut with undo enabled; otherwise only the drag resets.
		/// </summary>
		public virtual ExecuteCmd mouseDroppedOutside(ERSchema schema, ELState els, bool deleteSel)
		{
			LogicCmds lCmds = LogicCmds.EMPTY;
			lCmds = lCmds.add(LogicCmd.createSetDraggedContent(RSClipboard.createEmpty()));
			ExecuteCmd r;
			if (deleteSel)
			{
				els = els.setDrag(DragState.createNormal());
				lCmds = lCmds.add(LogicCmd.createSetDrag(DragState.createNormal()));
				r = ExecuteCmd.create(lCmds, RemoteCmd.createReportCmd(ReportCmd.mkCut(els.getUserId(), schema, /*undo=*/true)));
			}
			else
				r = updateDragState(els, DragState.createNormal(), lCmds);
			return r;
		}
		private ExecuteCmd processDragGridCol(ELState els, bool isDragEnd, DragGridCol gridCol, int target, LogicCmds cmds)
		{
			ExecuteCmd cmd;
			LogicCmd ncmd;			
			// A drag end always resets the drag and moves the column only when a target was found.
			if (isDragEnd)
			{				
				els = els.setDrag(DragState.createNormal());
				ncmd = LogicCmd.createSetDrag(DragState.createNormal());
				cmds = cmds.add(ncmd);
				if (target == -1)
					cmd = ExecuteCmd.create(cmds, null);
				else
					cmd = moveGridColumn(els, gridCol, target, cmds);								
			}
			else 
			{				
				// During the drag only the target is updated, so the final step and the drop
				// indicator know the latest column.
				gridCol = gridCol.setTarget(target);
				DragState ds= DragState.createGridColMove(gridCol);
				cmd = updateDragState(els, ds, cmds);
			}
			return cmd;
		}
		/// <summary>
		/// Inside the selection, a drag end places the caret at the pointer and a move shows the
		/// illegal-drop cursor. Outside, a move records the drop place and whether it accepts the
		/// drop, and an end hands a found place to dragMoveContent.
		/// </summary>
		private ExecuteCmd internalDrag(ELState els, Loc loc, bool isDragEnd, RSClipboard content, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{			
			Err.info("Internal drag is deprecated. Paste must use remapper.");
			ExecuteCmd r;
			if (isInsideSelection(els, loc, sybeliaDoc))
			{				
				if (isDragEnd)
				{
					cmds = cmds.add(LogicCmd.createSetDrag(DragState.createNormal()));
					r = setCaret(els, loc, sybeliaDoc, cmds, false);
				}
				else 
				{					
					cmds = cmds.add(LogicCmd.createSetMouseCursor(mkDragCursor(/*canDrop=*/false, /*copy=*/false)));
					DragState newDs = DragState.createInternal(DragInternal.create(content, /*place=*/null, /*onTarget=*/false));
					r = updateDragState(els, newDs, cmds);
				}
			}
			else
			{
				if (isDragEnd)
				{
					DropPlace place = sel.tryFindDropPlace(els, loc, sybeliaDoc);
					if (place == null)
						r = updateDragState(els, DragState.createNormal(), cmds);
					else
						r = dragMoveContent(els, content, place, cmds);
				}
				else
				{
					DropPlace place = sel.tryFindDropPlace(els, loc, sybeliaDoc);
					bool canDrop = place != null && place.getCanDrop();
					DragState newDs = DragState.createInternal(DragInternal.create(content, place == null ? null : place.getPlace(), canDrop));
					LogicCmds lCmds = LogicCmds.EMPTY.add(LogicCmd.createSetMouseCursor(mkDragCursor(canDrop, /*copy=*/false)));
					r = updateDragState(els, newDs, lCmds);
				}
			}
			return r;
		}		
		/// <summary>
		/// A drop that cannot happen shows the illegal cursor whatever copy says; otherwise copy
		/// picks the copy cursor over the move cursor.
		/// </summary>
		private MouseCursor mkDragCursor(bool canDrop, bool copy)
		{
			MouseCursor r;
			if (!canDrop)
				r = MouseCursor.createDropIllegal();
			else if (copy)
				r = MouseCursor.createDropCopy();
			else
				r = MouseCursor.createDropMove();
			return r;
		}
		/// <summary>
		/// Tracks a drag coming from outside the view: the state becomes external when a drop place
		/// exists, otherwise normal, and autoscroll follows loc. A missing place still passes true
		/// to mkDragCursor, so it shows the copy cursor rather than the illegal one.
		/// </summary>
		public virtual ExecuteCmd externalDrag(ELState els, Loc loc, RSClipboard clipboard, bool realExternal)
		{
			LogicCmds lCmds = LogicCmds.EMPTY;		
			SybeliaDoc sybeliaDoc = tryLayoutPage(els, loc.getPageIx());
			ExecuteCmd r;
			if (sybeliaDoc == null)
			{
				r = createEmptyComand();
			}
			else
			{				
				DropPlace place = sel.tryFindDropPlace(els, loc, sybeliaDoc);
				DragState newDs;
				if (place == null)
					newDs = DragState.createNormal();
				else 
					newDs = DragState.createExternal(DragExternal.create(place.getPlace(), place.getCanDrop(), realExternal));
				lCmds = lCmds.add(LogicCmd.createSetAutoScroll(AutoScroll.createDragScroll(loc)));
				lCmds = lCmds.add(LogicCmd.createSetMouseCursor(mkDragCursor(place == null || place.getCanDrop(), /*copy=*/true))); 
				r = updateDragState(els, newDs, lCmds);
			}
			return r;			
		}
		/// <summary>
		/// Restores the arrow cursor, stops autoscroll and returns the drag to normal.
		/// </summary>
		public virtual ExecuteCmd externalDragCancel(ELState els)
		{
			LogicCmds lCmds = LogicCmds.EMPTY.add(LogicCmd.createSetMouseCursor(MouseCursor.createArrow()));
			lCmds = lCmds.add(LogicCmd.createSetAutoScroll(AutoScroll.createNone()));			
			ExecuteCmd r = updateDragState(els, DragState.createNormal(), lCmds);
			return r;
		}
		/// <summary>
		/// Only appends the SetDrag command; no remote command is produced.
		/// </summary>
		private ExecuteCmd updateDragState(ELState els, DragState state, LogicCmds cmds)
		{
			ExecuteCmd r = ExecuteCmd.create(cmds.add(LogicCmd.createSetDrag(state)), null);
			return r;			
		}
		/// <summary>
		/// Resets cursor and autoscroll, then drops at the place under the pointer, or just returns
		/// the drag to normal when there is none.
		/// </summary>
		public virtual ExecuteCmd externalDragStop(ERSchema schema, ELState els, Loc loc, RSClipboard clipboard, SelectedRemapperArray remapper, bool realExternal, bool forcePasteAtPlace)
		{			
			LogicCmds cmds = LogicCmds.EMPTY;		
			SybeliaDoc sybeliaDoc = tryLayoutPage(els, loc.getPageIx());
			ExecuteCmd r;
			if (sybeliaDoc == null)
			{
				r = createEmptyComand();
			}
			else
			{
				cmds = cmds.add(LogicCmd.createSetMouseCursor(MouseCursor.createArrow()));
				cmds = cmds.add(LogicCmd.createSetAutoScroll(AutoScroll.createNone()));
				DropPlace place = sel.tryFindDropPlace(els, loc, sybeliaDoc);
				if (place == null)
				{
					r = updateDragState(els, DragState.createNormal(), cmds);
				}
				else
				{
					r = dragDrop(schema, els, clipboard, remapper, place, realExternal, forcePasteAtPlace, cmds);
				}
			}
			return r;
		}
		private ExecuteCmd createEmptyComand()
		{
			ExecuteCmd r = ExecuteCmd.create(LogicCmds.EMPTY, /*cmd=*/null);
			return r;
		}
		/// <summary>
		/// A place that refuses the drop only resets the drag. A real external drag or a forced
		/// drop pastes the passed clipboard at the place; otherwise the command cuts and pastes
		/// within the document without the clipboard. Both use the new-element style taken from the
		/// current style.
		/// </summary>
		private ExecuteCmd dragDrop(ERSchema schema, ELState els, RSClipboard clipboard, SelectedRemapperArray remapper, DropPlace place, bool realExternal, bool forcePasteAtPlace, LogicCmds cmds)
		{
			ExecuteCmd r;
			if (!place.getCanDrop())
			{
				r = updateDragState(els, DragState.createNormal(), cmds);
			}
			else
			{
				els = els.setDrag(DragState.createNormal());
				cmds = cmds.add(LogicCmd.createSetDrag(DragState.createNormal()));
				if (realExternal || forcePasteAtPlace)
				{
					r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkPasteAtPlace(els.getUserId(), place.getPlace(), schema, clipboard, remapper, StyleUtils.extractNewElemStyle(els.getStyle()))));
				}
				else
				{
					r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkCutAndPaste(els.getUserId(), place.getPlace(), schema, remapper, StyleUtils.extractNewElemStyle(els.getStyle()))));
				}
			}
			return r;
		}
		/// <summary>
		/// Returns the drag to normal with the given commands and sends nothing remote.
		/// </summary>
		private ExecuteCmd dragMoveContent(ELState els, RSClipboard clipboard, DropPlace place, LogicCmds cmds)
		{
			ExecuteCmd r = updateDragState(els, DragState.createNormal(), cmds);
			return r;
		}		
		/// <summary>
		/// Rebuilds the grid pointer from the drag so sybelia can find the column slot under the
		/// pointer.
		/// </summary>
		private int findGridColTarget(ReportWithData rd, SybeliaDoc sybeliaDoc, Loc loc, DragGridCol gridCol)
		{
			int r = this.sybelia.findGridColTarget(rd, sybeliaDoc, getGridPtr(gridCol), loc.getX(), loc.getY());
			return r;
		}
		private RSGridPlace tryFindGridColPlace(ReportWithData rd, SybeliaDoc sybeliaDoc, Loc loc, bool editHeaderFooter)
		{
			RSGridPlace r = this.sybelia.tryFindGridColPlace(rd, sybeliaDoc, loc.getX(), loc.getY(), editHeaderFooter);
			return r;
		}
		private ColumnPtr tryFindColumnBorder(ReportWithData rd, SybeliaDoc sybeliaDoc, Loc loc, bool editHeaderFooter)
		{
			ColumnPtr r = this.sybelia.tryFindColumnBorder(rd, sybeliaDoc, loc.getX(), loc.getY(), editHeaderFooter);
			return r;
		}
		private RSCaret tryLocateCaret(ReportWithData rd, SybeliaDoc sybeliaDoc, Loc loc, bool isSel, bool editHeaderFooter)
		{
			RSCaret r = this.sybelia.tryLocateCaret(rd, sybeliaDoc, loc.getX(), loc.getY(), isSel, editHeaderFooter);
			return r;
		}
		private CaretPos tryLocateCaretPos(ReportWithData rd, SybeliaDoc sybeliaDoc, Loc loc, bool editHeaderFooter)
		{
			CaretPos r = this.sybelia.tryLocateCaretPos(rd, sybeliaDoc, loc.getX(), loc.getY(), editHeaderFooter);
			return r;
		}
		
		/// <summary>
		/// Source and target both start at the clicked column, so the drag starts with no
		/// displacement.
		/// </summary>
		private static DragGridCol getDrag(RSGridPlace place)
		{
			RSContentElemPtr gridPtr = place.getGridPtr();
			DragGridCol r = DragGridCol.create(gridPtr.getContent(), gridPtr.getPos(), place.getCol(), place.getCol());
			return r;
		}
		private ExecuteCmd moveGridColumn(ELState els, DragGridCol gridCol, int target, LogicCmds cmds)
		{
			int col = gridCol.getSrcCol();
			// The target counts slots before the move; a target to the right of the source drops
			// by one because removing the source shifts later columns left. For example, column 1
			// to target 4 gives 3, column 3 to target 1 stays 1, and a target equal to the source
			// stays unchanged.
			int tar = target <= col ? target : target - 1;			
			ReportCmd cmd = ReportCmd.mkMoveGridCol(els.getUserId(), gridCol.getPtr(), gridCol.getPos(), col, tar); 
			ExecuteCmd r = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(cmd));
			return r;
		}
		private RSContentElemPtr getGridPtr(DragGridCol gridCol)
		{
			RSContentElemPtr r = RSContentElemPtr.create(gridCol.getPtr(), gridCol.getPos());
			return r;
		}
		private ExecuteCmd updateColumnWidth(ELState els, ColumnPtr ptr, long x, SybeliaDoc sybeliaDoc, LogicCmds cmds)
		{						
			// Sybelia may return no dimensions, in which case nothing remote is sent; the drag
			// resets either way.
			TableHDims newDims = this.sybelia.tryCalcColumnNewWidths(ELStateHelper.getReportWithData(els), sybeliaDoc, ptr, x);																					
			RemoteCmd cmd;
			if (newDims != null)
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkSetColumnWidth(els.getUserId(), ptr.getContentPtr(), ptr.getContentPos(), newDims));
			else
				cmd = null;
			LogicCmd ncmd = LogicCmd.createSetDrag(DragState.createNormal());
			ExecuteCmd r = ExecuteCmd.create(cmds.add(ncmd), cmd);
			return r;			
		}		
		private SybeliaDoc tryLayoutPage(ELState els, int pageNo)
		{
			// Null when the page number does not resolve to a page under the current page breaks.
			SybeliaDocPage page = this.sybelia.tryGetPageNumberAsPage(pageNo, els.getState().getPBreaks());
			SybeliaDoc r;
			if (page == null)
				r = null;
			else
			{				
				// The layout uses the caret end and the header/footer edit flag, so hit tests run
				// against the page as the user sees it.
				SybeliaDocWithBreaks sybeliaDocWithBreaks = this.sybelia.layoutPage(ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), page, ELStateHelper.getCaretPos(els).getEnd(), ELStateHelper.isHeaderFooterEdited(els));
				r = sybeliaDocWithBreaks.getSybeliaDoc();
			}
			return r;
		}
		/// <summary>
		/// An x result is stored in the column drag for the final width; a none result cancels the
		/// drag through externalDragCancel.
		/// </summary>
		private ExecuteCmd updateDragColumn(ELState els, ColumnXOpt xOpt, DragColumn dc, LogicCmds cmds)
		{
			ExecuteCmd r;
			if (xOpt.isX())
			{
				r = updateDragColumn(els, dc.setX(xOpt.asX()), cmds);
			}
			else if (xOpt.isNone())
			{				
				r = externalDragCancel(els);
			}
			else 
			{
				throw Err.errM(xOpt);
			}		
			return r;
		}

		/// <summary>
		/// Runs ObjectImpl.clone on this before returning base.MemberwiseClone's shallow copy,
		/// which shares the three referenced objects with the original.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual new object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}

		/// <summary>
		/// Delegates string conversion to ObjectImpl.jloToString.
		/// </summary>
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
