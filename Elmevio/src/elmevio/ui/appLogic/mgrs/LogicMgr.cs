/*
 * Builds the report-editing actions and runs them. Each action wraps a Run that carries a fixed
 * id, and run(int) switches on that id to call the cut-and-paste operations, the logic command
 * interface, the configuration or a dialog. Most actions are enabled by the app's general enabled
 * model. Cut, copy, row and column insertion and the aggregates instead read the logic model's
 * ActionsEnabled through CanFilter. The four view toggles take their check mark from the
 * configuration through FlagFilter. A view-flag click changes the configuration first and then
 * pushes all flags to the logic, so the check mark and the report stay in step.
 */
using elmevio.ui.appLogic.resources;
using System;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.operations;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using AdvExprKind = elmevio.logic.intf.types.AdvExprKind;
using RSImage = elmevio.reportschema.@base.RSImage;
using FSPath = elmevio.ui.compLib.types.FSPath;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The editing actions on the open report: clipboard, select all, rows and columns,
	/// aggregate functions, expansion, page numbers, dates, images, the view flags, the header
	/// and footer editing mode, tab stops and the page setup. Each goes to the logic's command
	/// interface (the view flags are kept in the configuration and applied to the report).
	/// </summary>
	public class LogicMgr
	{
		/// <summary>
		/// Every action is built once in the constructor and handed out as it is. The number given
		/// to its Run must match its case in run, or the click does something else.
		/// </summary>
		public readonly Action cutAction;
		public readonly Action copyAction;
		public readonly Action pasteAction;
		public readonly Action pasteSpecialAction;
		public readonly Action selectAllAction;
		public readonly Action insertRowAction;
		public readonly Action insertColAction;
		public readonly Action insertPageNumberAction;
		public readonly Action insertCurrentDateAction;
		public readonly Action insertImage;
		public readonly Action addSumAction;
		public readonly Action addAvgAction;
		public readonly Action addMinAction;
		public readonly Action addMaxAction;
		public readonly Action addCountAction;
		public readonly Action addExistsAction;
		public readonly Action addFolioSumAction;
		public readonly Action expand;
		public readonly Action expandInner;
		public readonly Action showTableLines;
		public readonly Action showSpecialSignsAction;
		public readonly Action showAllVariables;
		public readonly Action showFormulasAction;
		public readonly Action editHeaderFooterAction;
		public readonly Action showHTabPosDialogAction;
		public readonly Action showPageSetupDialogAction;

		/// <summary>
		/// app is the source of every command interface, model and dialog used here. logicMM takes
		/// the editing commands and configMM the view-flag toggles.
		/// </summary>
		private readonly AppComp app;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly ConfigCmd.MMIntf configMM;
		private readonly Dictionary dictionary;

		public LogicMgr(AppComp app)
		{
			this.app = app;
			this.logicMM = app.getLogicMM();
			this.configMM = app.getConfigMM();
			this.dictionary = app.getDictionary();

			// enabled is the app's general enabled model. logicM and configM are the models that
			// CanFilter and FlagFilter derive from, so the actions re-evaluate whenever the report
			// state or the configuration changes.
			Model enabled = app.getEnabledM();
			Model logicM = app.getLogicM();
			Model configM = app.getConfigM();

			// The Run number selects the case in run, and the CanFilter number selects the
			// ActionsEnabled flag. For example, cut is Run 0 with CanFilter 0, which reads
			// getCanCut, and copy is Run 1 with CanFilter 1, which reads getCanCopy.
			cutAction = createAction(new Run(this, 0), Icons.CUT, dictionary.getCutActionName(), null, new FilterModel(logicM, new CanFilter(0)));
			copyAction = createAction(new Run(this, 1), Icons.COPY, dictionary.getCopyActionName(), null, new FilterModel(logicM, new CanFilter(1)));
			pasteAction = createAction(new Run(this, 2), Icons.PASTE, dictionary.getPasteActionName(), null, enabled);
			pasteSpecialAction = createAction(new Run(this, 3), -1, dictionary.getPasteSpecialActionName(), null, enabled);
			selectAllAction = createAction(new Run(this, 4), -1, dictionary.getSelectAllActionName(), null, enabled);
			insertRowAction = createAction(new Run(this, 5), -1, dictionary.getRowAppmenu(), null, new FilterModel(logicM, new CanFilter(4)));
			insertColAction = createAction(new Run(this, 6), -1, dictionary.getColumnAppmenu(), null, new FilterModel(logicM, new CanFilter(5)));
			insertPageNumberAction = createAction(new Run(this, 7), -1, dictionary.getInsertPageNumberMenu(), null, enabled);
			insertCurrentDateAction = createAction(new Run(this, 8), -1, dictionary.getInsertDateAppmenu(), null, enabled);
			insertImage = createAction(new Run(this, 9), -1, dictionary.getInsertImage(), null, enabled);
			// Sum, average, minimum, maximum and folio sum all share this one model, gated by
			// getCanAddAgrFuncMath. Count and exists use CanFilter 3, which is
			// getCanAddAgrFuncGeneral.
			Model aggr = new FilterModel(logicM, new CanFilter(2));
			addSumAction = createAction(new Run(this, 10), Icons.SIGMA, dictionary.getAddSumActionName(), null, aggr);
			addAvgAction = createAction(new Run(this, 11), Icons.AVG, dictionary.getAddAvgActionName(), null, aggr);
			addMinAction = createAction(new Run(this, 12), Icons.MIN, dictionary.getAddMinActionName(), null, aggr);
			addMaxAction = createAction(new Run(this, 13), Icons.MAX, dictionary.getAddMaxActionName(), null, aggr);
			addCountAction = createAction(new Run(this, 14), Icons.COUNT, dictionary.getAddCountActionName(), null, new FilterModel(logicM, new CanFilter(3)));
			addExistsAction = createAction(new Run(this, 15), Icons.EXISTS, dictionary.getAddExistsActionName(), null, new FilterModel(logicM, new CanFilter(3)));
			addFolioSumAction = createAction(new Run(this, 16), Icons.SIGMA_FOLIO, dictionary.getAddFolioSumActionName(), null, aggr);
			expand = createAction(new Run(this, 17), -1, dictionary.getExpandOuterActionName(), null, enabled);
			expandInner = createAction(new Run(this, 18), -1, dictionary.getExpandInnerActionName(), null, enabled);
			// Only the four view toggles pass a selected model: FlagFilter 0 to 3 reads the stored
			// flag, so their check mark follows the configuration and not the click.
			showTableLines = createAction(new Run(this, 19), Icons.SHOW_LINES, dictionary.getGridLinesAppmenu(), new FilterModel(configM, new FlagFilter(0)), enabled);
			showSpecialSignsAction = createAction(new Run(this, 20), Icons.PILCROW_SIGN, dictionary.getSpecialSignsAppmenu(), new FilterModel(configM, new FlagFilter(1)), enabled);
			showAllVariables = createAction(new Run(this, 21), -1, dictionary.getHighlightExprAppmenu(), new FilterModel(configM, new FlagFilter(2)), enabled);
			showFormulasAction = createAction(new Run(this, 22), Icons.SHOW_BODIES, dictionary.getExprBodyAppmenu(), new FilterModel(configM, new FlagFilter(3)), enabled);
			editHeaderFooterAction = createAction(new Run(this, 23), -1, dictionary.getHeaderFooterAppmenu(), null, enabled);
			showHTabPosDialogAction = createAction(new Run(this, 24), -1, dictionary.getHtabPosActionName(), null, enabled);
			showPageSetupDialogAction = createAction(new Run(this, 25), -1, dictionary.getPageSetupActionName(), null, enabled);
		}

		/// <summary>
		/// A negative image means no icon; selectedOrNull gives a check mark that follows the
		/// model.
		/// </summary>
		public static Action createAction(Proc handle, int image, Model labelM, Model selectedOrNull, Model enabled)
		{
			// image is an index into ImageHelper.getImage, and -1 is the value used here for no
			// icon. Every action built this way has no shortcut.
			ImageOption iop = image < 0 ? ImageOption.createNone() : ImageHelper.getImage(image);
			return new Action(handle, iop, Shortcut.createNone(), labelM, enabled, selectedOrNull);
		}

		/// <summary>
		/// Run when the language changes: the report's own texts (such as the no-data texts) are
		/// taken from the new dictionary.
		/// </summary>
		public virtual Proc getLangChangedProc()
		{
			return new LangChangedProc(this);
		}

		/// <summary>
		/// The ids 0 to 25 are the ones given to Run in the constructor. Any other id reaches the
		/// default case and throws through Err.err.
		/// </summary>
		private void run(int id)
		{
			CutAndPasteOperations ops = app.getCutAndPasteOperations();
			switch (id) {
				case 0: ops.doCut(); break;
				case 1: ops.doCopy(); break;
				// Plain paste and paste special share doPaste; only the flag differs (false for
				// plain, true for special).
				case 2: ops.doPaste(false); break;
				case 3: ops.doPaste(true); break;
				case 4: logicMM.selectAll(); break;
				case 5: logicMM.insertRow(); break;
				case 6: logicMM.insertCol(); break;
				case 7: insertPageNumber(); break;
				// The date is inserted as constant text: a four-digit year, a two-digit month and
				// a two-digit day joined by hyphens, formatted with the invariant culture so the
				// user's locale does not change it.
				case 8: logicMM.insertConstDate(DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)); break;
				case 9: doInsertImage(); break;
				case 10: logicMM.addExpr(AdvExprKind.createSum()); break;
				case 11: logicMM.addExpr(AdvExprKind.createAvg()); break;
				case 12: logicMM.addExpr(AdvExprKind.createMin()); break;
				case 13: logicMM.addExpr(AdvExprKind.createMax()); break;
				case 14: logicMM.addExpr(AdvExprKind.createCount()); break;
				case 15: logicMM.addExpr(AdvExprKind.createExists()); break;
				// The folio sum added from this action always uses the current-page kind.
				case 16: logicMM.addExpr(AdvExprKind.createFolioSum(elmevio.reportschema.document.FolioSumKind.createCurPage())); break;
				case 17: logicMM.expandOuter(); break;
				case 18: logicMM.expandInner(); break;
				// The order matters: the toggle changes the stored flag, then applyVisualFlags
				// reads it back. Reversing the two would send the old flags to the report.
				case 19: configMM.configToggleShowTableLines(); applyVisualFlags(); break;
				case 20: configMM.configToggleShowSpecialSigns(); applyVisualFlags(); break;
				case 21: configMM.configToggleShowAllVariables(); applyVisualFlags(); break;
				case 22: configMM.configToggleShowFormulas(); applyVisualFlags(); break;
				case 23: logicMM.toggleEditHeaderFooter(); break;
				// Both dialogs read what they need from app themselves, and they send nothing when
				// the user cancels.
				case 24: HTabPosDialog.tryShowAndApply(app); break;
				case 25: PageSetupDialog.tryShowAndApply(app); break;
				default: throw Err.err();
			}
		}

		/// <summary>
		/// The configuration keeps the view flags; the open report is shown with them.
		/// </summary>
		private void applyVisualFlags()
		{
			// The configuration model holds a FullConfig. Its whole VisualFlags object is sent,
			// not just the flag that changed.
			logicMM.setVisualFlags(((elmevio.config.FullConfig)app.getConfigM().get()).getConfig().getVisualFlags());
		}

		private void insertPageNumber()
		{
			PageNumberDialog.tryShowAndApply(app);
		}

		/// <summary>
		/// An image file becomes an image at the caret; a file that is not a readable image is
		/// reported.
		/// </summary>
		private void doInsertImage()
		{
			CompsFactory cFactory = app.getCFactory();
			// The file filter lists every extension the image factory supports, under the
			// dictionary's description text.
			ExtensionFilter filter = FileHelper.createMultipleExtFilter((string)dictionary.getImageFileFilterDescr().get(), app.getIFactory().getSupportedExts());
			FileDialogResult file = cFactory.showOpenFileDialog(app.getParentComp(), FSPath.create("./"), filter, dictionary);
			if (!file.isOK()) {
				return;
			}
			// tryCreateImage gives null when the chosen file cannot be made into an image. In that
			// case the error dialog is shown and nothing is inserted.
			RSImage image = app.getIFactory().tryCreateImage(file.asOK());
			if (image == null) {
				app.getErrorDialog().show(dictionary.getOpenImageErrTitle(), dictionary.getOpenImageErrMsg());
				return;
			}
			logicMM.insertImage(image);
		}

		/// <summary>
		/// Adapts one id to the Proc interface that Action expects, and calls back into the owner's
		/// run with that id.
		/// </summary>
		private class Run : Proc
		{
			private readonly LogicMgr owner;
			private readonly int id;
			public Run(LogicMgr owner, int id) { this.owner = owner; this.id = id; }
			public virtual void run() { owner.run(id); }
		}

		private class LangChangedProc : Proc
		{
			private readonly LogicMgr owner;
			public LangChangedProc(LogicMgr owner) { this.owner = owner; }
			public virtual void run()
			{
				// The logic model holds an ExtLogic. When no report is loaded (isLogic is false)
				// there is nothing to update.
				LogicOption lo = ((ExtLogic)owner.app.getLogicM().get()).getLogicOption();
				if (lo.isLogic()) {
					// The simple data dictionary is rebuilt from the owner's dictionary, which the
					// app has already switched to the new language.
					owner.logicMM.changeSimpleDataDict(SimpleDataDictHelper.getSimpleDataDict(owner.dictionary));
				}
			}
		}

		/// <summary>
		/// 0 cut, 1 copy, 2 general aggregates, 3 count/exists, 4 insert row, 5 insert column; false
		/// without a report.
		/// </summary>
		private class CanFilter : Filter
		{
			private readonly int what;
			public CanFilter(int what) { this.what = what; }
			/// <summary>
			/// o is the logic model's value. Without a report, every action gated here is disabled.
			/// </summary>
			public virtual object filter(object o)
			{
				LogicOption lo = ((ExtLogic)o).getLogicOption();
				bool can = false;
				if (lo.isLogic()) {
					ActionsEnabled ae = lo.asLogic().getState().getActionsEnabled();
					switch (what) {
						case 0: can = ae.getCanCut(); break;
						case 1: can = ae.getCanCopy(); break;
						case 2: can = ae.getCanAddAgrFuncMath(); break;
						case 3: can = ae.getCanAddAgrFuncGeneral(); break;
						case 4: can = ae.getInsert().getCanInsertRow(); break;
						case 5: can = ae.getInsert().getCanInsertCol(); break;
					}
				}
				// The result is a plain Boolean because it feeds an action's enabled model. A what
				// outside 0 to 5 matches no case and leaves can false.
				return can ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}

		/// <summary>
		/// 0 table lines, 1 special signs, 2 all variables, 3 formulas, from the configuration.
		/// </summary>
		private class FlagFilter : Filter
		{
			private readonly int what;
			public FlagFilter(int what) { this.what = what; }
			public virtual object filter(object o)
			{
				// o is the configuration model's value, a FullConfig. Any what other than 0, 1 or
				// 2 falls to the default and reads the show-formulas flag.
				elmevio.config.VisualFlags vf = ((elmevio.config.FullConfig)o).getConfig().getVisualFlags();
				bool on;
				switch (what) {
					case 0: on = vf.getShowTableLines(); break;
					case 1: on = vf.getShowSpecialSigns(); break;
					case 2: on = vf.getShowAllVariables(); break;
					default: on = vf.getShowFormulas(); break;
				}
				// Unlike CanFilter, this returns the option form from BoolOptionHelper, because it
				// feeds an action's selected model.
				return BoolOptionHelper.getOption(on);
			}
		}
	}
}
