using System.Globalization;
using ocean.common;
using ocean.models;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The value range part of the axis dialog: minimum, maximum and unit, each either automatic
	/// or a number typed in. The three parts live in rangeSM (an InputChartRange). A typed number
	/// is registered with the dialog content as a double input, so OK waits while it does not read
	/// as a number, but only while its part is not automatic.
	/// </summary>
	public class ChartRangeDialog
	{
		private const int MIN = 0;
		private const int MAX = 1;
		private const int UNIT = 2;
		private const int FIELD_COLUMNS = 10;

		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly SimpleModel rangeSM;

		private ChartRangeDialog(CompsFactory cFactory, Dictionary dictionary, SimpleModel rangeSM)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.rangeSM = rangeSM;
		}

		public static Panel createChartRangePanel(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, Dictionary dictionary, SimpleModel rangeSM, DialogContent content)
		{
			ChartRangeDialog d = new ChartRangeDialog(cFactory, dictionary, rangeSM);
			Panel panel = FrameworkCreator.createPanelWithBorder(BorderHelper.createDivider(dictionary.getChartValueRange()), new UniLayout(3, 0, 5, 5));
			d.addRow(panel, MIN, dictionary.getChartValueRangeMin(), content);
			d.addRow(panel, MAX, dictionary.getChartValueRangeMax(), content);
			d.addRow(panel, UNIT, dictionary.getChartValueRangeUnit(), content);
			return panel;
		}

		/// <summary>
		/// One part: its label, the number field (enabled while the part is not automatic) and the
		/// automatic check box.
		/// </summary>
		private void addRow(Panel panel, int part, Model labelM, DialogContent content)
		{
			Model inputM = new FilterModel(rangeSM.getModel(), new InputFilter(part));
			Model valueEnabledM = new FilterModel(rangeSM.getModel(), new ValueEnabledFilter(part));
			content.addInput(inputM, valueEnabledM, InputFiledType.createDouble());

			Model textM = new FilterModel(inputM, new TextFilter());
			CompHandle field = cFactory.createTextBox(1, FIELD_COLUMNS, textM, new TextSetter(this, part), valueEnabledM);

			Model autoM = new FilterModel(rangeSM.getModel(), new AutoFilter(part));
			Action autoAction = new Action(new AutoToggleProc(this, part), ImageOption.createNone(), Shortcut.createNone(), dictionary.getChartValueRangeAuto(), new ConstModel(java.lang.Boolean.TRUE), autoM);

			panel.add(cFactory.createTextLabel(labelM), ImmOption.createNone());
			panel.add(field, ImmOption.createNone());
			panel.add(elmevio.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, autoAction), ImmOption.createNone());
		}

		private static InputChartValueRange getPart(InputChartRange range, int part)
		{
			InputChartValueRange result;
			if (part == MIN)
			{
				result = range.getMin();
			}
			else if (part == MAX)
			{
				result = range.getMax();
			}
			else if (part == UNIT)
			{
				result = range.getUnit();
			}
			else
			{
				throw Err.err();
			}
			return result;
		}

		private void setPart(int part, InputChartValueRange value)
		{
			InputChartRange range = (InputChartRange) rangeSM.get();
			if (part == MIN)
			{
				range = range.setMin(value);
			}
			else if (part == MAX)
			{
				range = range.setMax(value);
			}
			else if (part == UNIT)
			{
				range = range.setUnit(value);
			}
			else
			{
				throw Err.err();
			}
			rangeSM.set(range);
		}

		/// <summary>
		/// The typed text with the dictionary's decimal point; anything that is not a plain number
		/// is kept as typed and marked with the wrong-number-format message.
		/// </summary>
		private DoubleInput toInput(string text)
		{
			char decimalPoint = ((string) dictionary.getDecimalPoint().get())[0];
			string trimmed = text.Trim();
			double value = 0;
			bool ok = (decimalPoint == '.' || trimmed.IndexOf('.') == -1)
				&& double.TryParse(trimmed.Replace(decimalPoint, '.'), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
			DoubleInputBody body = ok ? DoubleInputBody.createValid(value) : DoubleInputBody.mkSynInvalid((string) dictionary.getValidationNumberWrongFormat().get(), text);
			return DoubleInput.create(text, body);
		}

		private class InputFilter : Filter
		{
			private readonly int part;

			public InputFilter(int part)
			{
				this.part = part;
			}

			public virtual object filter(object o)
			{
				return getPart((InputChartRange) o, part).getValue();
			}
		}

		private class TextFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((DoubleInput) o).getStringValue();
			}
		}

		private class ValueEnabledFilter : Filter
		{
			private readonly int part;

			public ValueEnabledFilter(int part)
			{
				this.part = part;
			}

			public virtual object filter(object o)
			{
				return getPart((InputChartRange) o, part).getKind().isValue() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}

		private class AutoFilter : Filter
		{
			private readonly int part;

			public AutoFilter(int part)
			{
				this.part = part;
			}

			public virtual object filter(object o)
			{
				return getPart((InputChartRange) o, part).getKind().isAuto() ? BoolOption.createTrue() : BoolOption.createFalse();
			}
		}

		private class TextSetter : ArgProc
		{
			private readonly ChartRangeDialog dialog;
			private readonly int part;

			public TextSetter(ChartRangeDialog dialog, int part)
			{
				this.dialog = dialog;
				this.part = part;
			}

			public virtual void run(object o)
			{
				InputChartValueRange old = getPart((InputChartRange) dialog.rangeSM.get(), part);
				dialog.setPart(part, old.setValue(dialog.toInput((string) o)));
			}
		}

		/// <summary>
		/// Switches the part between automatic and a typed value; the typed text stays.
		/// </summary>
		private class AutoToggleProc : Proc
		{
			private readonly ChartRangeDialog dialog;
			private readonly int part;

			public AutoToggleProc(ChartRangeDialog dialog, int part)
			{
				this.dialog = dialog;
				this.part = part;
			}

			public virtual void run()
			{
				InputChartValueRange old = getPart((InputChartRange) dialog.rangeSM.get(), part);
				ValueKind kind = old.getKind().isAuto() ? ValueKind.createValue() : ValueKind.createAuto();
				dialog.setPart(part, old.setKind(kind));
			}
		}
	}
}
