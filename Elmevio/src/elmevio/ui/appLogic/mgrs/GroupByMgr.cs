/*
 * Builds eight menu Actions for grouping the grid at the caret, each tied to an integer code. One
 * GroupByProc class runs every action and one EnabledFilter class enables them. Both pass the code
 * on: run maps it to a logicMM call or to a local dialog, and EnabledFilter maps it to the
 * matching flag of the logic's ActionsEnabled. The group-by dialog prints the current grouping as
 * text, then shows the same panel again until the edited text parses and the logic accepts it, or
 * until the user leaves.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.resources;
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
	/// The group-by actions on the grid at the caret. Each is enabled by the logic's own flag; the
	/// group-by dialog edits the grouping as text and sends it back once it parses.
	/// </summary>
	public class GroupByMgr
	{
		/// <summary>
		/// Codes shared by run and EnabledFilter. A new code needs a branch in both, or it throws
		/// Err.err().
		/// </summary>
		private const int GROUP_BY_EXPR = 0;
		private const int GROUP_BY_ENTITY = 1;
		private const int ADD_MULTIPLE = 2;
		private const int SHOW_DIALOG = 3;
		private const int ADD_ITEM_BY_EXPR = 4;
		private const int ADD_ITEM_BY_ENTITY = 5;
		private const int REMOVE_ITEM = 6;
		private const int UNGROUP = 7;

		/// <summary>
		/// Width, in columns, of every text box in the group-by dialog.
		/// </summary>
		private const int TEXT_COLUMNS = 40;

		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Model logicM;
		private readonly Model erSchemaM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly Functions functions;
		private readonly ErrorDialog errorDialog;
		private readonly Dictionary dictionary;

		public readonly Action groupByExprs;
		public readonly Action groupByEntity;
		public readonly Action addMultlipleGroupItems;
		public readonly Action showGroupByDialog;
		public readonly Action addGroupItemByExpr;
		public readonly Action addGroupItemByEntity;
		public readonly Action removeGroupItem;
		public readonly Action ungroup;

		public GroupByMgr(AppComp app)
		{
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.logicM = app.getLogicM();
			this.erSchemaM = app.getERSchemaM();
			this.logicMM = app.getLogicMM();
			this.functions = app.getFunctions();
			this.errorDialog = app.getErrorDialog();
			this.dictionary = app.getDictionary();

			// Only this action has an icon; -1 asks createAction for no image.
			groupByExprs = createAction(GROUP_BY_EXPR, Icons.GROUP, dictionary.getGroupByExprsMenu());
			groupByEntity = createAction(GROUP_BY_ENTITY, -1, dictionary.getGroupByEntityMenu());
			addMultlipleGroupItems = createAction(ADD_MULTIPLE, -1, dictionary.getAddMultipleGroupItemsMenu());
			showGroupByDialog = createAction(SHOW_DIALOG, -1, dictionary.getShowGroupByDialogMenu());
			addGroupItemByExpr = createAction(ADD_ITEM_BY_EXPR, -1, dictionary.getAddGroupItemByExprMenu());
			addGroupItemByEntity = createAction(ADD_ITEM_BY_ENTITY, -1, dictionary.getAddGroupItemByEntityMenu());
			removeGroupItem = createAction(REMOVE_ITEM, -1, dictionary.getRemoveGroupItemMenu());
			ungroup = createAction(UNGROUP, -1, dictionary.getUngroupMenu());
		}

		private Action createAction(int which, int image, Model labelM)
		{
			// A negative image index means no image.
			ImageOption io = image < 0 ? ImageOption.createNone() : ImageHelper.getImage(image);
			// Enabled state follows logicM through EnabledFilter, so it updates whenever the logic
			// state changes.
			return new Action(new GroupByProc(this, which), io, Shortcut.createNone(), labelM,
				new FilterModel(logicM, new EnabledFilter(which)), null);
		}

		private void run(int which)
		{
			// An unknown code throws instead of doing nothing.
			if (which == GROUP_BY_EXPR) logicMM.groupByExprs();
			else if (which == GROUP_BY_ENTITY) logicMM.groupByEntity();
			else if (which == ADD_MULTIPLE) doAddMultipleGroupItems();
			else if (which == SHOW_DIALOG) doShowGroupByDialog();
			else if (which == ADD_ITEM_BY_EXPR) logicMM.addGroupItemByExpr();
			else if (which == ADD_ITEM_BY_ENTITY) logicMM.addGroupItemByEntity();
			else if (which == REMOVE_ITEM) logicMM.removeGroupItem();
			else if (which == UNGROUP) logicMM.ungroup();
			else throw Err.err();
		}

		/// <summary>
		/// Groups by the items of the selection at once.
		/// </summary>
		private void doAddMultipleGroupItems()
		{
			// Null means the selection yields no group items, and then nothing is sent.
			GroupByExpr gb = functions.getGroupByFunc().tryGetGroupItemsFromSelection();
			if (gb != null)
			{
				logicMM.groupByMultipleItems(gb);
			}
		}

		/// <summary>
		/// Shows the grouping of the grid as text: the iteration and one line per group item. The
		/// dialog is shown again while the text does not parse or the logic refuses the grouping.
		/// </summary>
		private void doShowGroupByDialog()
		{
			GroupByFunc gbFunc = functions.getGroupByFunc();
			GroupByExpr gbExpr = gbFunc.tryGetGroupByExpr();
			ExprTextFunc textFunc = functions.getExprTextFunc();
			ExtendedEnv env = textFunc.tryGetCurrentGridEnv(false);
			// Without a grouping or a grid environment at the caret, no dialog is shown.
			if (gbExpr == null || env == null)
			{
				return;
			}
			UFNames ufn = elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());
			ERSchema er = (ERSchema)erSchemaM.get();
			// The same ufn, er, textFunc and env are used later to parse the edited text, so
			// unchanged text parses back under the same names.
			GroupByDialogM dm = GroupByDialogTextUtils.printGroupByExpr(gbExpr, textFunc, env, ufn, er);

			SimpleModel iterSM = new SimpleModel(dm.getIterExprText());
			GroupByDialogItems items = dm.getItems();
			// itemSMs[i] holds the text for items.get(i). The two arrays stay index-aligned for
			// the rebuild after OK.
			SimpleModel[] itemSMs = new SimpleModel[items.size()];
			Panel panel = FrameworkCreator.createPanel(new TableLayout(1));
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, dictionary.getGroupByDialogLabel1()));
			CompsHelper.addToPanel(panel, cFactory.createTextBox(1, TEXT_COLUMNS, iterSM.getModel(), new TextSetter(iterSM), CompsHelper.MODEL_TRUE));
			// With zero items the second label reports that there are none, and no item boxes
			// follow.
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory,
				items.size() == 0 ? dictionary.getGroupByDialogNoItems() : dictionary.getGroupByDialogLabel2()));
			for (int i = 0; i < items.size(); i++)
			{
				itemSMs[i] = new SimpleModel(items.get(i).getExprText());
				CompsHelper.addToPanel(panel, cFactory.createTextBox(1, TEXT_COLUMNS, itemSMs[i].getModel(), new TextSetter(itemSMs[i]), CompsHelper.MODEL_TRUE));
			}

			// The panel and its models are built once, so a failed attempt reopens with the user's
			// edits intact. The loop ends only through return or throw.
			for (;;)
			{
				MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, dictionary.getGroupByDialogHeader(),
					panel.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
				// Every button other than OK closes the dialog without changes; an unexpected
				// result throws below.
				if (res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel())
				{
					return;
				}
				if (!res.isOK())
				{
					throw Err.errM(res);
				}
				// Each item keeps its other data through setExprText, and only its text is
				// replaced. The item count and order are fixed, so the user cannot add or remove
				// items here.
				GroupByDialogItems edited = GroupByDialogItems.EMPTY;
				for (int i = 0; i < items.size(); i++)
				{
					edited = edited.add(items.get(i).setExprText((string)itemSMs[i].get()));
				}
				GroupByDialogM result = dm.setIterExprText((string)iterSM.get()).setItems(edited);
				GroupByParseRes parsed = GroupByDialogTextUtils.parseGroupByDialogResult(result, textFunc, env, ufn, er);
				if (parsed.isFail())
				{
					GroupByFailReason reason = parsed.asFail();
					// An item failure names the failing item in the message, and any other failure
					// reports the iteration expression.
					Model msg = reason.isItem()
						? dictionary.getGroupByDialogErrorItem(new ConstModel(System.Convert.ToString(reason.asItem())))
						: dictionary.getGroupByDialogErrorForexpr();
					errorDialog.show(dictionary.getGroupByDialogValidationError(), msg);
				}
				else if (parsed.isOk())
				{
					GroupByExpr newExpr = parsed.asOk();
					// A null answer is treated the same as a refusal.
					java.lang.Boolean can = gbFunc.tryCanChangeBaseRefGroupByExpr(newExpr);
					if (can != null && can.booleanValue())
					{
						// An unchanged grouping closes the dialog without a call to the logic.
						if (!newExpr.eq(gbExpr))
						{
							logicMM.changeBaseRefGroupByExpr(newExpr);
						}
						return;
					}
					// On refusal the error is shown and the loop reopens the dialog.
					errorDialog.show(dictionary.getGroupByDialogValidationError(), dictionary.getGroupByDialogErrorForexpr());
				}
				else
				{
					throw Err.errM(parsed);
				}
			}
		}

		public class EnabledFilter : Filter
		{
			private readonly int which;

			public EnabledFilter(int which)
			{
				this.which = which;
			}

			public virtual object filter(object o)
			{
				// Without a loaded logic every grouping action is disabled.
				LogicOption lop = ((ExtLogic)o).getLogicOption();
				if (!lop.isLogic())
				{
					return new java.lang.Boolean(false);
				}
				ActionsEnabled ae = lop.asLogic().getState().getActionsEnabled();
				bool res;
				if (which == GROUP_BY_EXPR) res = ae.getCanGroupByExpr();
				else if (which == GROUP_BY_ENTITY) res = ae.getCanGroupByEntity();
				else if (which == ADD_MULTIPLE) res = ae.getCanAddMultipleGroupItems();
				else if (which == SHOW_DIALOG) res = ae.getCanShowGroupByDialog();
				else if (which == ADD_ITEM_BY_EXPR) res = ae.getCanAddGroupItemByExpr();
				else if (which == ADD_ITEM_BY_ENTITY) res = ae.getCanAddGroupItemByEntity();
				else if (which == REMOVE_ITEM) res = ae.getCanRemoveGroupItem();
				else if (which == UNGROUP) res = ae.getCanUngroup();
				else throw Err.err();
				return new java.lang.Boolean(res);
			}
		}

		public class TextSetter : ArgProc
		{
			private readonly SimpleModel sm;

			public TextSetter(SimpleModel sm)
			{
				this.sm = sm;
			}

			public virtual void run(object o)
			{
				// A null text is stored as empty, so later (string) casts never see null.
				sm.set(o == null ? "" : o.ToString());
			}
		}

		public class GroupByProc : Proc
		{
			private readonly GroupByMgr owner;
			private readonly int which;

			public GroupByProc(GroupByMgr owner, int which)
			{
				this.owner = owner;
				this.which = which;
			}

			public virtual void run()
			{
				owner.run(which);
			}
		}
	}
}
