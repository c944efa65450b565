/*
 * Builds every designer action into a pair of a local LogicCmds list and an optional RemoteCmd,
 * with null meaning that nothing is sent to the report. createMM is the only entry point. The
 * private constructor converts the font metrics and the document cache, builds one sybelia and one
 * ManipInfo, and passes them to the helper logics, so all the helpers share those objects for the
 * life of the factory. Every public method takes the caller's ELState and returns a command
 * without writing to any field, since all fields are readonly. Results take three shapes: local
 * only (view toggles, viewport, drag cancel), remote only with an EMPTY local list (margins, undo,
 * sort), or both at once (selectAll, find).
 */
using System;

namespace elmevio.logic.impl
{
	
	/// <summary>
	/// Facade that turns designer actions into ExecuteCmd values. Each method either returns local
	/// LogicCmds (cursor, drag, view toggles, caret jumps) or wraps a ReportCmd in a RemoteCmd so
	/// the document change goes through the report command path, which is also where undo and redo
	/// act. Most methods only forward to one of the helper logics built in the constructor.
	/// </summary>
	public class LogicMMCmdsFactory
	{
        /// <summary>
        /// Built once in the constructor from the converted font metrics and cache. The mouse
        /// logic, Updating, every Selections object and the paste and caret-move managers all
        /// receive this instance, and selectAll and find also query it directly.
        /// </summary>
        private readonly elmevio.sybelia.intf.Sybelia sybelia;
        /// <summary>
        /// The schema given to createMM. It is passed to the key, mouse, paste and report commands
        /// that need one. cut is the one method that takes its own schema parameter instead of
        /// using this field.
        /// </summary>
        private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
        /// <summary>
        /// Pairs the constructor's manipulator with sybelia. The helper logics, PasteMgr, the
        /// per-call KeyEventLogic instances and getInsertFont all work through this one instance.
        /// selectCondSel and selectRptLink create separate manipulators instead.
        /// </summary>
        private readonly elmevio.logic.reportinfo.ManipInfo manip;

		/// <summary>
		/// Read only by resetState, which uses it to rebuild the sybelia document for the reset
		/// state.
		/// </summary>
		private readonly Updating upd;
        /// <summary>
        /// Used only by processKey. processParElem, processDelete and processBackspace each build
        /// their own KeyEventLogic over the same manip.
        /// </summary>
        private readonly elmevio.logic.impl.KeyEventLogic keyLogic;
		/// <summary>
		/// Serves mouse events, auto-scroll drags, dragging outside the view and external drags.
		/// mouseDraggedCancel is the one drag path that builds its commands here without it.
		/// </summary>
		private readonly MouseEventLogic mouseLogic;
		/// <summary>
		/// Handles formatting changes such as font, border, alignment, tabs and paragraph settings.
		/// It is also the source of the current selection (getCurSel) for the conditional-selection
		/// and report-link methods.
		/// </summary>
		private readonly StyleLogic styleLogic;
		/// <summary>
		/// Receives structural edits such as tables, charts, expressions, grouping, headers and
		/// footers, conditional selections and report links. It returns complete ExecuteCmd values
		/// that this class passes on unchanged.
		/// </summary>
		private readonly ReportLogic reportLogic;

		//------------------------------------------------------------------

		public static LogicMMCmdsFactory createMM(elmevio.logic.intf.FontMS fontms, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFNames ufNames, elmevio.logic.intf.SybeliaDocCache cache)
		{
			// The constructor is private, so this is the only way to build the factory. Each call
			// builds a fresh sybelia and manipulator, so two factories never share them.
			LogicMMCmdsFactory f = new LogicMMCmdsFactory(fontms, schema, ufNames, cache);
			// No setup runs after the constructor, so the factory is fully built when it is
			// returned.
			return f;
		}

		//------------------------------------------------------------------

        private LogicMMCmdsFactory(elmevio.logic.intf.FontMS fontms, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFNames ufNames, elmevio.logic.intf.SybeliaDocCache cache)
		{
			// The font metrics and the document cache come in as logic interface types and are
			// converted to the sybelia types before SybeliaFactory.create is called, since sybelia is built
			// from the converted values.
			elmevio.sybelia.fontms.FontMS fontms2 = elmevio.logic.common.FontMSConverter.createSybeliaFontMS(fontms);
            // Both conversions must finish before sybelia is created on the next line, because
            // sybelia is given the converted values and not the logic interface ones.
            elmevio.sybelia.intf.SybeliaDocCache sybeliaCache = logic.common.SybeliaDocCacheConverter.createSybeliaDocCache(cache);
            sybelia = elmevio.sybelia.SybeliaFactory.create(fontms2, sybeliaCache);
            this.schema = schema;
            // The manipulator is wrapped in ManipInfo together with sybelia. Updating, the key, mouse
            // and style logic and ReportLogic all get this same instance, so they must be built
            // after it.
            elmevio.manip.intf.Manipulator manip2 = elmevio.manip.ManipFactory.create();
            this.manip = new elmevio.logic.reportinfo.ManipInfo(manip2, sybelia);

			// Inside the constructor, schema here is the parameter, which hides the field of the
			// same name. ufNames is not stored in a field: only Updating receives it, and the
			// methods that need names take their own UFNames argument.
			upd = new Updating(sybelia, manip, schema, ufNames);

			// KeyEventLogic and StyleLogic receive only manip. MouseEventLogic also receives
			// sybelia directly.
			keyLogic = new KeyEventLogic(manip);
			mouseLogic = new MouseEventLogic(sybelia, manip);
            styleLogic = new StyleLogic(manip);
			// ReportLogic gets its own Selections object over the same sybelia; selectCondSel and
			// selectRptLink build a new Selections each time instead of reusing this one.
			reportLogic = new ReportLogic(schema, manip, new elmevio.logic.reportinfo.Selections(sybelia));
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd processKey(elmevio.logic.intf.types.ELState els, System.String text)
		{
			// Typed text goes to the shared keyLogic together with the factory's schema. The
			// returned command is passed on unchanged, as it is in every forwarding method here.
			elmevio.logic.types.ExecuteCmd r = keyLogic.processKey(schema, els, text);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd processMouse(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.ELMouseEvent evt)
		{
			// The caller's state and event go to mouseLogic together with the factory's schema.
			// Nothing is added to or checked in the result.
			elmevio.logic.types.ExecuteCmd r = mouseLogic.processMouse(schema, els, evt);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd setAutoScroll(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.AutoScroll autoScroll)
		{
			elmevio.logic.types.ExecuteCmd r;
			// None only records the new auto scroll state. A drag scroll also records it and then
			// lets the mouse logic extend the drag, with the record step passed in as the first
			// command of the list. Any other kind fails through Err.errM, so a new AutoScroll
			// variant has to be added here.
			if (autoScroll.isNone())
			{
                // A one-command local list with a null remote part, so a None auto-scroll never
                // reaches the report.
                r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createSetAutoScroll(autoScroll)), null);
			}
			else if (autoScroll.isDragScroll())
			{
				logic.types.LogicCmds cmds = logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createSetAutoScroll(autoScroll));
				// asDragScroll is reached only after isDragScroll has passed, so it is called only
				// for that variant. The drag logic receives the list that already holds the
				// SetAutoScroll command, not EMPTY.
				r = mouseLogic.autoScrollDrag(els, autoScroll.asDragScroll(), cmds);
			}
			else
			{
				throw ocean.common.Err.errM(autoScroll);
			}
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd mouseDraggedCancel()
		{
			// Each add result is reassigned to cmds. The rest of the class uses the same pattern
			// with EMPTY.add, where the returned list is the one kept.
			logic.types.LogicCmds cmds = logic.types.LogicCmds.EMPTY;
			// Cancelling a drag resets the cursor to the arrow and the drag state to normal.
			// Nothing is sent to the report, so the document is left as it was before the drag.
			cmds = cmds.add(elmevio.logic.types.LogicCmd.createSetMouseCursor(elmevio.logic.intf.types.MouseCursor.createArrow()));
			cmds = cmds.add(elmevio.logic.types.LogicCmd.createSetDrag(elmevio.logic.intf.types.DragState.createNormal()));

            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(cmds, null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd mouseDraggedOutside(elmevio.logic.intf.types.ELState els)
		{
			// Only the state is passed. Unlike mouseDroppedOutside, this call receives no schema.
			elmevio.logic.types.ExecuteCmd r = mouseLogic.mouseDraggedOutside(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd mouseDroppedOutside(elmevio.logic.intf.types.ELState els, bool deleteSel)
		{
			// deleteSel and the factory's schema are handed to mouseLogic without any check here.
			elmevio.logic.types.ExecuteCmd r = mouseLogic.mouseDroppedOutside(schema, els, deleteSel);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd externalDrag(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc, elmevio.reportschema.clipboard.RSClipboard clipboard, bool realExternal)
		{
			// loc, clipboard and realExternal go to mouseLogic unchanged. No schema is passed for
			// this step, unlike externalDragStop.
			elmevio.logic.types.ExecuteCmd r = mouseLogic.externalDrag(els, loc, clipboard, realExternal);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd externalDragCancel(elmevio.logic.intf.types.ELState els)
		{
			// Cancels through mouseLogic with the state, unlike mouseDraggedCancel, which builds
			// its arrow-cursor and normal-drag commands in this class.
			elmevio.logic.types.ExecuteCmd r = mouseLogic.externalDragCancel(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd externalDragStop(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc, elmevio.reportschema.clipboard.RSClipboard clipboard, elmevio.reportschema.SelectedRemapperArray remapper, bool realExternal, bool forcePasteAtPlace)
		{
			// The stop step receives the remapper, both flags and the factory's schema. None of
			// these values is read here.
			elmevio.logic.types.ExecuteCmd r = mouseLogic.externalDragStop(schema, els, loc, clipboard, remapper, realExternal, forcePasteAtPlace);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd modifyFont(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.StyleModify mod)
		{
			// modifyFont forwards to StyleLogic.modifyStyle. The method name differs, but the
			// StyleModify is passed on as it is.
			elmevio.logic.types.ExecuteCmd r = styleLogic.modifyStyle(els, mod);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd modifyBorder(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.BorderModify mod)
		{
			// Border changes and border-line changes go to separate StyleLogic methods, one taking
			// a BorderModify and the other a BorderLineModify.
			elmevio.logic.types.ExecuteCmd r = styleLogic.modifyBorder(els, mod);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeBorderLine(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.BorderLineModify line)
		{
			elmevio.logic.types.ExecuteCmd r = styleLogic.changeBorderLine(els, line);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeHAlign(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSHAlign align)
		{
			// Horizontal alignment uses RSHAlign. The text alignment set in changeTextAlign is a
			// separate RSTextAlign value with its own StyleLogic method.
			elmevio.logic.types.ExecuteCmd r = styleLogic.changeHAlign(els, align);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeMargins(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.MarginModify margin)
		{
			// Unlike the other formatting edits, margins do not go through styleLogic.
			// changeDocMargin builds the remote command directly, and setDocMargin shares that
			// same path.
			elmevio.logic.types.ExecuteCmd r = changeDocMargin(els, margin);
			return r;
		}

		//------------------------------------------------------------------

        public virtual elmevio.logic.types.ExecuteCmd changeTextAlign(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSTextAlign align)
		{
			elmevio.logic.types.ExecuteCmd r = styleLogic.changeTextAlign(els, align);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeParDirection(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSDirection dir)
		{
			// Paragraph direction is handled entirely in styleLogic, like the alignments around
			// it.
			elmevio.logic.types.ExecuteCmd r = styleLogic.changeParDirection(els, dir);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeVAlign(elmevio.logic.intf.types.ELState state, elmevio.reportschema.document.RSVAlign align)
		{
			elmevio.logic.types.ExecuteCmd r = styleLogic.changeVAlign(state, align);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleBorder(elmevio.logic.intf.types.ELState state, elmevio.logic.intf.types.BorderQualifier border)
		{
			// No on or off value is passed; only the state and the qualifier reach styleLogic.
			elmevio.logic.types.ExecuteCmd r = styleLogic.toggleBorder(state, border);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd selectAll(elmevio.logic.intf.types.ELState els)
		{
			// The select-all caret comes from sybelia for the report with its data and the current
			// element kind. The move is sent as a remote SetCaretPos for this user.
			// SetGoToCaret(false) keeps the view from scrolling to the new caret, unlike find,
			// which passes true.
			elmevio.sybelia.intf.types.CaretPos cp = sybelia.getSelectAllCaretPos(elmevio.logic.common.ELStateHelper.getReportWithData(els), elmevio.logic.common.ELStateHelper.getReportElemKind(els));
			logic.types.LogicCmds l1 = logic.types.LogicCmds.EMPTY;
			// l1 is the empty start, and l2 is l1 with SetGoToCaret(false) added, so the local
			// part holds exactly one command.
			logic.types.LogicCmds l2 = l1.add(elmevio.logic.types.LogicCmd.createSetGoToCaret(false));

            // The caret move is not a local command. It is wrapped in a ReportCmd with the user
            // id, so the new caret is set through the report command path.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(l2, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), cp)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleShowSpecialSigns(elmevio.logic.intf.types.ELState els)
		{
            // The four show toggles take no argument besides els and never read it. Each one
            // returns a one-command local list with a null remote part, so none of them reaches
            // the report.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createToggleShowSpecialSigns()), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleShowAllVariables(elmevio.logic.intf.types.ELState els)
		{
            // Same shape as toggleShowSpecialSigns, with the all-variables toggle command.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createToggleShowAllVariables()), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleShowTableLines(elmevio.logic.intf.types.ELState els)
		{
            // Same shape again, with the table-lines toggle command.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createToggleShowTableLines()), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleShowFormulas(elmevio.logic.intf.types.ELState els)
		{
            // Same shape, with the formulas toggle command.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createToggleShowFormulas()), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleEditHeaderFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.intf.types.ReportCmd rc;
            // Toggle: a user already editing headers and footers leaves that mode. Otherwise the
            // mode starts, always at the header.
            if (elmevio.logic.common.ELStateHelper.isHeaderFooterEdited(els))
			{
				// Stopping needs only the user id. No page range or caret position is sent.
				rc = elmevio.logic.intf.types.ReportCmd.mkStopEditHeadersMode(els.getUserId());
			}
			else
			{
                // Starting goes through createStartEditHeadersMode, which adds the page range and
                // the caret position to the command.
                rc = createStartEditHeadersMode(els, elmevio.reportschema.selAndPtrs.HeaderOrFooter.createHeader());
			}
            // Either branch produces the only remote part, and the local list stays EMPTY.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(rc));
			return r;
		}

		//------------------------------------------------------------------

		private static elmevio.logic.intf.types.ReportCmd createStartEditHeadersMode(elmevio.logic.intf.types.ELState els, elmevio.reportschema.selAndPtrs.HeaderOrFooter dest)
		{
            // The edit-headers mode covers the pages from the caret's page to the page count, and
            // also takes the current caret position. For example, with the caret on page 3 of 10
            // the range is 3 to 10.
            int fromPage = els.getCaretState().getRcs().getPage();
            // The page count is used as the last page of the range. Both values come from the same
            // els, together with the caret position read next.
            int toPage = elmevio.logic.common.ELStateHelper.getPagesCount(els);
            elmevio.sybelia.intf.types.CaretPos reportPos = elmevio.logic.common.ELStateHelper.getCaretPos(els);
            // dest is passed through unchanged. toggleEditHeaderFooter always gives the header,
            // but this helper accepts any HeaderOrFooter value.
            elmevio.logic.intf.types.ReportCmd rc = elmevio.logic.intf.types.ReportCmd.mkStartEditHeadersMode(els.getUserId(), fromPage, toPage, dest, reportPos);
			return rc;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeSpecialHeaders(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.SpecialHeadersPresence headersPresence)
		{
			// The header presence value goes to reportLogic as given.
			elmevio.logic.types.ExecuteCmd r = reportLogic.changeSpecialHeaders(els, headersPresence);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd downFontSize(elmevio.logic.intf.types.ELState els)
		{
			// The size step is worked out in styleLogic; this method passes no step size.
			elmevio.logic.types.ExecuteCmd r = styleLogic.downFontSize(els);
			return r;
		}

		//------------------------------------------------------------------

        public virtual elmevio.logic.types.ExecuteCmd upFontSize(elmevio.logic.intf.types.ELState els)
        {
			// Mirror of downFontSize, again with only the state.
			elmevio.logic.types.ExecuteCmd r = styleLogic.upFontSize(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleBold(elmevio.logic.intf.types.ELState els)
		{
			// Bold, italic and underline each go to their own styleLogic method with only the
			// state.
			elmevio.logic.types.ExecuteCmd r = styleLogic.toggleBold(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleItalic(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = styleLogic.toggleItalic(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd toggleUnderline(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = styleLogic.toggleUnderline(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd createTable(elmevio.logic.intf.types.ELState els, System.Int32 columns, System.Int32 rows)
		{
			// columns and rows are passed as given, with no range check here.
			elmevio.logic.types.ExecuteCmd r = reportLogic.createTable(els, columns, rows);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd createChart(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufn, elmevio.reportschema.document.ChartDesc chart)
		{
			// Chart creation and editing take UFNames from the caller, since the factory keeps no
			// UFNames field.
			elmevio.logic.types.ExecuteCmd r = reportLogic.createChart(els, ufn, chart);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd editChart(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufn, elmevio.reportschema.document.ChartDesc chart)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.editChart(els, ufn, chart);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeChartElemStyle(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufn, elmevio.reportschema.document.ChartStyleModify chartModify)
		{
			// The chart style modifier reaches reportLogic unchanged, together with the caller's
			// UFNames.
			elmevio.logic.types.ExecuteCmd r = reportLogic.changeChartElemStyle(els, ufn, chartModify);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd deleteChartElem(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufn, elmevio.reportschema.document.ChartElemPtr chartElemPtr)
		{
			// The chart element pointer is passed on as given.
			elmevio.logic.types.ExecuteCmd r = reportLogic.deleteChartElem(els, ufn, chartElemPtr);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd insertRow(elmevio.logic.intf.types.ELState els)
		{
			// Row and column insertion take only the state; no index is passed from here.
			elmevio.logic.types.ExecuteCmd r = reportLogic.insertRow(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd insertCol(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.insertCol(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd setDocMargin(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.MarginSide side, elmevio.reportschema.@base.Length value)
		{
			// Builds a MarginModify for one side and shares the remote path with changeMargins.
			// For example, side = top gives a modify with only top set and left, right and bottom
			// null.
			elmevio.logic.types.ExecuteCmd r = changeDocMargin(els, mkMarginModify(side, value));
			return r;
		}

		//------------------------------------------------------------------

		private static elmevio.logic.intf.types.MarginModify mkMarginModify(elmevio.logic.intf.types.MarginSide side, elmevio.reportschema.@base.Length pt)
		{
			// Starts with all four sides null and sets only the side asked for, so the other
			// margins are left as they are. A side that is none of left, right, top or bottom
			// gives a modify with all sides null.
			elmevio.logic.intf.types.MarginModify mod = elmevio.logic.intf.types.MarginModify.create(null, null, null, null);

			if (side.isLeft())
			{
				// The setters return a modify that is reassigned to mod. Without the assignment,
				// mod would stay the all-null value created above.
				mod = mod.setLeft(pt);
			}
			else if (side.isRight())
			{
				// For side = right the left test fails first and this branch runs, leaving left,
				// top and bottom null.
				mod = mod.setRight(pt);
			}
			else if (side.isTop())
			{
				mod = mod.setTop(pt);
			}
			else if (side.isBottom())
			{
				mod = mod.setBottom(pt);
			}
			// Exactly one side is set, or none when side matches no branch.
			return mod;
		}

		//------------------------------------------------------------------

		private elmevio.logic.types.ExecuteCmd changeDocMargin(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.MarginModify mod)
		{
            // Margin changes always go to the report as a remote command for this user; no local
            // command is added.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeDocMargin(els.getUserId(), mod)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd undo(elmevio.logic.intf.types.ELState els)
		{
			// Undo and redo carry only the user id, so which step they undo or redo is decided
			// where the remote command is handled.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createUndo(els.getUserId()));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd redo(elmevio.logic.intf.types.ELState els)
		{
			// Same shape as undo: an EMPTY local list and a RemoteCmd built from the user id
			// alone.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createRedo(els.getUserId()));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd updateData(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.datatypes.LimitedTreeData data)
		{
            // The new tree data is applied as a local SetData command only. The remote part is
            // null and els is not read.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createSetData(data)), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeExpression(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, System.String expr, System.String exprIdOrNull)
		{
			// With no expression at the caret a new one is inserted, using the style taken from
			// the current state. With an expression already there it is changed in place and no
			// style is applied. Any other option state fails.
			elmevio.logic.intf.types.ExprInfoOption opt = elmevio.logic.common.ELStateHelper.getExpr(els);
			elmevio.logic.types.ExecuteCmd r;
			if (opt.isNone())
			{
				// insert
				elmevio.manip.intf.types.NewElemStyle style = elmevio.logic.common.StyleUtils.extractNewElemStyle(els.getStyle());
				r = reportLogic.insertExpr(els, ufNames, expr, exprIdOrNull, style);
			}
			else if (opt.isExprInfo())
			{
				// change
				r = reportLogic.changeExpr(els, ufNames, expr, exprIdOrNull);
			}
			else
			{
				// Err.err carries no value, unlike the errM calls elsewhere, which pass the
				// unexpected variant.
				throw ocean.common.Err.err();
			}
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeExpressionId(elmevio.logic.intf.types.ELState els, System.String exprId)
		{
			elmevio.logic.intf.types.ExprInfoOption opt = elmevio.logic.common.ELStateHelper.getExpr(els);
			elmevio.logic.types.ExecuteCmd r;
			// With no expression at the caret there is nothing to rename, so an empty command is
			// returned and the call does nothing.
			if (opt.isNone())
			{
                r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, null);
			}
			else if (opt.isExprInfo())
			{
				// The new id goes to reportLogic only when an expression is present at the caret.
				r = reportLogic.changeExprId(els, exprId);
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeExpressionFormat(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.ExprFormat exprf)
		{
			// The format comes in as a UFN type and has to be mapped to the report schema type
			// before it goes into the remote command.
			elmevio.reportschema.document.ExprFormat ef = logic.impl.helpers.ExprFormatUFNToRSMapper.convert(exprf);
			// The command carries only the user id and the mapped format. The target expression is
			// not named here.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeExprFormat(els.getUserId(), ef)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd paste(elmevio.logic.intf.types.ELState els, elmevio.convertschema.ClipboardDataToPaste data, elmevio.reportschema.SelectedRemapperArray remapper)
		{
			// A new PasteMgr is built for each paste over the shared manipulator and sybelia, so it
			// keeps no state from one paste to the next.
			elmevio.logic.types.ExecuteCmd r = new PasteMgr(manip, sybelia).paste(schema, els, data, remapper);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd processCaretMove(elmevio.logic.intf.types.ELState state, elmevio.logic.intf.types.CaretMove move)
		{
			// CaretMoveMgr is also built for each call. It receives only sybelia, not the
			// manipulator.
			elmevio.logic.types.ExecuteCmd r = new CaretMoveMgr(sybelia).move(state, move);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd processParElem(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.ParElem elem)
		{
			// A fresh KeyEventLogic is built here instead of using keyLogic. Both are built over
			// the same manipulator, so the result is the same as long as KeyEventLogic keeps no
			// state.
			elmevio.logic.types.ExecuteCmd r = new logic.impl.KeyEventLogic(manip).insertParElem(schema, els, elem);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd processDelete(elmevio.logic.intf.types.ELState els)
		{
			// Delete and backspace follow the same per-call KeyEventLogic pattern as
			// processParElem, each with the factory's schema.
			elmevio.logic.types.ExecuteCmd r = new logic.impl.KeyEventLogic(manip).processDeleteKey(schema, els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd processBackspace(elmevio.logic.intf.types.ELState els)
		{
			// Backspace counterpart of processDelete.
			elmevio.logic.types.ExecuteCmd r = new logic.impl.KeyEventLogic(manip).processBackspaceKey(schema, els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd createCondSel(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, System.String title, System.String expr, elmevio.reportschema.document.RSStyleModifier smod, java.lang.Boolean gridCells)
		{
			// The selection comes from styleLogic even though this is a report edit. The same call
			// supplies the selection for every conditional-selection and link method below.
			elmevio.reportschema.selAndPtrs.RSSel sel = styleLogic.getCurSel(els);
			elmevio.logic.types.ExecuteCmd r;
			// A condition needs a range, so with only a caret selected nothing is created and an
			// empty command is returned.
			if (sel.isCaret())
			{
                r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, null);
			}
			else
			{
				// title, expr, smod, the selection and gridCells go to reportLogic unchanged;
				// gridCells is not read here.
				r = reportLogic.createCondSel(els, ufNames, title, expr, smod, sel, gridCells);
			}
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd selectCondSel(elmevio.logic.intf.types.ELState els, System.Int32 ix, System.Int32 ixx)
		{
			// The current selection is combined with ix and ixx to locate one content modifier.
			elmevio.reportschema.selAndPtrs.RSSel csel = styleLogic.getCurSel(els);
			// The modifier selection is read from a new, separate manipulator over the stored
			// report, not from the shared one. The pair ix and ixx, together with the current
			// selection, picks which modifier is meant.
			elmevio.manip.intf.Manipulator manip2 = elmevio.manip.ManipFactory.create();
			elmevio.reportschema.selAndPtrs.RSSel psel = manip2.getContentModifiersManip().getModifierSelection(els.getState().getReport(), elmevio.manip.intf.types.ContentSelPtr.create(ix, ixx, csel));
			// The selection is turned into a caret position on the report with data, and only a
			// local SelectCondSel is returned, so the document is not changed.
			elmevio.sybelia.intf.types.CaretPos ncp = new elmevio.logic.reportinfo.Selections(sybelia).getCaretPos(elmevio.logic.common.ELStateHelper.getReportWithData(els), psel);
            // The result is local only: a single SelectCondSel with a null remote part.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY.add(logic.types.LogicCmd.createSelectCondSel(ncp)), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removeCondSel(elmevio.logic.intf.types.ELState els, System.Int32 ix, System.Int32 ixx)
		{
			elmevio.reportschema.selAndPtrs.RSSel sel = styleLogic.getCurSel(els);
			// Remove, move up, move down and change each take the current selection plus ix and
			// ixx, the same inputs selectCondSel uses to find a modifier.
			elmevio.logic.types.ExecuteCmd r = reportLogic.removeCondSel(els, sel, ix, ixx);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd moveUpCondSel(elmevio.logic.intf.types.ELState els, System.Int32 ix, System.Int32 ixx)
		{
			elmevio.reportschema.selAndPtrs.RSSel sel = styleLogic.getCurSel(els);
			// Same inputs as removeCondSel, with a different reportLogic action.
			elmevio.logic.types.ExecuteCmd r = reportLogic.moveUpCondSel(els, sel, ix, ixx);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd moveDownCondSel(elmevio.logic.intf.types.ELState els, System.Int32 ix, System.Int32 ixx)
		{
			elmevio.reportschema.selAndPtrs.RSSel sel = styleLogic.getCurSel(els);
			// Same inputs as moveUpCondSel, moving the other way.
			elmevio.logic.types.ExecuteCmd r = reportLogic.moveDownCondSel(els, sel, ix, ixx);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeCondSel(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, System.Int32 ix, System.Int32 ixx, elmevio.reportschema.CondSelModifierInfo mod)
		{
			elmevio.reportschema.selAndPtrs.RSSel sel = styleLogic.getCurSel(els);
			// changeCondSel also needs UFNames, which the caller supplies, and the modifier info
			// is passed unchanged.
			elmevio.logic.types.ExecuteCmd r = reportLogic.changeCondSel(els, ufNames, sel, ix, ixx, mod);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd setODDLParams(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.EntityParamChangesDict qparams, elmevio.logic.intf.types.ValueParamChangesDict vparams)
		{
			// Entity and value parameter changes travel together in one SetQueryParams command for
			// this user.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkSetQueryParams(els.getUserId(), qparams, vparams)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removeODDLParams(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.ODDLParamKey value)
		{
			// The removal takes one key and is sent as a single remote command.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkRemoveOddlParam(els.getUserId(), value)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd defaultSort(elmevio.logic.intf.types.ELState els, System.Boolean ascending, elmevio.ufn.intf.types.UFNames ufNames)
		{
			// The explicit Boolean cast only restates the parameter type; the value is passed on
			// as it is.
			elmevio.logic.types.ExecuteCmd r = reportLogic.defaultSort(els, (System.Boolean)ascending, ufNames);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeBaseRefOrderExpr(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.odl.intf.types.query.SortOrder order)
		{
			// Sort, filter and group changes go straight to the report as remote commands. The
			// filter is converted with FilterHelper first; the sort order and the group expression
			// are passed unchanged.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeBaseRefSortOrder(els.getUserId(), schema, order, ufNames)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeBaseRefFilterExpr(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.logic.intf.types.FilterExpr filter)
		{
			// The filter is converted while the arguments are evaluated, before
			// mkChangeBaseRefFilterExpr runs. An exception in FilterHelper therefore happens
			// before any command is built.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeBaseRefFilterExpr(els.getUserId(), logic.impl.filter.FilterHelper.convertFilterExpr(filter))));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeBaseRefGroupByExpr(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.query.GroupByExpr gbExpr)
		{
			// The group-by expression goes into the command with only the user id.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeBaseRefGroupByExpr(els.getUserId(), gbExpr)));
			return r;
		}

		//------------------------------------------------------------------
		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd insertAnchor(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSAnchorData specElem)
		{
			// Anchors and images take their style from manip.getInsertFont. Expressions, grid and
			// iteration changes, page numbers and dates instead use StyleUtils.extractNewElemStyle
			// on the state's style, so the two groups can pick up different styles.
			elmevio.manip.intf.types.NewElemStyle style = manip.getInsertFont(els);
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkInsertAnchor(els.getUserId(), specElem, style, schema)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd editAnchor(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSAnchorData specElem)
		{
			elmevio.manip.intf.types.NewElemStyle style = manip.getInsertFont(els);
			// editAnchor differs from insertAnchor only in calling mkEditAnchor; the style and
			// schema are gathered the same way.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkEditAnchor(els.getUserId(), specElem, style, schema)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd insertImage(elmevio.logic.intf.types.ELState els, elmevio.reportschema.@base.RSImage image)
		{
			elmevio.manip.intf.types.NewElemStyle style = manip.getInsertFont(els);
			// mkInsertImage takes the schema before the image and style, a different argument
			// order from mkInsertAnchor.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkInsertImage(els.getUserId(), schema, image, style)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeGridToIter(elmevio.logic.intf.types.ELState els)
		{
			// Both directions, grid to iteration and iteration to grid, send a style taken from
			// els.getStyle together with the user id.
			elmevio.manip.intf.types.NewElemStyle style = elmevio.logic.common.StyleUtils.extractNewElemStyle(els.getStyle());
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeGridToIter(els.getUserId(), style)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeIterToGrid(elmevio.logic.intf.types.ELState els)
		{
			// Reverse of changeGridToIter, built the same way.
			elmevio.manip.intf.types.NewElemStyle style = elmevio.logic.common.StyleUtils.extractNewElemStyle(els.getStyle());
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeIterToGrid(els.getUserId(), style)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd resetState(elmevio.logic.intf.types.ELState els)
		{
			// Walk, drag, dragged content, clipboard and auto scroll go back to their initial
			// values before the geometry is rebuilt, so updateSybeliaDoc sees the reset state. The
			// rebuilt state is then sent as one ResetState command.
			els = els.setWalk(elmevio.logic.intf.types.WalkState.createInitial());
			els = els.setDrag(elmevio.logic.intf.types.DragState.createNormal());
			els = els.setDraggedContent(elmevio.reportschema.clipboard.RSClipboard.createEmpty());
			els = els.setClipboard(elmevio.reportschema.clipboard.RSClipboard.createEmpty());
			els = els.setAutoscroll(elmevio.logic.intf.types.AutoScroll.createNone());
			// The result of updateSybeliaDoc replaces els, so the ResetState command carries the
			// rebuilt state and not the one passed in.
			els = upd.updateSybeliaDoc(els);
			elmevio.logic.types.LogicCmd lc = logic.types.LogicCmd.createResetState(els);
			// Local only: the reset state is not sent to the report.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY.add(lc), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd showHeader(elmevio.logic.intf.types.ELState els)
		{
			// The show, hide and remove methods for headers and footers below all forward only the
			// state to reportLogic. None of them adds to or checks the result here.
			elmevio.logic.types.ExecuteCmd r = reportLogic.showHeader(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd showFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.showFooter(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd showHideLastPageFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.showHideLastPageFooter(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd showHideFirstPageHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.showHideFirstPageHeader(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removePageFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.removePageFooter(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removePageHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.removePageHeader(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removeFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.removeFooter(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removeHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.removeHeader(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd showPageFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.showPageFooter(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd setGridHeadersFooters(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.HeaderFooterModify hf)
		{
			// The HeaderFooterModify is forwarded unchanged.
			elmevio.logic.types.ExecuteCmd r = reportLogic.setGridHeadersFooters(els, hf);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd addExpr(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.AdvExprKind kind)
		{
			// addExpr takes its style from manip.getInsertFont, the same source used for anchors
			// and images, not from StyleUtils.
			elmevio.manip.intf.types.NewElemStyle style = manip.getInsertFont(els);
			elmevio.logic.types.ExecuteCmd r = reportLogic.addExpr(els, kind, style);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd groupByExprs(elmevio.logic.intf.types.ELState els)
		{
			// The group and ungroup methods forward only the state, except groupByMultipleItems,
			// which also passes the group-by expression.
			elmevio.logic.types.ExecuteCmd r = reportLogic.groupByExprs(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd groupByEntity(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.groupByEntity(els);
			return r;
		}

        public virtual elmevio.logic.types.ExecuteCmd groupByMultipleItems(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.query.GroupByExpr gbExpr)
		{
            // gbExpr goes to reportLogic unchanged.
            elmevio.logic.types.ExecuteCmd r = reportLogic.groupByMultipleItems(els, gbExpr);
			return r;
		}

		//------------------------------------------------------------------

        public virtual elmevio.logic.types.ExecuteCmd ungroup(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.ungroup(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd addGroupItemByExpr(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.addGroupItemByExpr(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd addGroupItemByEntity(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.addGroupItemByEntity(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removeGroupItem(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.removeGroupItem(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd showPageHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.showPageHeader(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeHTabSettings(elmevio.logic.intf.types.ELState state, elmevio.logic.intf.types.HTabSettingsModify tabSettings)
		{
			// Tab and paragraph settings are handled by styleLogic, like the other formatting
			// changes.
			elmevio.logic.types.ExecuteCmd r = styleLogic.changeHTabSettings(state, tabSettings);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeParSettings(elmevio.logic.intf.types.ELState state, elmevio.logic.intf.types.ParSettingsModify parSettings)
		{
			elmevio.logic.types.ExecuteCmd r = styleLogic.changeParSettings(state, parSettings);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd insertHTabPos(elmevio.logic.intf.types.ELState state, elmevio.reportschema.document.RSHTabPos tabPos)
		{
			// The tab position is inserted as the given RSHTabPos value.
			elmevio.logic.types.ExecuteCmd r = styleLogic.insertHTabPos(state, tabPos);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removeHTabPos(elmevio.logic.intf.types.ELState state, System.Int64 logPxValue)
		{
			// A tab stop is removed by its logPxValue, an Int64, rather than by index.
			elmevio.logic.types.ExecuteCmd r = styleLogic.removeHTabPos(state, logPxValue);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd updateView(elmevio.logic.intf.types.ELState els)
		{
            // Requests a view update with a local command only; els is not read.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createUpdateView()), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd find(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.SearchParams value)
		{
			elmevio.logic.types.LogicCmds lc = logic.types.LogicCmds.EMPTY;
			// The search starts at the current caret and runs on the report with data, using the
			// direction, case and search-in-data flags from the params.
			elmevio.sybelia.intf.types.SearchResult searchRes = sybelia.find(elmevio.logic.common.ELStateHelper.getReportWithData(els), elmevio.logic.common.ELStateHelper.getCaretPos(els), value.getText(), value.getDirFwd(), value.getCaseSens(), value.getSearchInData());
			elmevio.logic.types.ExecuteCmd r;
			// Not found returns an empty command, so the caret stays where it was. Found moves the
			// caret for this user and turns on go-to-caret so the view scrolls to the hit. Any
			// other result fails.
			if (searchRes.isNotFound())
			{
                // lc is still EMPTY here, and it is used only in this not-found branch.
                r = elmevio.logic.types.ExecuteCmd.create(lc, null);
			}
			else if (searchRes.isFound())
			{
                // asFound supplies the caret position for SetCaretPos. The found branch builds its
                // own list instead of adding to lc.
                r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createSetGoToCaret(true)), elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), searchRes.asFound())));
			}
			else
			{
				// errM carries the unexpected result, so a new SearchResult variant fails here
				// until it is handled.
				throw ocean.common.Err.errM(searchRes);
			}
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd setViewportWindow(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.ViewportWindow vWind)
		{
            // The viewport window is recorded locally, and no report command is built.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createSetViewportWindow(vWind)), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd expandOuter(elmevio.logic.intf.types.ELState els)
		{
			// Expanding outward and inward each send only the user id and the factory's schema.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkExpandOuter(els.getUserId(), schema)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd expandInner(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkExpandInner(els.getUserId(), schema)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeHeaderFooterStyle(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.HeaderFooterStyle style)
		{
			// The header and footer style goes out as a remote command with no local part.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeHeaderFooterStyle(els.getUserId(), style)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changePageSize(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.PageDim dim)
		{
			// The page size follows the same remote-only shape as the margins.
			elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangePageSize(els.getUserId(), dim)));
			return r;
		}

        public virtual elmevio.logic.types.ExecuteCmd toogleBreakGridRows(elmevio.logic.intf.types.ELState els)
		{
			// Forwards only the state to reportLogic's method of the same name.
			elmevio.logic.types.ExecuteCmd r = reportLogic.toogleBreakGridRows(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeTableGridMargin(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSMargin margin)
		{
			// Grid margin and page setup go through reportLogic, unlike document margins and page
			// size, which are built in this class.
			elmevio.logic.types.ExecuteCmd r = reportLogic.changeTableGridMargin(els, margin);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changePageSetup(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.PageSetup setup)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.changePageSetup(els, setup);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeChartIntoGrid(elmevio.logic.intf.types.ELState els)
		{
			// Chart to grid needs only the state, while grid to chart also needs the chart
			// description and UFNames.
			elmevio.logic.types.ExecuteCmd r = reportLogic.changeChartIntoGrid(els);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd changeGridIntoChart(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.document.ChartDesc desc)
		{
			elmevio.logic.types.ExecuteCmd r = reportLogic.changeGridIntoChart(els, ufNames, desc);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd createRptLink(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, System.String title, elmevio.reportschema.RptLinkDest linkDest)
		{
			elmevio.reportschema.selAndPtrs.RSSel sel = styleLogic.getCurSel(els);
			// Unlike createCondSel, this passes a caret-only selection on without checking it
			// here.
			elmevio.logic.types.ExecuteCmd r = reportLogic.createRptLink(els, schema, ufNames, title, sel, linkDest);
			return r;
		}

		//------------------------------------------------------------------

		private elmevio.manip.intf.types.ContentSelPtr getContentSelPtr(elmevio.logic.intf.types.ELState els, System.Int32 indexInContent, System.Int32 indexContentsPath)
		{
			// Builds a pointer to one item of content under the current selection. The link
			// methods use this in place of building the pointer themselves.
			elmevio.reportschema.selAndPtrs.RSSel sel = styleLogic.getCurSel(els);
			// indexInContent comes first and indexContentsPath second, the same order in which
			// ContentSelPtr.create takes ix and ixx in selectCondSel.
			elmevio.manip.intf.types.ContentSelPtr csptr = elmevio.manip.intf.types.ContentSelPtr.create(indexInContent, indexContentsPath, sel);
			return csptr;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd selectRptLink(elmevio.logic.intf.types.ELState els, System.Int32 indexInContent, System.Int32 indexContentsPath)
		{
			elmevio.manip.intf.types.ContentSelPtr csptr = getContentSelPtr(els, indexInContent, indexContentsPath);
			// As in selectCondSel, the link selection is read from a new manipulator and only a
			// local select command is returned.
			elmevio.manip.intf.Manipulator m = elmevio.manip.ManipFactory.create();
			// The link selection is read from els.getState().getReport(), while the caret position
			// below is computed on getReportWithData.
			elmevio.reportschema.selAndPtrs.RSSel psel = m.getRptLinksManip().getLinkSelection(els.getState().getReport(), csptr);
			elmevio.sybelia.intf.types.CaretPos ncp = new elmevio.logic.reportinfo.Selections(sybelia).getCaretPos(elmevio.logic.common.ELStateHelper.getReportWithData(els), psel);
            // The result is local only: a single SelectRptLink with a null remote part.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY.add(logic.types.LogicCmd.createSelectRptLink(ncp)), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd removeRptLink(elmevio.logic.intf.types.ELState els, System.Int32 indexInContent, System.Int32 indexContentsPath)
		{
			elmevio.manip.intf.types.ContentSelPtr csptr = getContentSelPtr(els, indexInContent, indexContentsPath);
			// removeRptLink needs only the pointer, not UFNames or the schema.
			elmevio.logic.types.ExecuteCmd r = reportLogic.removeRptLink(els, csptr);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd cut(elmevio.logic.intf.types.ELState state, elmevio.odl.intf.types.erschema.ERSchema schema)
		{
            // This uses the schema passed in by the caller, not the field, because the parameter
            // hides it. The false flag is passed to mkCut as it is.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkCut(state.getUserId(), schema, false)));
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd addExpression(elmevio.logic.intf.types.ELState state, elmevio.ufn.intf.types.UFNames enhancedUFNames, System.String expr, System.String id)
		{
			// addExpression always inserts. Unlike changeExpression, it does not check for an
			// existing expression at the caret.
			elmevio.manip.intf.types.NewElemStyle style = elmevio.logic.common.StyleUtils.extractNewElemStyle(state.getStyle());
			elmevio.logic.types.ExecuteCmd r = reportLogic.insertExpr(state, enhancedUFNames, expr, id, style);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd doInsertPageNumberProc(elmevio.logic.intf.types.ELState state, elmevio.logic.intf.types.PageNumberPlace headerOrFooter, elmevio.logic.intf.types.PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
		{
			// The base style comes from the state, and only its text alignment is replaced below.
			elmevio.manip.intf.types.NewElemStyle style = elmevio.logic.common.StyleUtils.extractNewElemStyle(state.getStyle());
			elmevio.reportschema.document.RSTextAlign alignment;
			// The page-number alignment is copied into the text alignment of the new element's
			// style. An alignment that is not left, right or center fails before anything is
			// inserted.
			if (pageAlign.isLeft())
			{
				alignment = elmevio.reportschema.document.RSTextAlign.createLeft();
			}
			else if (pageAlign.isRight())
			{
				alignment = elmevio.reportschema.document.RSTextAlign.createRight();
			}
			else if (pageAlign.isCenter())
			{
				alignment = elmevio.reportschema.document.RSTextAlign.createCenter();
			}
			else
			{
				// errM carries the unexpected alignment, and the exception is thrown before any
				// report command is built.
				throw ocean.common.Err.errM(pageAlign);
			}
			// setTextAlign returns a new style, so the result has to be assigned back or the
			// alignment is lost.
			style = style.setTextAlign(alignment);
			// The cast to NewElemStyle only restates the type. Both pageAlign and the aligned
			// style reach reportLogic.
			elmevio.logic.types.ExecuteCmd r = reportLogic.insertPageNumber(state, headerOrFooter, pageAlign, firstLastPgNr, (elmevio.manip.intf.types.NewElemStyle)style);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd setImageScale(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.ImageScale scale)
		{
            // The logic image scale is copied into the manipulator type, horizontal then vertical.
            elmevio.manip.intf.types.ManipImageScale scale2 = elmevio.manip.intf.types.ManipImageScale.create(scale.getHorizontalSize(), scale.getVerticalSize());
            // Only the user id and the scale go out; the image being scaled is not named here.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkSetImageScale(els.getUserId(), scale2)));
            return r;
        }

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd modifyRptLink(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, System.Int32 indexInContent, System.Int32 indexContentsPath, elmevio.logic.intf.appliers.LinkModifier linkModifier)
		{
			elmevio.manip.intf.types.ContentSelPtr csptr = getContentSelPtr(els, indexInContent, indexContentsPath);
            // The title and the destination are both optional ("tryGet"), so a modifier can change
            // just one of them.
            elmevio.manip.intf.types.ManipLinkModifier mod = elmevio.manip.intf.types.ManipLinkModifier.create(csptr, linkModifier.tryGetTitle(), linkModifier.tryGetDest());
            // reportLogic receives the factory's schema together with the caller's UFNames and the
            // built modifier.
            elmevio.logic.types.ExecuteCmd r = reportLogic.modifyRptLink(els, schema, ufNames, mod);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd contextMenuClosed(elmevio.logic.intf.types.ELState state, elmevio.logic.intf.types.Pnt value)
		{
            // Closing the context menu records the point as a local command; the state is not
            // read.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createCloseContextMenu(value)), null);
			return r;
		}

		//------------------------------------------------------------------

		public virtual elmevio.logic.types.ExecuteCmd setVisualFlags(elmevio.logic.intf.types.ELState els, elmevio.config.VisualFlags vf)
		{
            // The visual flags are set locally only, with a null remote part.
            elmevio.logic.types.ExecuteCmd r = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createSetVisualFlags(vf)), null);
			return r;
		}

		//------------------------------------------------------------------

        public virtual elmevio.logic.types.ExecuteCmd insertConstDate(String date, elmevio.logic.intf.types.ELState state, elmevio.ufn.intf.types.UFNames enhancedUFNames)
        {
            // The date string is inserted with the state's style, the same source used for
            // expressions and page numbers.
            elmevio.manip.intf.types.NewElemStyle style = elmevio.logic.common.StyleUtils.extractNewElemStyle(state.getStyle());
            // date comes first in this method's parameters and is also passed first to
            // insertConstDate.
            elmevio.logic.types.ExecuteCmd r = reportLogic.insertConstDate(date, state, enhancedUFNames, style);
            return r;
        }
    }
}
