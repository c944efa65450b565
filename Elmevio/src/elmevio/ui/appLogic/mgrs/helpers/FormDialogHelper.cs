using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.helpers.types;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs.helpers
{
	/// <summary>
	/// The rows of the small setting dialogs behind the menus (page, zoom, tab stops, page
	/// numbers, page setup): a label with a text box, a radio choice or a check box, each bound
	/// to a SimpleModel; the dialog is shown with OK and Cancel.
	/// </summary>
	public class FormDialogHelper
	{
		private static readonly Model TRUE_M = ocean.@base.Util.TRUE_M;
		private static readonly Proc NO_FOCUS = ocean.@base.Util.EMPTY_PROC;

		public static Panel createForm()
		{
			return FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 5));
		}

		public static void addText(Panel form, CompsFactory cFactory, Model labelM, SimpleModel textSM)
		{
			CompsHelper.addToPanel(form, cFactory.createTextLabel(labelM));
			CompsHelper.addToPanel(form, cFactory.createTextBox(1, 8, textSM.getModel(), textSM.getSetter(), TRUE_M));
		}

		/// <summary>
		/// One radio button of a choice: checked while choiceSM holds value, and choosing it
		/// stores value there.
		/// </summary>
		public static void addChoice(Panel form, CompsFactory cFactory, Model labelM, SimpleModel choiceSM, object value)
		{
			Action a = new Action(new SetProc(choiceSM, value), ImageOption.createNone(), Shortcut.createNone(), labelM, TRUE_M,
				new FilterModel(choiceSM.getModel(), new IsFilter(value)));
			CompsHelper.addToPanel(form, cFactory.createTextLabel(new ConstModel("")));
			CompsHelper.addToPanel(form, cFactory.createRadioButton(a, NO_FOCUS));
		}

		public static void addCheck(Panel form, CompsFactory cFactory, Model labelM, SimpleModel boolSM)
		{
			Action a = new Action(new ToggleProc(boolSM), ImageOption.createNone(), Shortcut.createNone(), labelM, TRUE_M,
				new FilterModel(boolSM.getModel(), new IsFilter(java.lang.Boolean.TRUE)));
			CompsHelper.addToPanel(form, cFactory.createTextLabel(new ConstModel("")));
			CompsHelper.addToPanel(form, cFactory.createCheckBox(a, NO_FOCUS));
		}

		/// <summary>
		/// True after OK; false after Cancel or closing the dialog.
		/// </summary>
		public static bool show(ParentComp pc, CompsFactory cFactory, Model titleM, Panel form, Dictionary dictionary)
		{
			MsgBoxResult r = CustomMsgBox.show(pc, cFactory, titleM, form.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			if (r.isOK()) {
				return true;
			} else if (r.isCANCEL() || r.isDialogCancel()) {
				return false;
			} else {
				throw Err.errM(r);
			}
		}

		public static void showError(ParentComp pc, CompsFactory cFactory, Model titleM, Model messageM, Dictionary dictionary)
		{
			MsgBox.getInformMsgBox(cFactory, dictionary).showError(pc, titleM, (string)messageM.get());
		}

		public static char getDecimalPoint(Dictionary dictionary)
		{
			return ((string)dictionary.getDecimalPoint().get())[0];
		}

		public static string printMm(Length length, Dictionary dictionary)
		{
			return LengthInterpreter.printWithoutUnit(length, LengthUnit.createMilimeter(), getDecimalPoint(dictionary));
		}

		/// <summary>
		/// A length in millimetres (or with its own unit); null when the text is not one or it is
		/// negative.
		/// </summary>
		public static Length tryParseMm(SimpleModel textSM, Dictionary dictionary)
		{
			Length l = LengthInterpreter.tryParse((string)textSM.get(), LengthUnit.createMilimeter(), getDecimalPoint(dictionary));
			return l != null && LengthHelper.calcLogPx(l) >= 0 ? l : null;
		}

		/// <summary>
		/// A whole number within min..max, or null.
		/// </summary>
		public static java.lang.Integer tryParseInt(SimpleModel textSM, int min, int max)
		{
			int v;
			if (int.TryParse(((string)textSM.get()).Trim(), out v) && v >= min && v <= max) {
				return new java.lang.Integer(v);
			}
			return null;
		}

		private class SetProc : Proc
		{
			private readonly SimpleModel sm;
			private readonly object value;
			public SetProc(SimpleModel sm, object value) { this.sm = sm; this.value = value; }
			public virtual void run() { sm.set(value); }
		}

		private class ToggleProc : Proc
		{
			private readonly SimpleModel sm;
			public ToggleProc(SimpleModel sm) { this.sm = sm; }
			public virtual void run()
			{
				sm.set(((java.lang.Boolean)sm.get()).booleanValue() ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE);
			}
		}

		private class IsFilter : Filter
		{
			private readonly object value;
			public IsFilter(object value) { this.value = value; }
			public virtual object filter(object o)
			{
				return BoolOptionHelper.getOption(value.Equals(o));
			}
		}
	}
}
