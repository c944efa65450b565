/*
 * Builds the row of toolbars above the report and one toggle action per toolbar. Each of the ten
 * index constants selects a fixed list of manager actions, built once in the constructor, and a
 * flag in the configuration's ToolbarFlags. A toggle flips its flag through the configuration and
 * shows its selected state from that flag. createHandle subscribes to the flags, so rebuild adds a
 * toolbar when its flag becomes set and disposes it when the flag is cleared, under a monitor
 * shared with the listener's queue. dispose only drops that subscription.
 */
using elmevio.config;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.main
{
	/// <summary>
	/// The toolbars above the report and the View › Toolbars toggles. Which toolbars show is
	/// kept in the configuration's toolbar flags; the strip is rebuilt when they change. The
	/// repository toolbar exists only with a repository.
	/// </summary>
	public class AppToolbar
	{
		/// <summary>
		/// These values index contents and shown, and they select the flag in get and set. COUNT
		/// must stay one past the last index, because both arrays and the loop in rebuild are sized
		/// by it.
		/// </summary>
		private const int STANDARD = 0;
		private const int FORMAT = 1;
		private const int VIEW = 2;
		private const int BORDER = 3;
		private const int DATA = 4;
		private const int ODDL = 5;
		private const int EXPR = 6;
		private const int PAGE = 7;
		private const int REPOSITORY = 8;
		private const int ADVANCED_FORMAT = 9;
		private const int COUNT = 10;

		public readonly Action standardToolbar;
		public readonly Action formatToolbar;
		public readonly Action viewToolbar;
		public readonly Action borderToolbar;
		public readonly Action dataToolbar;
		public readonly Action oddlToolbar;
		public readonly Action exprToolbar;
		public readonly Action pageToolbar;
		/// <summary>
		/// This is null when the app has no repository manager. In that case contents[REPOSITORY]
		/// is also empty.
		/// </summary>
		public readonly Action repositoryToolbarOrNull;
		public readonly Action advanceFormatToolbar;

		private readonly AppComp app;
		private readonly CompsFactory cFactory;
		/// <summary>
		/// Holds, for each toolbar index, its actions in button order.
		/// </summary>
		private readonly Action[][] contents;
		private readonly Panel strip;
		/// <summary>
		/// Holds, for each index, the handle returned when its toolbar was added to the strip, or
		/// null while that toolbar is not shown. rebuild uses null to decide whether to add or
		/// remove the toolbar.
		/// </summary>
		private readonly Disposable[] shown;
		/// <summary>
		/// The same monitor guards rebuild and the listener's ProcQueue, so flag changes and the
		/// first build are applied one at a time.
		/// </summary>
		private readonly Monitor @lock = new Monitor();
		/// <summary>
		/// Stays null until createHandle runs, which is why dispose checks it.
		/// </summary>
		private Disposable listener;

		public AppToolbar(AppComp app)
		{
			this.app = app;
			this.cFactory = app.getCFactory();
			Dictionary d = app.getDictionary();
			Model configM = app.getConfigM();

			standardToolbar = toggle(STANDARD, d.getStandardToolbar(), configM);
			formatToolbar = toggle(FORMAT, d.getFormatToolbar(), configM);
			viewToolbar = toggle(VIEW, d.getViewToolbar(), configM);
			borderToolbar = toggle(BORDER, d.getBorderToolbar(), configM);
			dataToolbar = toggle(DATA, d.getDataToolbar(), configM);
			oddlToolbar = toggle(ODDL, d.getOddlToolbar(), configM);
			exprToolbar = toggle(EXPR, d.getExpressionToolbar(), configM);
			pageToolbar = toggle(PAGE, d.getPageToolbar(), configM);
			// The toggle exists only with a repository manager, matching the empty action list
			// built for that case below.
			repositoryToolbarOrNull = app.tryGetRepositoryMgr() != null ? toggle(REPOSITORY, d.getRepositoryToolbar(), configM) : null;
			advanceFormatToolbar = toggle(ADVANCED_FORMAT, d.getAdvanceFormatToolbar(), configM);

			DocumentMgr docMgr = app.getDocMgr();
			LogicMgr logicMgr = app.getLogicMgr();
			ViewportMgr viewMgr = app.getViewMgr();
			contents = new Action[COUNT][];
			contents[STANDARD] = new Action[] {
				docMgr.newGrsAction, docMgr.openGrsAction, docMgr.saveGrsAction, docMgr.showPrintPreviewDialogAction,
				docMgr.showPrintDialogAction, logicMgr.cutAction, logicMgr.copyAction, logicMgr.pasteAction,
				docMgr.undoAction, docMgr.redoAction, app.getSearchMgr().showSearchDialogAction };
			contents[FORMAT] = new Action[] { app.getStyleMgr().showFontDialogAction, app.getFormatMgr().showParDialogAction };
			contents[VIEW] = new Action[] {
				logicMgr.showTableLines, logicMgr.showSpecialSignsAction, logicMgr.showAllVariables, logicMgr.showFormulasAction,
				viewMgr.showSelectZoomDialogAction };
			contents[BORDER] = new Action[] { app.getBorderMgr().showBorderDialogAction };
			contents[DATA] = new Action[] {
				app.getIterManipMgr().showSortDialogAction, app.getIterManipMgr().showFilterDialogAction,
				app.getGroupByMgr().groupByExprs, app.getGroupByMgr().ungroup };
			contents[ODDL] = new Action[] {
				app.getOddlParamsMgr().refreshDataAction, app.getOddlParamsMgr().promptAllParamsAction,
				app.getDataLimitMgr().showDataLimitDialogAction };
			contents[EXPR] = new Action[] { app.getExprMgr().showFormatDialogAction, logicMgr.expand, logicMgr.expandInner };
			contents[PAGE] = new Action[] { viewMgr.prevPageAction, viewMgr.nextPageAction, viewMgr.showSelectPageDialogAction };
			ReportRepositoryMgr rep = app.tryGetRepositoryMgr();
			// An empty array rather than null keeps the Length check in rebuild valid. With no
			// actions the toolbar is never shown, even when its flag is set.
			contents[REPOSITORY] = rep != null
				? new Action[] { rep.newRepAction, rep.openRepAction, rep.saveRepAction, rep.closeRepAction }
				: new Action[0];
			contents[ADVANCED_FORMAT] = new Action[] {
				app.getMarginMgr().changeCellsMarginsAction, logicMgr.showHTabPosDialogAction, logicMgr.showPageSetupDialogAction };

			// The strip starts empty. rebuild adds and removes the toolbars in it.
			strip = FrameworkCreator.createPanel(new UniLayout(1, 0));
			shown = new Disposable[COUNT];
		}

		/// <summary>
		/// Besides the label, the action gets the toolbar's flag read from the configuration in
		/// option form and a constant true model. The toggle proc flips the flag.
		/// </summary>
		private Action toggle(int which, Model labelM, Model configM)
		{
			return LogicMgr.createAction(new ToggleProc(this, which), -1, labelM, new FilterModel(configM, new FlagFilter(which)),
				new ConstModel(java.lang.Boolean.TRUE));
		}

		/// <summary>
		/// The strip of toolbars; it follows the toolbar flags from now on.
		/// </summary>
		public virtual CompHandle createHandle()
		{
			// flagsM narrows the whole configuration to its ToolbarFlags, cached and compared by
			// equality.
			Model flagsM = new CachedModel(new FilterModel(app.getConfigM(), new FlagsFilter()), Comparators.getEqualsComparator());
			// Flag changes reach rebuild through a queue on the shared monitor. The returned
			// handle is kept so that dispose can remove the listener.
			listener = flagsM.addListener(new CachedProcQueue(new ProcQueue(@lock)), new RebuildProc(this, flagsM));
			// The strip is filled once now from the current flags. Later changes arrive through
			// the listener.
			rebuild((ToolbarFlags)flagsM.get());
			return strip.getHandle();
		}

		/// <summary>
		/// Only the subscription is removed. Toolbars already in the strip stay where they are.
		/// </summary>
		public virtual void dispose()
		{
			if (listener != null) {
				listener.dispose();
			}
		}

		/// <summary>
		/// Each index is compared with its current state. For example, if the FORMAT flag is set
		/// and nothing is shown, a toolbar is built and recorded. If its flag is later cleared,
		/// that toolbar is disposed and its slot goes back to null. Toolbars whose state already
		/// matches are left alone.
		/// </summary>
		private void rebuild(ToolbarFlags flags)
		{
			lock (@lock) {
				for (int i = 0; i < COUNT; i++) {
					// A set flag is not enough to show a toolbar: it also needs at least one
					// action.
					bool visible = get(flags, i) && contents[i].Length > 0;
					if (visible && shown[i] == null) {
						ToolbarHandle tb = cFactory.createToolbar();
						// The focus transfer is given to every button on this toolbar.
						Proc focus = app.getFocusTransfer();
						// A toolbar button needs an icon: an action without one is left to the menu.
						for (int j = 0; j < contents[i].Length; j++) {
							if (contents[i][j].image.isImage()) {
								tb.add(cFactory.createToolbarButton(contents[i][j], focus));
							}
						}
						// The handle returned by the strip is what later removes this toolbar.
						shown[i] = strip.add(tb.getHandle(), ImmOption.createNone());
					} else if (!visible && shown[i] != null) {
						shown[i].dispose();
						// Clearing the slot lets a later rebuild create the toolbar again when its
						// flag returns.
						shown[i] = null;
					}
				}
			}
		}

		/// <summary>
		/// Maps an index to its flag. An index outside the ten constants throws.
		/// </summary>
		private static bool get(ToolbarFlags f, int which)
		{
			switch (which) {
				case STANDARD: return f.getStandard();
				case FORMAT: return f.getFormat();
				case VIEW: return f.getView();
				case BORDER: return f.getBorder();
				case DATA: return f.getDataToolbar();
				case ODDL: return f.getOddl();
				case EXPR: return f.getExpr();
				case PAGE: return f.getPage();
				case REPOSITORY: return f.getRepository();
				case ADVANCED_FORMAT: return f.getAdvancedFormat();
				default: throw Err.err();
			}
		}

		/// <summary>
		/// Returns the flags produced by the matching setter. The caller writes them back to the
		/// configuration.
		/// </summary>
		private static ToolbarFlags set(ToolbarFlags f, int which, bool v)
		{
			switch (which) {
				case STANDARD: return f.setStandard(v);
				case FORMAT: return f.setFormat(v);
				case VIEW: return f.setView(v);
				case BORDER: return f.setBorder(v);
				case DATA: return f.setDataToolbar(v);
				case ODDL: return f.setOddl(v);
				case EXPR: return f.setExpr(v);
				case PAGE: return f.setPage(v);
				case REPOSITORY: return f.setRepository(v);
				case ADVANCED_FORMAT: return f.setAdvancedFormat(v);
				default: throw Err.err();
			}
		}

		/// <summary>
		/// Reads the current flags, flips one and stores the result. The strip itself changes only
		/// when the listener sees the new flags.
		/// </summary>
		private void doToggle(int which)
		{
			ToolbarFlags f = ((FullConfig)app.getConfigM().get()).getConfig().getToolbarFlags();
			app.getConfigMM().setToolbarFlags(set(f, which, !get(f, which)));
		}

		private class ToggleProc : Proc
		{
			private readonly AppToolbar owner;
			private readonly int which;
			public ToggleProc(AppToolbar owner, int which) { this.owner = owner; this.which = which; }
			public virtual void run() { owner.doToggle(which); }
		}

		private class RebuildProc : Proc
		{
			private readonly AppToolbar owner;
			private readonly Model flagsM;
			public RebuildProc(AppToolbar owner, Model flagsM) { this.owner = owner; this.flagsM = flagsM; }
			public virtual void run() { owner.rebuild((ToolbarFlags)flagsM.get()); }
		}

		/// <summary>
		/// Narrows the full configuration to its toolbar flags. This feeds flagsM in createHandle.
		/// </summary>
		private class FlagsFilter : Filter
		{
			public virtual object filter(object o) { return ((FullConfig)o).getConfig().getToolbarFlags(); }
		}

		private class FlagFilter : Filter
		{
			private readonly int which;
			public FlagFilter(int which) { this.which = which; }
			public virtual object filter(object o)
			{
				// Reads the same flag as get does, converted to the option form the toggle action
				// shows as selected.
				return BoolOptionHelper.getOption(get(((FullConfig)o).getConfig().getToolbarFlags(), which));
			}
		}
	}
}
