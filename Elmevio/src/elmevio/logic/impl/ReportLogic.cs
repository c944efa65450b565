/*
 * Translates editing requests on a report into ExecuteCmd values that carry a remote report
 * command. Each public method reads what it needs from the ELState: user id, caret, style, report
 * and page count. It builds a ReportCmd through one of the ReportCmd.mk factories, wraps it with
 * RemoteCmd.createReportCmd, and pairs it with LogicCmds.EMPTY in ExecuteCmd.create. Several
 * methods first ask the injected ManipInfo whether the edit applies at the current caret or
 * selection. When it does not, they return an ExecuteCmd whose remote command is null rather than
 * throwing. The three collaborators are set only in the constructor, so calls need no particular
 * order after construction.
 */
using System;
using ocean.common;
#pragma warning disable 108,1591

namespace elmevio.logic.impl
{
	/// <summary>
	/// Holds no per-request state; every method derives its answer from the ELState argument plus
	/// the injected schema, ManipInfo and Selections.
	/// </summary>
	public class ReportLogic
	{
		/// <summary>
		/// Schema handed to the command factories that resolve expressions, such as table creation,
		/// expression edits, conditional selections, grouping, sorting and charts.
		/// </summary>
		private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
		/// <summary>
		/// Queried before building commands that depend on the document, for example canAddExpr,
		/// tryGetExprToGroupBy and getSelectionStyle; its answers decide whether a command is
		/// produced at all.
		/// </summary>
		private elmevio.logic.reportinfo.ManipInfo manip;
		/// <summary>
		/// Resolves the report with data and the caret position into an RSSel; used through getSel
		/// by the sorting and grouping methods.
		/// </summary>
		private readonly elmevio.logic.reportinfo.Selections selections;

		/// <summary>
		/// Stores the references as given, with no checks on them.
		/// </summary>
		public ReportLogic(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.logic.reportinfo.ManipInfo manip, elmevio.logic.reportinfo.Selections selections)
		{
			this.manip = manip;
			this.schema = schema;
			this.selections = selections;
		}

		/// <summary>
		/// Shorthand for the usual EMPTY plus report command pairing; in this class only the three
		/// report link methods go through it, while the other methods spell out the same
		/// construction inline.
		/// </summary>
		private static elmevio.logic.types.ExecuteCmd wrap(elmevio.logic.intf.types.ReportCmd cmd)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(cmd));
			return result;
		}

		/// <summary>
		/// Builds a create-table command sized columns by rows, with cells styled from the font
		/// part of the style at the caret and the default border line.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd createTable(elmevio.logic.intf.types.ELState els, int columns, int rows)
		{

			elmevio.logic.types.ExecuteCmd result;

			// Both sizes must be at least 1; for example columns = 3 and rows = 0 is rejected
			// here, before any style lookup.
			if (columns <= 0 || rows <= 0)
			{
				// Reports the inconsistency through LogicErr; if that call returns, execution
				// continues to the null-command result on the next line.
				elmevio.logic.common.LogicErr.inconsitentData("ReportLogic.crateTable: columns <= 0 || rows <= 0");
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, (elmevio.logic.intf.types.RemoteCmd) null);
			}
			else
			{
				// Style at the start of the caret, merged with the editor's current style; see
				// getANewElemStyle.
				elmevio.manip.intf.types.NewElemStyle style = this.getANewElemStyle(els);
				// Keeps only font information from the merged style, taken from the current
				// ELState font, so new cells do not inherit other formatting.
				elmevio.manip.intf.types.NewElemStyle fontOnlyStyle = elmevio.logic.common.StyleUtils.extractFontStyle(els.getStyle().
				   getFont(), style);
				// Every new table gets the default border line; there is no parameter for choosing
				// another.
				elmevio.reportschema.@base.RSBorderLine line = elmevio.logic.common.Defaults.getDefaultLine();
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkCreateTable(els.getUserId(), this.schema, columns, rows, fontOnlyStyle, line)));
			}
			return result;
		}

		/// <summary>
		/// Carries only the user id; where the row goes is left to the receiver of the command, as
		/// no caret or selection is passed.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd insertRow(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkInsertRow(els.getUserId())));
			return result;
		}

		/// <summary>
		/// Same shape as insertRow, for a column.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd insertCol(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkInsertCol(els.getUserId())));
			return result;
		}

		/// <summary>
		/// Passes the expression text, an optional expression id (null allowed by its name) and the
		/// user-function names so the command can resolve the text against this.schema.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeExpr(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, string expr, string exprIdOrNull)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeExpr(els.getUserId(), this.schema, expr, exprIdOrNull, ufNames)));
			return result;
		}

		/// <summary>
		/// Changes only the id and sends no expression text or schema.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeExprId(elmevio.logic.intf.types.ELState els, string exprId)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeExprId(els.getUserId(), exprId)));
			return result;
		}

		/// <summary>
		/// Like changeExpr, but also carries the caller-supplied style for the new element instead
		/// of computing one from the caret.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd insertExpr(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, string expr, string exprIdOrNull, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkInsertExpr(els.getUserId(), this.schema, expr, exprIdOrNull, style, ufNames)));
			return result;
		}

		/// <summary>
		/// Creates a conditional selection from a title, condition text and style modifier over the
		/// given selection; gridCells is a nullable boxed Boolean and is passed through unchanged.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd createCondSel(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, string title, string expr, elmevio.reportschema.document.RSStyleModifier smod, elmevio.reportschema.selAndPtrs.RSSel sel, java.lang.Boolean gridCells)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkCreateCondSel(els.getUserId(), this.schema, title, expr, smod, sel, ufNames, gridCells)));
			return result;
		}

		/// <summary>
		/// ix and ixx are passed unchanged; this class does not check their range.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd removeCondSel(elmevio.logic.intf.types.ELState els, elmevio.reportschema.selAndPtrs.RSSel sel, int ix, int ixx)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkRemoveCondSel(els.getUserId(), sel, ix, ixx)));
			return result;
		}

		/// <summary>
		/// Sends ix together with ix + 1 to mkMoveCondSel; for ix = 2 the command gets 2 and 3.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd moveUpCondSel(elmevio.logic.intf.types.ELState els, elmevio.reportschema.selAndPtrs.RSSel sel, int ix, int ixx)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkMoveCondSel(els.getUserId(), sel, ix, ix + 1, ixx)));
			return result;
		}

		/// <summary>
		/// Mirror of moveUpCondSel using ix - 1; ix = 2 gives 2 and 1, and ix = 0 yields -1 without
		/// any check here.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd moveDownCondSel(elmevio.logic.intf.types.ELState els, elmevio.reportschema.selAndPtrs.RSSel sel, int ix, int ixx)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkMoveCondSel(els.getUserId(), sel, ix, ix - 1, ixx)));
			return result;
		}

		/// <summary>
		/// Applies the modifier to the conditional selection at ix and ixx, with this.schema and
		/// ufNames for re-resolving any changed condition text.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeCondSel(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, elmevio.reportschema.CondSelModifierInfo mod)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeCondSel(els.getUserId(), this.schema, mod, sel, ix, ixx, ufNames)));
			return result;
		}

		/// <summary>
		/// Uses the erSchema argument, not this.schema, when building the link command.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd createRptLink(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.erschema.ERSchema erSchema, elmevio.ufn.intf.types.UFNames ufNames, string title, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.RptLinkDest linkDest)
		{
			elmevio.logic.types.ExecuteCmd result = wrap(elmevio.logic.intf.types.ReportCmd.mkCreateRptLink(els.getUserId(), title, sel, linkDest, erSchema, ufNames));

			return result;
		}

		/// <summary>
		/// Also uses the erSchema argument; the modifier identifies the link and its new settings.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd modifyRptLink(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.erschema.ERSchema erSchema, elmevio.ufn.intf.types.UFNames ufNames, elmevio.manip.intf.types.ManipLinkModifier linkModifier)
		{
			elmevio.logic.types.ExecuteCmd result = wrap(elmevio.logic.intf.types.ReportCmd.mkModifyRptLink(els.getUserId(), linkModifier, erSchema, ufNames));

			return result;
		}

		/// <summary>
		/// The content-selection pointer identifies the link; neither a schema nor names are
		/// needed.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd removeRptLink(elmevio.logic.intf.types.ELState els, elmevio.manip.intf.types.ContentSelPtr csPtr)
		{
			elmevio.logic.types.ExecuteCmd result = wrap(elmevio.logic.intf.types.ReportCmd.mkRemoveRptLink(els.getUserId(), csPtr));
			return result;
		}

		/// <summary>
		/// The header and footer methods that follow each send only the user id, so the command
		/// itself names the action and carries no position or options.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd showHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkShowHeader(els.getUserId())));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd showFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkShowFooter(els.getUserId())));
			return result;
		}

		/// <summary>
		/// Toggle form: a single command that both shows and hides, unlike the paired show and
		/// remove methods.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd showHideLastPageFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkShowHideLastPageFooter(els.getUserId())));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd showHideFirstPageHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkShowHideFirstPageHeader(els.getUserId())));
			return result;
		}

		/// <summary>
		/// Page-level counterpart of removeFooter; the two send different commands.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd removePageFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkRemovePageFooter(els.getUserId())));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd removePageHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkRemovePageHeader(els.getUserId())));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd removeFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkRemoveFooter(els.getUserId())));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd removeHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkRemoveHeader(els.getUserId())));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd showPageFooter(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkShowPageFooter(els.getUserId())));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd showPageHeader(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkShowPageHeader(els.getUserId())));
			return result;
		}

		/// <summary>
		/// Grid header and footer changes are described entirely by the HeaderFooterModify value.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd setGridHeadersFooters(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.HeaderFooterModify hf)
		{

			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkSetGridHeadersFooters(els.getUserId(), hf)));
			return result;
		}

		/// <summary>
		/// Adds an aggregate expression such as sum, min or count at the caret start. ManipInfo is
		/// consulted first, and a refused position gives a null remote command.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd addExpr(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.AdvExprKind kind, elmevio.manip.intf.types.NewElemStyle style)
		{

			elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
			// Only the beginning of the caret range is used; any extended selection is ignored for
			// placement.
			elmevio.reportschema.selAndPtrs.RSCaret pos = elmevio.logic.common.ELStateHelper.getCaretPos(els).getBeg();
			elmevio.logic.types.ExecuteCmd result;
			// The kind is converted to the manip type here and again for the command, so an
			// unknown kind throws before any command is built.
			if (!this.manip.canAddExpr(report, pos, this.computeManipAdvExprKind(kind)))
			{
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, (elmevio.logic.intf.types.RemoteCmd) null);
			}
			else
			{
				// Uses the caller's style rather than getANewElemStyle.
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkAddExpr(els.getUserId(), pos, this.computeManipAdvExprKind(kind), style)));
			}
			return result;
		}

		/// <summary>
		/// Maps the logic-layer AdvExprKind to the manip-layer one, case by case in a fixed order.
		/// Only FolioSum carries a payload, via asFolioSum; the others map to argument-free
		/// factories.
		/// </summary>
		private elmevio.manip.intf.types.AdvExprKind computeManipAdvExprKind(elmevio.logic.intf.types.AdvExprKind kind)
		{
			elmevio.manip.intf.types.AdvExprKind result;
			if (kind.isFolioSum())
			{
				result = elmevio.manip.intf.types.AdvExprKind.createFolioSum(kind.asFolioSum());
			}
			else if (kind.isMin())
			{
				result = elmevio.manip.intf.types.AdvExprKind.createMin();
			}
			else if (kind.isMax())
			{
				result = elmevio.manip.intf.types.AdvExprKind.createMax();
			}
			else if (kind.isAvg())
			{
				result = elmevio.manip.intf.types.AdvExprKind.createAvg();
			}
			else if (kind.isSum())
			{
				result = elmevio.manip.intf.types.AdvExprKind.createSum();
			}
			else if (kind.isExists())
			{
				result = elmevio.manip.intf.types.AdvExprKind.createExists();
			}
			else if (kind.isCount())
			{
				result = elmevio.manip.intf.types.AdvExprKind.createCount();
			}
			else
			{
				// Any kind not matched above is an error: Err.errM builds the exception, which is
				// thrown here.
				throw ocean.common.Err.errM(kind);
			}
			return result;
		}

		/// <summary>
		/// Sorts the base reference by the expression under the current selection, ascending or
		/// descending.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd defaultSort(elmevio.logic.intf.types.ELState els, bool ascending, elmevio.ufn.intf.types.UFNames names)
		{
			elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
			elmevio.reportschema.selAndPtrs.RSSel sel = this.getSel(els);
			// Returns null when there is no sortable expression at the selection; the outcome is
			// then a null remote command.
			elmevio.odl.intf.types.query.ValueExprWithText expr = this.manip.tryGetCurrentExprForSort(report, sel, this.schema);
			elmevio.logic.types.ExecuteCmd result;
			if (expr == null)
			{
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, (elmevio.logic.intf.types.RemoteCmd) null);
			}
			else
			{
				// The resulting sort order holds just this one expression, built by adding to
				// SortOrder.EMPTY; any previous keys are not carried over by this code.
				elmevio.odl.intf.types.query.SortOrder sortOrder =  elmevio.odl.intf.types.query.SortOrder.EMPTY.add(elmevio.odl.intf.types.query.OrderExpr.create(expr, ascending));
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeBaseRefSortOrder(els.getUserId(), this.schema, sortOrder, names)));
			}

			return result;
		}

		/// <summary>
		/// Unlike the single-item grouping methods, sends the given GroupByExpr with no ManipInfo
		/// check, so a command is always produced.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd groupByMultipleItems(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.query.GroupByExpr gbExpr)
		{
			elmevio.manip.intf.types.NewElemStyle style = this.getANewElemStyle(els);
			elmevio.logic.intf.types.RemoteCmd remoteCmd = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkGroupByExpr(els.getUserId(), gbExpr, style, this.schema));
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, remoteCmd);
			return result;
		}

		/// <summary>
		/// Groups by the expression at the selection, keeping the format ManipInfo reports for it.
		/// The style is computed up front even when no command results.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd groupByExprs(elmevio.logic.intf.types.ELState els)
		{

			elmevio.manip.intf.types.NewElemStyle style = this.getANewElemStyle(els);
			elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
			elmevio.reportschema.selAndPtrs.RSSel sel = this.getSel(els);
			// Null means nothing groupable is selected; cmd then stays null.
			elmevio.reportschema.ValueExprWithFormat exprWithFormat = this.manip.tryGetExprToGroupBy(report, sel);
			elmevio.logic.intf.types.RemoteCmd cmd = null;
			if (exprWithFormat != null)
			{
				cmd = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkGroupBy(els.getUserId(), elmevio.reportschema.GroupCmdItem.create(exprWithFormat.getFormat(), elmevio.reportschema.GroupCmdItemBody.createExpr(exprWithFormat.getExpr())), style, this.schema));
			}
			// Always returns an ExecuteCmd; only its remote part depends on the check above.
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, cmd);

			return result;
		}

		/// <summary>
		/// Resolves the current selection from the report with data and the full caret position;
		/// the grouping, sorting and group-item methods all share it.
		/// </summary>
		private elmevio.reportschema.selAndPtrs.RSSel getSel(elmevio.logic.intf.types.ELState els)
		{
			elmevio.reportschema.selAndPtrs.RSSel sel = this.selections.getSel(elmevio.logic.common.ELStateHelper.getReportWithData(els) , elmevio.logic.common.ELStateHelper.getCaretPos(els));
			return sel;
		}

		/// <summary>
		/// Entity version of groupByExprs: uses the link expression at the selection and wraps its
		/// entity, not an expression, in the group item.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd groupByEntity(elmevio.logic.intf.types.ELState els)
		{

			elmevio.manip.intf.types.NewElemStyle style = this.getANewElemStyle(els);
			elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
			elmevio.reportschema.selAndPtrs.RSSel sel = this.getSel(els);
			// Null when the selection does not hold a link that can be grouped.
			elmevio.reportschema.GroupCmdEntityItemWithFormat cmdEntity = this.manip.tryGetLinkExprToGroupBy(report, sel);
			elmevio.logic.intf.types.RemoteCmd cmd = null;
			elmevio.reportschema.GroupCmdItem item;
			if (cmdEntity != null)
			{
				item = elmevio.reportschema.GroupCmdItem.create(cmdEntity.getFormat(), elmevio.reportschema.GroupCmdItemBody.createEntity(cmdEntity.getEntity()));
				cmd = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkGroupBy(els.getUserId(), item, style, this.schema));
			}
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, cmd);
			return result;
		}

		/// <summary>
		/// Needs no check or schema; the command carries only the user id.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd ungroup(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.intf.types.RemoteCmd cmd = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkUngroup(els.getUserId()));
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, cmd);
			return result;
		}

		/// <summary>
		/// Adds the selected expression to an existing grouping. Unlike groupByExprs,
		/// mkAddGroupItem is not given the schema.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd addGroupItemByExpr(elmevio.logic.intf.types.ELState els)
		{

			elmevio.manip.intf.types.NewElemStyle style = this.getANewElemStyle(els);
			elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
			elmevio.reportschema.selAndPtrs.RSSel sel = this.getSel(els);
			elmevio.reportschema.ValueExprWithFormat exprWithFormat = this.manip.tryGetExprToAddGroupItem(report, sel);
			elmevio.logic.intf.types.RemoteCmd cmd = null;
			if (exprWithFormat != null)
			{
				cmd = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkAddGroupItem(els.getUserId(), elmevio.reportschema.GroupCmdItem.create(exprWithFormat.getFormat(), elmevio.reportschema.GroupCmdItemBody.createExpr(exprWithFormat.getExpr())), style));
			}
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, cmd);

			return result;
		}


		/// <summary>
		/// Entity counterpart of addGroupItemByExpr, using the link-expression lookup.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd addGroupItemByEntity(elmevio.logic.intf.types.ELState els)
		{
			elmevio.manip.intf.types.NewElemStyle style = this.getANewElemStyle(els);
			elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
			elmevio.reportschema.selAndPtrs.RSSel sel = this.getSel(els);
			elmevio.reportschema.GroupCmdEntityItemWithFormat cmdEntity = this.manip.tryGetLinkExprToAddGroupItem(report, sel);
			elmevio.logic.intf.types.RemoteCmd cmd = null;
			if (cmdEntity != null)
			{
				cmd = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkAddGroupItem(els.getUserId(), elmevio.reportschema.GroupCmdItem.create(cmdEntity.getFormat(), elmevio.reportschema.GroupCmdItemBody.createEntity(cmdEntity.getEntity())), style));
			}
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, cmd);

			return result;
		}

		/// <summary>
		/// Removes a group item only when ManipInfo allows it for the selection. The selection
		/// itself is not sent, only the user id and schema.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd removeGroupItem(elmevio.logic.intf.types.ELState els)
		{

			elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
			elmevio.reportschema.selAndPtrs.RSSel sel = this.getSel(els);
			elmevio.logic.intf.types.RemoteCmd remCmd = null;
			if (this.manip.canRemoveGroupItem(report, sel))
			{
				remCmd = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkRemoveGroupItem(els.getUserId(), this.schema));
			}
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, remCmd);

			return result;
		}

		/// <summary>
		/// Computes the style for a newly inserted element. It asks ManipInfo for the style at a
		/// collapsed caret at the caret start, passing the editor style converted by
		/// FontStyleHelper. It then merges that result with the editor style and extracts the
		/// new-element part.
		/// </summary>
		private elmevio.manip.intf.types.NewElemStyle getANewElemStyle(elmevio.logic.intf.types.ELState els)
		{
			// RSSel.createCaret turns the caret start into an empty selection, so a wide selection
			// is looked up only at its first position.
			elmevio.manip.intf.types.ManipStyle fts = this.manip.getSelectionStyle(els.getState().getReport(), elmevio.reportschema.selAndPtrs.RSSel.createCaret(elmevio.logic.common.ELStateHelper.getCaretPos(els).getBeg()), elmevio.logic.common.FontStyleHelper.convert(els.getStyle()));
			elmevio.logic.intf.types.ELStyle elStyle = elmevio.logic.common.StyleUtils.createCurrentElemStyle(fts, els.getStyle());
			elmevio.manip.intf.types.NewElemStyle style = elmevio.logic.common.StyleUtils.extractNewElemStyle(elStyle);
			return style;
		}

		/// <summary>
		/// Toggle command with only the user id.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd toogleBreakGridRows(elmevio.logic.intf.types.ELState els)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkToogleBreakGridRows(els.getUserId())));
			return result;
		}

		/// <summary>
		/// The current page count from the ELState goes into the command together with the
		/// requested headers presence.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeSpecialHeaders(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.SpecialHeadersPresence headersPresence)
		{

			int currPagesCount = elmevio.logic.common.ELStateHelper.getPagesCount(els);
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkSetSpecialHeaders(els.getUserId(), headersPresence, currPagesCount)));

			return result;
		}

		/// <summary>
		/// Margin is passed unchanged.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeTableGridMargin(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSMargin margin)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeTableGridMargin(els.getUserId(), margin)));
			return result;
		}

		/// <summary>
		/// Like changeSpecialHeaders, sends the current page count along with the new setup.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changePageSetup(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.PageSetup setup)
		{

			int currPagesCount = elmevio.logic.common.ELStateHelper.getPagesCount(els);
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangePageSetup(els.getUserId(), setup, currPagesCount)));

			return result;
		}

		/// <summary>
		/// Creating and editing a chart both resolve the description against this.schema and
		/// ufNames.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd createChart(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.document.ChartDesc chart)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkCreateChart(els.getUserId(), this.schema, ufNames, chart)));
			return result;
		}

		public virtual elmevio.logic.types.ExecuteCmd editChart(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.document.ChartDesc chart)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkEditChart(els.getUserId(), this.schema, ufNames, chart)));
			return result;
		}

		/// <summary>
		/// Chooses the chart element to restyle in two steps. An element named by chartModify,
		/// placed at the caret, wins. Otherwise the chart selection in the ELState is used: a place
		/// gives a command, none gives a null remote command, and any other pointer kind throws.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeChartElemStyle(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.document.ChartStyleModify chartModify)
		{
			// Read before the explicit attempt, so it is fetched even when that attempt succeeds.
			elmevio.reportschema.selAndPtrs.RSChartElemPtr selectedChartElemPtr = elmevio.logic.common.ELStateHelper.getChartSelection(els);
			elmevio.logic.intf.types.RemoteCmd cmd = this.tryGetChangeChartElemStyleCmd(els, ufNames, chartModify);

			elmevio.logic.types.ExecuteCmd result;
			// A non-null cmd means chartModify named an element and the caret was inside content.
			if (cmd != null)
			{
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, cmd);
			}
			else if (selectedChartElemPtr.isChartElemPlace())
			{
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeChartElemStyle(els.getUserId(), selectedChartElemPtr.asChartElemPlace(), chartModify)));
			}
			else if (selectedChartElemPtr.isNone())
			{
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, (elmevio.logic.intf.types.RemoteCmd) null);
			}
			else
			{
				// Reached for any RSChartElemPtr kind other than place or none.
				throw ocean.common.Err.errM(selectedChartElemPtr);
			}
			return result;
		}

		/// <summary>
		/// Returns null when chartModify names no element or the caret sits in empty content. When
		/// the caret is inside content, the element pointer is anchored at the chart found from the
		/// caret container and inner position. Any other caret suffix throws.
		/// </summary>
		private elmevio.logic.intf.types.RemoteCmd tryGetChangeChartElemStyleCmd(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.document.ChartStyleModify chartModify)
		{

			elmevio.reportschema.document.ChartElemPtr chartElemPtr = chartModify.tryGetElemToModify();
			elmevio.logic.intf.types.RemoteCmd result;
			if (chartElemPtr != null)
			{
				elmevio.sybelia.intf.types.CaretPos caretPos = elmevio.logic.common.ELStateHelper.getCaretPos(els);
				elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = caretPos.getBeg().getSufix();

				if (sufix.isEmptyContent())
				{
					result = null;
				}
				else if (sufix.isInside())
				{
					// The chart element is located by the caret start's container prefix plus the
					// position stored in the inside suffix; together they form RSContentElemPtr.
					elmevio.reportschema.selAndPtrs.RSReportContPtr contPtr = caretPos.getBeg().getPrefix();
					elmevio.reportschema.selAndPtrs.RSCaretInsidePtr insidePtr = sufix.asInside();
					elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr.create(contPtr, insidePtr.getPos());
					elmevio.reportschema.selAndPtrs.RSChartElemPlace placePtr = elmevio.reportschema.selAndPtrs.RSChartElemPlace.create(elemPtr, chartElemPtr);
					result = elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeChartElemStyle(els.getUserId(), placePtr, chartModify));
				}
				else
				{
					// Caret suffixes other than empty content and inside are not handled.
					throw ocean.common.Err.errM(sufix);
				}
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Deletes chart element chartElemPtr from the chart at the caret, resolved the same way as
		/// in tryGetChangeChartElemStyleCmd. Empty content gives a null remote command, and other
		/// suffixes throw.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd deleteChartElem(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.document.ChartElemPtr chartElemPtr)
		{
			elmevio.sybelia.intf.types.CaretPos caretPos = elmevio.logic.common.ELStateHelper.getCaretPos(els);
			elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = caretPos.getBeg().getSufix();
			elmevio.logic.types.ExecuteCmd result;

			if (sufix.isEmptyContent())
			{
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, (elmevio.logic.intf.types.RemoteCmd) null);
			}
			else if (sufix.isInside())
			{
				elmevio.reportschema.selAndPtrs.RSReportContPtr contPtr = caretPos.getBeg().getPrefix();
				elmevio.reportschema.selAndPtrs.RSCaretInsidePtr insidePtr = sufix.asInside();
				elmevio.reportschema.selAndPtrs.RSContentElemPtr elemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr.create(contPtr, insidePtr.getPos());
				elmevio.reportschema.selAndPtrs.RSChartElemPlace placePtr = elmevio.reportschema.selAndPtrs.RSChartElemPlace.create(elemPtr, chartElemPtr);

				// The delete command expects the general RSChartElemPtr form, so the place is
				// wrapped.
				elmevio.reportschema.selAndPtrs.RSChartElemPtr forDelete = elmevio.reportschema.selAndPtrs.RSChartElemPtr.createChartElemPlace(placePtr);
				result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkDeleteChartElem(els.getUserId(), forDelete)));
			}
			else
			{
				throw ocean.common.Err.errM(sufix);
			}
			return result;
		}

		/// <summary>
		/// Like createTable, only the font part of the caret style is kept for the grid that
		/// replaces the chart.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeChartIntoGrid(elmevio.logic.intf.types.ELState els)
		{
			elmevio.manip.intf.types.NewElemStyle style = this.getANewElemStyle(els);
			elmevio.manip.intf.types.NewElemStyle fontOnlyStyle = elmevio.logic.common.StyleUtils.extractFontStyle(els.getStyle().getFont(), style);
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeChartIntoGrid(els.getUserId(), fontOnlyStyle)));
			return result;
		}

		/// <summary>
		/// The description is resolved with this.schema and ufNames for the new chart.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd changeGridIntoChart(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames, elmevio.reportschema.document.ChartDesc desc)
		{
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkChangeGridIntoChart(els.getUserId(), this.schema, desc, ufNames)));
			return result;
		}

		/// <summary>
		/// Passes placement, alignment and first/last page choice together with the current page
		/// count and caller style.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd insertPageNumber(elmevio.logic.intf.types.ELState state, elmevio.logic.intf.types.PageNumberPlace headerOrFooter, elmevio.logic.intf.types.PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr, elmevio.manip.intf.types.NewElemStyle style)
		{

			int pagesCount = elmevio.logic.common.ELStateHelper.getPagesCount(state);
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkInsertPageNumber(state.getUserId(), this.schema, headerOrFooter, pageAlign, firstLastPgNr, style, pagesCount)));
			return result;
		}

		/// <summary>
		/// The date text is inserted at the caret start with the caller's style; enhancedUFNames is
		/// not passed to the command.
		/// </summary>
		public virtual elmevio.logic.types.ExecuteCmd insertConstDate(string date, elmevio.logic.intf.types.ELState state, elmevio.ufn.intf.types.UFNames enhancedUFNames, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.selAndPtrs.RSCaret pos = elmevio.logic.common.ELStateHelper.getCaretPos(state).getBeg();
			elmevio.logic.types.ExecuteCmd result = elmevio.logic.types.ExecuteCmd.create(elmevio.logic.types.LogicCmds.EMPTY, elmevio.logic.intf.types.RemoteCmd.createReportCmd(elmevio.logic.intf.types.ReportCmd.mkInsertConstDate(date, state.getUserId(), pos, style, this.schema)));
			return result;
		}

	}	
}
