using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.filter;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.resources;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ui.appLogic.ufscomp.ufstree;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The actions on the iteration (grid) at the caret: sort, filter, headers and footers, row
	/// numbers and row breaking. Each dialog starts from what the logic reports for the grid and
	/// sends its result back through the logic.
	/// </summary>
	public class IterManipMgr
	{
		private const int CAN_SORT = 0;
		private const int CAN_FILTER = 1;
		private const int CAN_EXPR_FILTER = 2;
		private const int IS_GRID = 3;
		private const int AVOID_BREAKING = 4;

		/// <summary>
		/// The row number of the current iteration, as the expression language names it.
		/// </summary>
		private const string ROW_NUMBER_EXPR = "#row";
		/// <summary>
		/// The id the row number is inserted under (made unique by the logic), the name the
		/// expressions give #row.
		/// </summary>
		private const string ROW_NUMBER_ID = "row";

		private readonly AppComp app;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Model logicM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly Functions functions;
		private readonly ErrorDialog errorDialog;
		private readonly Dictionary dictionary;

		public readonly Action showSortDialogAction;
		public readonly Action showFilterDialogAction;
		public readonly Action showFilterForExpressionDialogAction;
		public readonly Action showHeaderFooterDialogAction;
		public readonly Action insertRowNumberAction;
		public readonly Action avoidBreakingGridRows;

		public IterManipMgr(AppComp app)
		{
			this.app = app;
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.logicM = app.getLogicM();
			this.logicMM = app.getLogicMM();
			this.functions = app.getFunctions();
			this.errorDialog = app.getErrorDialog();
			this.dictionary = app.getDictionary();

			showSortDialogAction = createAction(new SortProc(this), Icons.SORT_ASCENDING, dictionary.getSortOrder(), flag(CAN_SORT), null);
			showFilterDialogAction = createAction(new FilterProc(this, true), -1, dictionary.getFilterDialogTitle(), flag(CAN_FILTER), null);
			showFilterForExpressionDialogAction = createAction(new FilterProc(this, false), -1, dictionary.getFilterForExprDialogTitle(), flag(CAN_EXPR_FILTER), null);
			showHeaderFooterDialogAction = createAction(new HeaderFooterProc(this), -1, dictionary.getGridHeaderFooterTitle(), flag(IS_GRID), null);
			insertRowNumberAction = createAction(new RowNumberProc(this), -1, dictionary.getInsertRowNumberMenu(), flag(IS_GRID), null);
			avoidBreakingGridRows = createAction(new AvoidBreakingProc(this), -1, dictionary.getAvoidBreakingRows(), flag(IS_GRID), flag(AVOID_BREAKING));
		}

		private static Action createAction(Proc proc, int image, Model labelM, Model enabledM, Model selectedOrNull)
		{
			ImageOption io = image < 0 ? ImageOption.createNone() : ImageHelper.getImage(image);
			return new Action(proc, io, Shortcut.createNone(), labelM, enabledM, selectedOrNull);
		}

		private Model flag(int which)
		{
			return new FilterModel(logicM, new FlagFilter(which));
		}

		/// <summary>
		/// The flags of the actions at the caret, null without a report.
		/// </summary>
		private static ActionsEnabled tryGetActions(ExtLogic el)
		{
			LogicOption lop = el.getLogicOption();
			if (lop.isNone())
			{
				return null;
			}
			else if (lop.isLogic())
			{
				return lop.asLogic().getState().getActionsEnabled();
			}
			else
			{
				throw Err.errM(lop);
			}
		}

		// ---- sort ----

		private void doShowSortDialog()
		{
			SortFunc sortFunc = functions.getSortFunc();
			SortOrderOption current = sortFunc.tryGetSortOrder();
			SortAvailableFields fields = sortFunc.tryGetAvailableFields();
			// Without a grid at the caret there is nothing to sort.
			if (current == null || current.isNone() || fields == null)
			{
				return;
			}
			SortOrder order = current.isSort() ? current.asSort() : SortOrder.EMPTY;
			SortOrder res = SortOrderDialog.tryShow(parentComp, cFactory, errorDialog, fields, functions.getExpressionFunc(),
				order, dictionary, app.getExpressionCreatorFactory().create());
			if (res != null)
			{
				logicMM.changeBaseRefOrderExpr(res);
			}
		}

		// ---- filter ----

		/// <summary>
		/// The filter of the grid, edited one field at a time: the conditions on the chosen field
		/// are edited and the other conditions of the filter are kept. The field is the one at the
		/// caret; with chooseField the user first picks it from the fields the grid can filter on.
		/// </summary>
		private void doShowFilterDialog(bool chooseField)
		{
			FilterFunc filterFunc = functions.getFilterFunc();
			FilterExprsOption current = filterFunc.tryGetFilterExpr();
			if (current == null || current.isNone())
			{
				return;
			}
			UFSCompOptions options = (UFSCompOptions)app.getUfsOptionsM().get();
			bool cropToUFN = options != null && new OptionsHelper(options).showValidOnly();
			FilterMgr filterMgr = new FilterMgr(app.getDataSource(), app.getDocM(), logicM, functions.getExprTextFunc(),
				functions.getExpressionFunc(), dictionary, cropToUFN);
			ValueRefExpr field = filterFunc.tryGetCurrentExprForFilter();
			if (chooseField)
			{
				FilterAvailableFields fields = filterFunc.tryGetAvailableFilds();
				if (fields != null && fields.getVarRefs().size() > 0)
				{
					field = tryChooseField(fields.getVarRefs(), field, filterMgr.getEntityLabelFunc());
					if (field == null)
					{
						return;
					}
				}
			}
			if (field == null)
			{
				errorDialog.show(dictionary.getMessageError(), dictionary.getFormatExprNotSelected());
				return;
			}
			FilterExprsOption res = FilterForExprDialog.show(parentComp, cFactory, current.asFilter(), field,
				filterMgr.getEntityFunc(), filterMgr.getEntityLabelFunc(), dictionary, app.getExpressionCreatorFactory().create());
			if (res != null && res.isFilter())
			{
				logicMM.changeBaseRefFilterExpr(res.asFilter());
			}
		}

		/// <summary>
		/// A list of the fields by their names, the caret's field chosen first; null on cancel.
		/// </summary>
		private ValueRefExpr tryChooseField(FilterAvailableVarRefArray refs, ValueRefExpr initOrNull, FilterMgr.EntityLabelFunc labels)
		{
			object[] names = new object[refs.size()];
			int init = 0;
			for (int i = 0; i < refs.size(); i++)
			{
				names[i] = labels.getFilterName(BasicFilterField.createRefExpr(refs.get(i)));
				if (initOrNull != null && refs.get(i).eq(initOrNull))
				{
					init = i;
				}
			}
			SimpleModel chosenSM = new SimpleModel(names[init]);
			ListAction la = new ListAction(new CondSelMgr.ValueSetter(chosenSM), CompsHelper.MODEL_TRUE, chosenSM.getModel(),
				new ConstModel(names), FilterHelper.getToStringFilter());
			Panel panel = FrameworkCreator.createPanel(new TableLayout(1));
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, dictionary.getFilterAvailableFields()));
			CompsHelper.addToPanel(panel, cFactory.createList(System.Math.Min(names.Length, 12), 300, la, null));
			MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, dictionary.getFilterDialogTitle(), panel.getHandle(),
				ButtonsConsts.OK_CANCEL, dictionary);
			if (!res.isOK())
			{
				return null;
			}
			int ix = System.Array.IndexOf(names, chosenSM.get());
			return ix < 0 ? null : refs.get(ix);
		}

		// ---- headers and footers ----

		/// <summary>
		/// Check boxes for the six header and footer parts of the grid; only the parts the user
		/// changed are sent, as the logic reads them: true removes a header or footer and false
		/// shows it, true toggles the first page header and the last page footer.
		/// </summary>
		private void doShowHeaderFooterDialog()
		{
			ActionsEnabled ae = tryGetActions((ExtLogic)logicM.get());
			if (ae == null || !ae.getIsGrid())
			{
				return;
			}
			bool[] init = new bool[] { ae.getIsGridHeader(), ae.getIsGridFooter(), ae.getIsGridPageHeader(),
				ae.getIsGridPageFooter(), ae.getIsShowPageHeader(), ae.getIsShowPageFooter() };
			Model[] labels = new Model[] { dictionary.getGridHeader(), dictionary.getGridFooter(), dictionary.getGridPageHeader(),
				dictionary.getGridPageFooter(), dictionary.getGridFirstPageHeader(), dictionary.getGridLastPageFooter() };
			SimpleModel[] sms = new SimpleModel[init.Length];
			Panel panel = FrameworkCreator.createPanel(new TableLayout(1));
			for (int i = 0; i < init.Length; i++)
			{
				sms[i] = new SimpleModel(new java.lang.Boolean(init[i]));
				Action a = new Action(new ToggleProc(sms[i]), ImageOption.createNone(), Shortcut.createNone(), labels[i],
					CompsHelper.MODEL_TRUE, new FilterModel(sms[i].getModel(), new CheckBoxHelper.SelectedFilter()));
				CompsHelper.addToPanel(panel, cFactory.createCheckBox(a, CompsHelper.EMPTY_PROC));
			}
			MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, dictionary.getGridHeaderFooterTitle(),
				panel.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			if (res.isOK())
			{
				java.lang.Boolean[] ch = new java.lang.Boolean[init.Length];
				bool any = false;
				for (int i = 0; i < init.Length; i++)
				{
					bool now = ((java.lang.Boolean)sms[i].get()).booleanValue();
					ch[i] = now == init[i] ? null : new java.lang.Boolean(i < 4 ? !now : true);
					any = any || ch[i] != null;
				}
				if (any)
				{
					logicMM.setGridHeadersFooters(HeaderFooterModify.create(ch[0], ch[1], ch[2], ch[3], ch[4], ch[5]));
				}
			}
			else if (res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel())
			{
			}
			else
			{
				throw Err.errM(res);
			}
		}

		// ---- filters and procs ----

		public class FlagFilter : Filter
		{
			private readonly int which;

			public FlagFilter(int which)
			{
				this.which = which;
			}

			public virtual object filter(object o)
			{
				ActionsEnabled ae = tryGetActions((ExtLogic)o);
				bool res;
				if (ae == null)
				{
					res = false;
				}
				else if (which == CAN_SORT)
				{
					res = ae.getCanSort();
				}
				else if (which == CAN_FILTER)
				{
					res = ae.getCanFilter();
				}
				else if (which == CAN_EXPR_FILTER)
				{
					res = ae.getCanExprFilter();
				}
				else if (which == IS_GRID)
				{
					res = ae.getIsGrid();
				}
				else if (which == AVOID_BREAKING)
				{
					res = ae.getAvoidBreakingGridRows();
				}
				else
				{
					throw Err.err();
				}
				// AVOID_BREAKING is the check mark of its menu entry, which reads a BoolOption.
				if (which == AVOID_BREAKING)
				{
					return BoolOptionHelper.getOption(res);
				}
				return new java.lang.Boolean(res);
			}
		}

		public class ToggleProc : Proc
		{
			private readonly SimpleModel sm;

			public ToggleProc(SimpleModel sm)
			{
				this.sm = sm;
			}

			public virtual void run()
			{
				sm.set(new java.lang.Boolean(!((java.lang.Boolean)sm.get()).booleanValue()));
			}
		}

		public class SortProc : Proc
		{
			private readonly IterManipMgr owner;
			public SortProc(IterManipMgr owner) { this.owner = owner; }
			public virtual void run() { owner.doShowSortDialog(); }
		}

		public class FilterProc : Proc
		{
			private readonly IterManipMgr owner;
			private readonly bool chooseField;
			public FilterProc(IterManipMgr owner, bool chooseField) { this.owner = owner; this.chooseField = chooseField; }
			public virtual void run() { owner.doShowFilterDialog(chooseField); }
		}

		public class HeaderFooterProc : Proc
		{
			private readonly IterManipMgr owner;
			public HeaderFooterProc(IterManipMgr owner) { this.owner = owner; }
			public virtual void run() { owner.doShowHeaderFooterDialog(); }
		}

		public class RowNumberProc : Proc
		{
			private readonly IterManipMgr owner;
			public RowNumberProc(IterManipMgr owner) { this.owner = owner; }
			public virtual void run() { owner.logicMM.addExpression(ROW_NUMBER_EXPR, ROW_NUMBER_ID); }
		}

		public class AvoidBreakingProc : Proc
		{
			private readonly IterManipMgr owner;
			public AvoidBreakingProc(IterManipMgr owner) { this.owner = owner; }
			public virtual void run() { owner.logicMM.toogleBreakGridRows(); }
		}
	}
}
