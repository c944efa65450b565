/*
 * Keeps the keys as Row objects in a list that outlives each showing. When OK yields null after a
 * parse error, createPanel builds a new panel from the same rows, so the user's edits survive the
 * retry. Add and remove change the list and the rows panel together. On OK, tryGetResult trims
 * each text, reuses the row's original expression while the text is unchanged and otherwise parses
 * it, then builds the SortOrder key by key in list order.
 */
using System.Collections.Generic;
using elmevio.odl.intf.types.query;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.ctrls.exprcreator;
using elmevio.ui.appLogic.ctrls.exprcreator.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Shortcut = elmevio.ui.compLib.types.Shortcut;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Edits a sort order: one row per key with its expression, ascending or not, and a button that
	/// removes it; "Add" appends a key built in the expression creator. OK gives the keys whose
	/// expressions parse (an expression that does not is shown with its error and the dialog opens
	/// again); Cancel gives null. Keys with an empty text are dropped.
	/// </summary>
	public class SortOrderDialog
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly ErrorDialog errorDialog;
		private readonly ExpressionFunc exprFunc;
		private readonly Dictionary dictionary;
		private readonly ExpressionCreatorIntf ecIntf;
		/// <summary>
		/// The current keys in display order. The UI rows are rebuilt from this list each time a
		/// panel is created.
		/// </summary>
		private readonly List<Row> rows;
		/// <summary>
		/// The panel of the latest showing. addRow appends to it, so createPanel must set it before
		/// any row is added.
		/// </summary>
		private Panel rowsPanel;

		private class Row
		{
			internal readonly SimpleModel textSM;
			internal readonly SimpleModel ascSM;
			/// <summary>
			/// The parsed expression the row started with, or null for a row added in this dialog.
			/// </summary>
			internal readonly ValueExpr originalOrNull;
			/// <summary>
			/// The text at creation. tryGetResult reuses originalOrNull only while the trimmed text
			/// still equals it.
			/// </summary>
			internal readonly string originalText;
			/// <summary>
			/// The row's component in the current rowsPanel, or null before the row is added;
			/// remove disposes it.
			/// </summary>
			internal Disposable handleOrNull;

			internal Row(string text, bool ascending, ValueExpr originalOrNull)
			{
				this.textSM = new SimpleModel(text);
				this.ascSM = new SimpleModel(java.lang.Boolean.valueOf(ascending));
				this.originalOrNull = originalOrNull;
				this.originalText = text;
			}
		}

		private SortOrderDialog(ParentComp pc, CompsFactory cFactory, ErrorDialog errorDialog, ExpressionFunc exprFunc, SortOrder order, Dictionary dictionary, ExpressionCreatorIntf ecIntf)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.errorDialog = errorDialog;
			this.exprFunc = exprFunc;
			this.dictionary = dictionary;
			this.ecIntf = ecIntf;
			this.rows = new List<Row>();
			// A null order gives an empty list of rows.
			for (int i = 0; order != null && i < order.size(); i++)
			{
				OrderExpr expr = order.get(i);
				rows.Add(new Row(expr.getExpr().getText(), expr.getAscending(), expr.getExpr().getExpr()));
			}
		}

		public static SortOrder tryShow(ParentComp pc, CompsFactory cFactory, ErrorDialog errorDialog, SortAvailableFields fields, ExpressionFunc exprFunc, SortOrder order, Dictionary dictionary, ExpressionCreatorIntf ecIntf)
		{
			SortOrderDialog dialog = new SortOrderDialog(pc, cFactory, errorDialog, exprFunc, order, dictionary, ecIntf);
			SortOrder rval = null;
			bool done = false;
			while (!done)
			{
				MsgBoxResult r = CustomMsgBox.show(pc, cFactory, dictionary.getSortOrderDialogTitle(), dialog.createPanel(), ButtonsConsts.OK_CANCEL, dictionary);
				if (r.isOK())
				{
					rval = dialog.tryGetResult();
					// A parse failure returns null, which keeps the loop going and shows the
					// dialog again with the same rows. Cancel leaves rval null.
					done = rval != null;
				}
				else if (r.isCANCEL() || r.isDialogCancel())
				{
					done = true;
				}
				else
				{
					// Any result other than OK, Cancel or a dialog cancel throws.
					throw Err.errM(r);
				}
			}
			return rval;
		}

		private CompHandle createPanel()
		{
			rowsPanel = FrameworkCreator.createPanel(new UniLayout(3, 0, 5, 3));
			for (int i = 0; i < rows.Count; i++)
			{
				// Drops the handle from the previous panel before the row joins the new one.
				rows[i].handleOrNull = null;
				addRow(rows[i]);
			}
			Panel buttons = FrameworkCreator.createPanel(new ButtonsLayout(false));
			CompsHelper.addToPanel(buttons, CompsHelper.createButton(cFactory, new Action(new AddProc(this), dictionary.getAdd(), ImageOption.createNone())));
			Panel main = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, cFactory.createTextLabel(dictionary.getSortOrder()));
			CompsHelper.addToPanel(main, rowsPanel.getHandle());
			CompsHelper.addToPanel(main, buttons.getHandle());
			return main.getHandle();
		}

		private void addRow(Row row)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			Panel panel = FrameworkCreator.createPanel(new UniLayout(3, 0, 5, 0));
			CompsHelper.addToPanel(panel, cFactory.createTextBox(1, 40, row.textSM.getModel(), row.textSM.getSetter(), enabled));
			Action asc = new Action(new ToggleProc(row.ascSM), ImageOption.createNone(), Shortcut.createNone(), dictionary.getAscendingSort(), enabled, new FilterModel(row.ascSM.getModel(), new CheckBoxHelper.SelectedFilter()));
			CompsHelper.addToPanel(panel, CompsHelper.createCheckBox(cFactory, asc));
			CompsHelper.addToPanel(panel, CompsHelper.createButton(cFactory, new Action(new RemoveProc(this, row), new ConstModel("X"), ImageOption.createNone())));
			// Keeps the handle so that RemoveProc can take this row's components out.
			row.handleOrNull = rowsPanel.add(panel.getHandle(), ImmOption.createNone());
		}

		private void add()
		{
			// Opens the expression creator with an empty start; a null or blank result adds
			// nothing.
			string text = ExpressionCreatorDialog.tryShow("", pc, cFactory, dictionary, ecIntf, ExpressionCreatorReturnType.createNonentity());
			if (text != null && text.Trim().Length > 0)
			{
				// New keys sort ascending and have no original expression, so they are parsed on
				// OK.
				Row row = new Row(text.Trim(), true, null);
				rows.Add(row);
				addRow(row);
			}
		}

		private void remove(Row row)
		{
			rows.Remove(row);
			if (row.handleOrNull != null)
			{
				row.handleOrNull.dispose();
				row.handleOrNull = null;
			}
		}

		private SortOrder tryGetResult()
		{
			// rval.add returns the order with the key appended. When every text is blank the
			// result is SortOrder.EMPTY, not null, so OK still closes the dialog.
			SortOrder rval = SortOrder.EMPTY;
			for (int i = 0; i < rows.Count; i++)
			{
				Row row = rows[i];
				string text = ((string) row.textSM.get()).Trim();
				bool ascending = ((java.lang.Boolean) row.ascSM.get()).booleanValue();
				if (text.Length == 0)
				{
					continue;
				}
				// For example, a loaded key "Name" left as is keeps its stored expression, while
				// "Name2" is parsed again.
				ValueExpr expr = text == row.originalText ? row.originalOrNull : null;
				if (expr == null)
				{
					expr = ecIntf.tryParseValueExpr(text);
				}
				if (expr == null)
				{
					// The first failing key ends the pass, and later keys are not checked.
					showError(text);
					return null;
				}
				rval = rval.add(OrderExpr.create(ValueExprWithText.create(text, expr), ascending));
			}
			return rval;
		}

		private void showError(string text)
		{
			elmevio.logic.intf.types.ExprCorrectOption check = exprFunc.checkExprCorrect(text);
			// Uses the checker's error text when it reports one. If the text checks as correct but
			// parsing still failed, the type mismatch message is shown.
			string msg = check.isError() ? ExprErrorHelper.getErrorDesc(check.asError(), dictionary) : (string) dictionary.getTypeMismatch().get();
			// The message is the key text, a colon and the reason.
			errorDialog.show(dictionary.getSortOrderDialogTitle(), new ConstModel(text + ": " + msg));
		}

		private class AddProc : Proc
		{
			private readonly SortOrderDialog dialog;

			public AddProc(SortOrderDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run()
			{
				dialog.add();
			}
		}

		private class RemoveProc : Proc
		{
			private readonly SortOrderDialog dialog;
			private readonly Row row;

			public RemoveProc(SortOrderDialog dialog, Row row)
			{
				this.dialog = dialog;
				this.row = row;
			}

			public virtual void run()
			{
				dialog.remove(row);
			}
		}

		private class ToggleProc : Proc
		{
			private readonly SimpleModel sm;

			public ToggleProc(SimpleModel sm)
			{
				this.sm = sm;
			}

			public virtual void run()
			{
				sm.set(java.lang.Boolean.valueOf(!((java.lang.Boolean) sm.get()).booleanValue()));
			}
		}
	}
}
