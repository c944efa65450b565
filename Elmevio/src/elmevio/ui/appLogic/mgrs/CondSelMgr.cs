/*
 * Creates, edits, deletes and reorders the conditional selections at the caret, driven by five
 * actions built in the constructor. Add needs only the app's enabled state; the other four are
 * enabled through HasCondSelFilter, which recomputes from logicM whether any selection exists.
 * Edit, delete and move first resolve an (ix, ixx) pointer with tryChoose from the selections
 * currently in logicM, then pass that pointer to logicMM. Add and edit both go through
 * tryShowDialog, which collects title, expression, grid-cells flag and font. The font is stored
 * only as its difference from the caret style's font.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.main;
using elmevio.ui.appLogic.resources;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Conditional selections (a style applied where an expression holds) of the content at the
	/// caret: create, edit, delete and reorder them. The selections at the caret come from the
	/// logic as arrays per content level (ix) of modifiers (ixx); with more than one, the user
	/// picks the one meant from their titles.
	/// </summary>
	public class CondSelMgr
	{
		/// <summary>
		/// Width in columns of both the title box and the three-line expression box in
		/// tryShowDialog.
		/// </summary>
		private const int TEXT_COLUMNS = 40;

		private readonly AppComp app;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly ElmevioCompsFactory gFactory;
		private readonly Model logicM;
		private readonly Model styleM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly ErrorDialog errorDialog;
		private readonly Dictionary dictionary;

		public readonly Action addCondSelAction;
		public readonly Action showModifierDialogAction;
		public readonly Action delCondSelAction;
		public readonly Action moveCondSelUpAction;
		public readonly Action moveCondSelDownAction;

		public CondSelMgr(AppComp app)
		{
			this.app = app;
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.gFactory = app.getGFactory();
			this.logicM = app.getLogicM();
			this.styleM = app.getStyleM();
			this.logicMM = app.getLogicMM();
			this.errorDialog = app.getErrorDialog();
			this.dictionary = app.getDictionary();

			// One filtered model shared by edit, delete and both moves, so all four enable and
			// disable together as the caret's selections change.
			Model anyM = new FilterModel(logicM, new HasCondSelFilter());
			addCondSelAction = createAction(new AddProc(this), Icons.NEW_COND_SEL, dictionary.getNewCondSelActionName(), app.getEnabledM());
			showModifierDialogAction = createAction(new EditProc(this), Icons.EDIT, dictionary.getModifierCondSelActionName(), anyM);
			// Delete reuses MoveProc with direction 0, which doMove treats as removal rather than
			// a move.
			delCondSelAction = createAction(new MoveProc(this, 0), Icons.DELETE, dictionary.getDelCondSelActionName(), anyM);
			moveCondSelUpAction = createAction(new MoveProc(this, -1), Icons.UP, dictionary.getMoveUpCondSelActionName(), anyM);
			moveCondSelDownAction = createAction(new MoveProc(this, 1), Icons.DOWN, dictionary.getMoveDownCondSelActionName(), anyM);
		}

		private static Action createAction(Proc proc, int image, Model labelM, Model enabledM)
		{
			return new Action(proc, ImageHelper.getImage(image), Shortcut.createNone(), labelM, enabledM, null);
		}

		/// <summary>
		/// The selections at the caret, null without a report.
		/// </summary>
		private static ContentModifierDataArrays tryGetSelections(ExtLogic el)
		{
			LogicOption lop = el.getLogicOption();
			if (lop.isNone())
			{
				return null;
			}
			else if (lop.isLogic())
			{
				return lop.asLogic().getSelections();
			}
			else
			{
				// Option kinds other than none and logic are not expected here and raise an error.
				throw Err.errM(lop);
			}
		}

		/// <summary>
		/// The (ix, ixx) of the selection meant, or null when there is none or the user cancels.
		/// </summary>
		private int[] tryChoose()
		{
			ContentModifierDataArrays sels = tryGetSelections((ExtLogic)logicM.get());
			if (sels == null)
			{
				return null;
			}
			// ptrs and titles are parallel lists: entry k in both describes the same selection, so
			// the chosen title's index finds its pointer. Arrays of sizes [2, 1] give ptrs (0,0),
			// (0,1), (1,0).
			java.util.ArrayList ptrs = new java.util.ArrayList();
			java.util.ArrayList titles = new java.util.ArrayList();
			for (int ix = 0; ix < sels.size(); ix++)
			{
				ContentModifierDataArray ar = sels.get(ix);
				for (int ixx = 0; ixx < ar.size(); ixx++)
				{
					ptrs.add(new int[] { ix, ixx });
					titles.add(ar.get(ixx).getModifier().getTitle());
				}
			}
			if (ptrs.size() == 0)
			{
				return null;
			}
			// A single selection is returned directly, without showing the chooser.
			if (ptrs.size() == 1)
			{
				return (int[])ptrs.get(0);
			}
			object[] values = titles.toArray();
			// The chooser starts on the first title, so pressing OK without clicking picks the
			// first selection.
			SimpleModel chosenSM = new SimpleModel(values[0]);
			ListAction la = new ListAction(new ValueSetter(chosenSM), CompsHelper.MODEL_TRUE, chosenSM.getModel(),
				new ConstModel(values), FilterHelper.getToStringFilter());
			// The list shows at most 10 rows. With 14 selections it is 10 rows high; with 3 it is
			// 3.
			MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, dictionary.getCondSelDialogTitle(),
				cFactory.createList(System.Math.Min(values.Length, 10), 250, la, null), ButtonsConsts.OK_CANCEL, dictionary);
			if (!res.isOK())
			{
				return null;
			}
			// indexOf returns the first equal title, so when several selections share a title, the
			// earliest of them in ptrs is chosen. A title not found gives -1 and therefore null.
			int i = titles.indexOf(chosenSM.get());
			return i < 0 ? null : (int[])ptrs.get(i);
		}

		private ContentModifierData getData(int[] ptr)
		{
			// Reads logicM again, so ptr must come from tryChoose against the same logic state. A
			// report must be present, because tryGetSelections returns null without one.
			return tryGetSelections((ExtLogic)logicM.get()).get(ptr[0]).get(ptr[1]);
		}

		private void doAdd()
		{
			ELStyle style = (ELStyle)styleM.get();
			// Without a style at the caret there is no base font for the dialog, so add does
			// nothing.
			if (style == null)
			{
				return;
			}
			// A new selection starts with empty title and expression, no previous modifier and
			// grid cells off.
			CondSelModifierInfo info = tryShowDialog("", "", null, false, style.getFont());
			if (info != null)
			{
				logicMM.createCondSel(info.tryGetTitle(), info.tryGetExpr(), info.tryGetModifier(), info.tryGetGridCells());
			}
		}

		private void doEdit()
		{
			ELStyle style = (ELStyle)styleM.get();
			int[] ptr = tryChoose();
			if (ptr == null || style == null)
			{
				return;
			}
			ContentModifierData data = getData(ptr);
			RSContentModifier mod = data.getModifier();
			// The stored expression is turned back into editable text before the dialog opens.
			// printExpr yields "" when it cannot produce text.
			string exprText = printExpr(mod.getExpr(), ptr);
			CondSelModifierInfo info = tryShowDialog(mod.getTitle(), exprText, mod.getModifier(),
				mod.getSelection().isGridCells(), style.getFont());
			if (info != null)
			{
				// The caller's (ix, ixx) identifies the selection to replace; the whole dialog
				// result is passed as the new content.
				logicMM.changeCondSel(ptr[0], ptr[1], info);
			}
		}

		/// <summary>
		/// The condition as the user writes it, in the environment of the selection; an
		/// expression that does not parse keeps its text.
		/// </summary>
		private string printExpr(Expr expr, int[] ptr)
		{
			string text = null;
			// An error expression is shown as its raw text. For an expression with id, an error
			// kind also keeps its text; otherwise the expression is pretty-printed in the
			// selection's own environment, using the enhanced user function names. A null
			// environment leaves text null.
			if (expr.isError())
			{
				text = expr.asError();
			}
			else if (expr.isExprWithId())
			{
				ExprKind kind = expr.asExprWithId().getExpr();
				if (kind.isError())
				{
					text = kind.asError();
				}
				else
				{
					elmevio.odl.intf.types.query.ExtendedEnv env = app.getFunctions().getExpressionFunc().tryGetExprEnvForCondSel(ptr[0], ptr[1]);
					elmevio.ufn.intf.types.UFNames ufn = elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());
					text = env == null ? null : app.getFunctions().getExprTextFunc().tryPrettyPrintExpr(kind, env,
						app.getFunctions().getExprTextFunc().tryGetCurrentFolioEnv(), ufn);
				}
			}
			// Any case that produced no text, including other Expr kinds, gives an empty string.
			return text == null ? "" : text;
		}

		/// <summary>
		/// 0 deletes the selection, -1 moves it up, 1 down.
		/// </summary>
		private void doMove(int dir)
		{
			int[] ptr = tryChoose();
			if (ptr == null)
			{
				return;
			}
			// 0 removes the selection; any negative value moves it up and any positive value moves
			// it down.
			if (dir == 0)
			{
				logicMM.removeCondSel(ptr[0], ptr[1]);
			}
			else if (dir < 0)
			{
				logicMM.moveUpCondSel(ptr[0], ptr[1]);
			}
			else
			{
				logicMM.moveDownCondSel(ptr[0], ptr[1]);
			}
		}

		/// <summary>
		/// Title, expression, grid cells and the font of the selection. The font starts from the
		/// caret's font with the existing modifier on top; only properties that differ from the
		/// caret's font go into the modifier. Null on cancel; an empty title or expression is
		/// refused and the dialog shown again.
		/// </summary>
		private CondSelModifierInfo tryShowDialog(string title, string expr, RSStyleModifier oldOrNull, bool gridCells, FontOption baseFont)
		{
			// On edit, the dialog shows the caret font with the old modifier's font properties on
			// top, each property chosen separately by pick.
			FontOption initFont = oldOrNull == null ? baseFont : overlay(baseFont, oldOrNull.getFontStyle());
			SimpleModel titleSM = new SimpleModel(title);
			SimpleModel exprSM = new SimpleModel(expr);
			// The check box reads this through SelectedFilter and flips it through ToggleProc; the
			// value is a java Boolean, which is cast back below.
			SimpleModel gridCellsSM = new SimpleModel(new java.lang.Boolean(gridCells));
			FontDialog fontDialog = new FontDialog(parentComp, cFactory, gFactory, new ConstModel(app.getFontsMetrics().getFonts()),
				initFont, dictionary, app.getUserColorM(), app.getConfigMM());

			Panel panel = FrameworkCreator.createPanel(new TableLayout(1));
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, dictionary.getCondSelHeader()));
			CompsHelper.addToPanel(panel, cFactory.createTextBox(1, TEXT_COLUMNS, titleSM.getModel(), new ValueSetter(titleSM), CompsHelper.MODEL_TRUE));
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, dictionary.getCondSelExpr()));
			CompsHelper.addToPanel(panel, cFactory.createTextBox(3, TEXT_COLUMNS, exprSM.getModel(), new ValueSetter(exprSM), CompsHelper.MODEL_TRUE));
			CompsHelper.addToPanel(panel, cFactory.createCheckBox(new Action(new IterManipMgr.ToggleProc(gridCellsSM), ImageOption.createNone(),
				Shortcut.createNone(), dictionary.getCondSelGridCells(), CompsHelper.MODEL_TRUE, new FilterModel(gridCellsSM.getModel(), new CheckBoxHelper.SelectedFilter())), CompsHelper.EMPTY_PROC));
			CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, dictionary.getCondSelFormat()));
			CompsHelper.addToPanel(panel, fontDialog.getMainPanel().getHandle());

			// The same panel and models are shown on every pass, so after an error message the
			// user's title, expression and font are still there.
			for (;;)
			{
				MsgBoxResult res = CustomMsgBox.show(parentComp, cFactory, dictionary.getCondSelDialogTitle(), panel.getHandle(),
					ButtonsConsts.OK_CANCEL, dictionary);
				// Every outcome other than OK, including closing the dialog, cancels. A result
				// kind not listed here raises an error.
				if (res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel())
				{
					return null;
				}
				if (!res.isOK())
				{
					throw Err.errM(res);
				}
				// The trimmed title and expression are what get stored, so "  Total  " is saved as
				// "Total".
				string t = ((string)titleSM.get()).Trim();
				string e = ((string)exprSM.get()).Trim();
				if (t.Length == 0)
				{
					errorDialog.show(dictionary.getMessageError(), dictionary.getCondSelTitleObject());
					continue;
				}
				if (e.Length == 0)
				{
					errorDialog.show(dictionary.getMessageError(), dictionary.getCondSelExprObject());
					continue;
				}
				// Only the font comes from the dialog. Alignment, margin and hidden state are
				// carried over unchanged from the old modifier, and are null for a new selection.
				RSStyleModifier smod = RSStyleModifier.create(diffFont(baseFont, fontDialog.getResult()),
					oldOrNull == null ? null : oldOrNull.tryGetAlign(), oldOrNull == null ? null : oldOrNull.tryGetMargin(),
					oldOrNull == null ? null : oldOrNull.tryGetIsHidden());
				return CondSelModifierInfo.create(t, e, smod, (java.lang.Boolean)gridCellsSM.get());
			}
		}

		/// <summary>
		/// The overriding value wins unless it is null. For example, a modifier size of null over a
		/// base size of 10 gives 10.
		/// </summary>
		private static T pick<T>(T over, T under) where T : class
		{
			return over != null ? over : under;
		}

		/// <summary>
		/// Keeps a new value only if it differs from the base. With base bold true: new true gives
		/// null, new false gives false, and new null gives null.
		/// </summary>
		private static T diff<T>(T baseOrNull, T newOrNull) where T : class
		{
			return newOrNull == null || newOrNull.Equals(baseOrNull) ? null : newOrNull;
		}

		private static FontOption overlay(FontOption f, RSFontModifier m)
		{
			return FontOption.create(pick(m.tryGetFontName(), f.tryGetFontName()), pick(m.tryGetFontSize(), f.tryGetFontSize()),
				pick(m.tryGetDensity(), f.tryGetDensity()), pick(m.tryGetColor(), f.tryGetColor()), pick(m.tryGetBgColor(), f.tryGetBgColor()),
				pick(m.tryGetBold(), f.tryGetBold()), pick(m.tryGetItalic(), f.tryGetItalic()), pick(m.tryGetStrike(), f.tryGetStrike()),
				pick(m.tryGetSubSup(), f.tryGetSubSup()), pick(m.tryGetUnderline(), f.tryGetUnderline()), pick(m.tryGetShade(), f.tryGetShade()));
		}

		private static RSFontModifier diffFont(FontOption b, FontOption n)
		{
			return RSFontModifier.create(diff(b.tryGetFontName(), n.tryGetFontName()), diff(b.tryGetFontSize(), n.tryGetFontSize()),
				diff(b.tryGetDensity(), n.tryGetDensity()), diff(b.tryGetColor(), n.tryGetColor()), diff(b.tryGetBgColor(), n.tryGetBgColor()),
				diff(b.tryGetBold(), n.tryGetBold()), diff(b.tryGetItalic(), n.tryGetItalic()), diff(b.tryGetStrike(), n.tryGetStrike()),
				diff(b.tryGetSubSup(), n.tryGetSubSup()), diff(b.tryGetUnderline(), n.tryGetUnderline()), diff(b.tryGetShade(), n.tryGetShade()));
		}

		/// <summary>
		/// True as soon as any per-level array is non-empty; the loop stops at the first one.
		/// Without a report, sels is null and the result is false.
		/// </summary>
		public class HasCondSelFilter : Filter
		{
			public virtual object filter(object o)
			{
				ContentModifierDataArrays sels = tryGetSelections((ExtLogic)o);
				bool any = false;
				for (int i = 0; sels != null && i < sels.size() && !any; i++)
				{
					any = sels.get(i).size() > 0;
				}
				return new java.lang.Boolean(any);
			}
		}

		/// <summary>
		/// Null values from a component are ignored, so the model keeps its last value.
		/// </summary>
		public class ValueSetter : ArgProc
		{
			private readonly SimpleModel sm;

			public ValueSetter(SimpleModel sm)
			{
				this.sm = sm;
			}

			public virtual void run(object o)
			{
				if (o != null)
				{
					sm.set(o);
				}
			}
		}

		public class AddProc : Proc
		{
			private readonly CondSelMgr owner;
			public AddProc(CondSelMgr owner) { this.owner = owner; }
			public virtual void run() { owner.doAdd(); }
		}

		public class EditProc : Proc
		{
			private readonly CondSelMgr owner;
			public EditProc(CondSelMgr owner) { this.owner = owner; }
			public virtual void run() { owner.doEdit(); }
		}

		/// <summary>
		/// dir is passed unchanged to doMove: 0 deletes, -1 moves up, 1 moves down.
		/// </summary>
		public class MoveProc : Proc
		{
			private readonly CondSelMgr owner;
			private readonly int dir;
			public MoveProc(CondSelMgr owner, int dir) { this.owner = owner; this.dir = dir; }
			public virtual void run() { owner.doMove(dir); }
		}
	}
}
