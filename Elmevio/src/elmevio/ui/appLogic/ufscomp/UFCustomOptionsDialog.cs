/*
 * Shows the Custom mode options of the user names tree as five check boxes in an OK/Cancel box. It
 * returns the edited CustomOptions, or null on Cancel. The working copy lives in optionsSM. Each
 * check box reads its state through OptionFilter and flips it through ToggleProc, and both pick
 * the flag by the same integer index through get and set. After each toggle, the options returned
 * by the setter replace the stored ones.
 */
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Shortcut = elmevio.ui.compLib.types.Shortcut;

namespace elmevio.ui.appLogic.ufscomp
{
	/// <summary>
	/// The options of the Custom working mode of the user names tree, as check boxes: editable
	/// tree, default expression format, functions, user elements and types shown. OK gives the
	/// options with these set (the others as they were), Cancel null.
	/// </summary>
	public class UFCustomOptionsDialog
	{
		/// <summary>
		/// These indexes are shared by get, set, OptionFilter and ToggleProc. Any value outside 0
		/// to 4 makes get and set throw.
		/// </summary>
		private const int TREE_EDITABLE = 0;
		private const int DEFAULT_FORMAT = 1;
		private const int SHOW_FUN = 2;
		private const int SHOW_UFEXPR = 3;
		private const int SHOW_TYPES = 4;

		private readonly CompsFactory cf;
		private readonly SimpleModel optionsSM;

		private UFCustomOptionsDialog(CompsFactory cf, CustomOptions options)
		{
			this.cf = cf;
			this.optionsSM = new SimpleModel(options);
		}

		public static CustomOptions show(CompsFactory cf, CustomOptions options, ParentComp pc, Dictionary dictionary, bool readOnly)
		{
			UFCustomOptionsDialog dialog = new UFCustomOptionsDialog(cf, options);
			Panel main = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 0, 5));
			// With readOnly every check box is disabled, so the options can only be viewed, and OK
			// returns them as they came in.
			Model enabled = new ConstModel(java.lang.Boolean.valueOf(!readOnly));
			dialog.addOption(main, TREE_EDITABLE, dictionary.getIsTreeEditable(), enabled);
			dialog.addOption(main, DEFAULT_FORMAT, dictionary.getUseDefaultExprFormat(), enabled);
			dialog.addOption(main, SHOW_FUN, dictionary.getShowFunctions(), enabled);
			dialog.addOption(main, SHOW_UFEXPR, dictionary.getShowUfElem(), enabled);
			dialog.addOption(main, SHOW_TYPES, dictionary.getShowTypes(), enabled);
			MsgBoxResult r = CustomMsgBox.show(pc, cf, dictionary.getUfnamesOptions(), main.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			CustomOptions rval;
			if (r.isOK())
			{
				// Toggles change only optionsSM, so OK returns the options as last toggled and
				// Cancel drops every change.
				rval = (CustomOptions) dialog.optionsSM.get();
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = null;
			}
			else
			{
				throw Err.errM(r);
			}
			return rval;
		}

		private void addOption(Panel panel, int option, Model labelM, Model enabled)
		{
			// The check box's selected state is OptionFilter applied to optionsSM, which is the
			// matching flag of the current options.
			Model selected = new FilterModel(optionsSM.getModel(), new OptionFilter(option));
			Action action = new Action(new ToggleProc(this, option), ImageOption.createNone(), Shortcut.createNone(), labelM, enabled, selected);
			CompsHelper.addToPanel(panel, CompsHelper.createCheckBox(cf, action));
		}

		private static bool get(CustomOptions o, int option)
		{
			switch (option)
			{
				case TREE_EDITABLE: return o.getIsTreeEditable();
				case DEFAULT_FORMAT: return o.getUseDefaultExprFormat();
				case SHOW_FUN: return o.getShowFun();
				case SHOW_UFEXPR: return o.getShowUFExpr();
				case SHOW_TYPES: return o.getShowTypes();
				// A new index needs a case here and in set, or it throws.
				default: throw Err.err();
			}
		}

		private static CustomOptions set(CustomOptions o, int option, bool value)
		{
			switch (option)
			{
				case TREE_EDITABLE: return o.setIsTreeEditable(value);
				case DEFAULT_FORMAT: return o.setUseDefaultExprFormat(value);
				case SHOW_FUN: return o.setShowFun(value);
				case SHOW_UFEXPR: return o.setShowUFExpr(value);
				case SHOW_TYPES: return o.setShowTypes(value);
				default: throw Err.err();
			}
		}

		private class OptionFilter : Filter
		{
			private readonly int option;

			public OptionFilter(int option)
			{
				this.option = option;
			}

			public virtual object filter(object o)
			{
				return BoolOptionHelper.getOption(get((CustomOptions) o, option));
			}
		}

		private class ToggleProc : Proc
		{
			private readonly UFCustomOptionsDialog dialog;
			private readonly int option;

			public ToggleProc(UFCustomOptionsDialog dialog, int option)
			{
				this.dialog = dialog;
				this.option = option;
			}

			public virtual void run()
			{
				CustomOptions o = (CustomOptions) dialog.optionsSM.get();
				// The flag is read, flipped and written back. For example, with showFun true,
				// set(o, SHOW_FUN, false) is called, and the options it returns become the stored
				// value.
				dialog.optionsSM.set(set(o, option, !get(o, option)));
			}
		}
	}
}
