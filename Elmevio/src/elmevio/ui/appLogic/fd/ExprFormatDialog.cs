/*
 * Edits an expression's display format in a modal box. The constructor splits the given ExprFormat
 * into a kind option, text models for the number fields, the currency and the date pattern, and a
 * digits format and calendar kept apart for the Advanced dialog. The radio buttons and text boxes
 * read and write those models directly, so nothing is parsed while the user types. On OK,
 * FormatValidator runs tryGetError first. Only once that passes does tryGetResult parse the fields
 * and build a new ExprFormat with the old line break symbol; Cancel or closing the box gives null.
 */
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.fd.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Shortcut = elmevio.ui.compLib.types.Shortcut;

namespace elmevio.ui.appLogic.fd
{
	/// <summary>
	/// The format of an expression: general, number, percent, currency or date, with the thousands
	/// separator, decimal places, digit grouping (0 for none), currency symbol and date pattern
	/// they use; Advanced chooses the digits, and the calendar of a date, in the number format
	/// dialog. The line break symbol is kept from the format given, and so is an enumeration
	/// format while no other kind is chosen. OK is refused, with the reason shown, while a number
	/// field does not hold a number; Cancel gives null.
	/// </summary>
	public class ExprFormatDialog
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly ExprFormat previous;
		/// <summary>
		/// Holds an ObjectOption of ExpressionFormat. It is none while the given format is an
		/// enumeration and no radio button has been picked, and then tryGetResult returns the
		/// previous format unchanged.
		/// </summary>
		private readonly SimpleModel kindSM;
		private readonly SimpleModel separatorSM;
		/// <summary>
		/// The digit and grouping fields hold raw text. tryGetInt turns it into a number from 0 to
		/// 20, and only when validating or building the result.
		/// </summary>
		private readonly SimpleModel digitsSM;
		private readonly SimpleModel groupSM;
		private readonly SimpleModel currencySM;
		private readonly SimpleModel datesSM;
		/// <summary>
		/// The digits format of the result for every kind but plain; only a confirmed Advanced
		/// dialog replaces it.
		/// </summary>
		private NumberFormat numbers;
		/// <summary>
		/// Written into the result only for a date; the other kinds keep it but never use it.
		/// </summary>
		private CalendarKind calendar;

		private ExprFormatDialog(CompsFactory cFactory, ExprFormat previous, Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.previous = previous;
			ExprFormatKind kind = previous.getKind();
			BaseNumberFormat number = null;
			string currency = "";
			string dates = "";
			// Defaults for a format that carries none of its own: a plain or enumeration format
			// starts with these, an empty separator, 2 decimal places and no grouping.
			NumberFormat numbers = NumberFormat.createEuropean();
			CalendarKind calendar = CalendarKind.createGregorian();
			ExpressionFormat format = null;
			if (kind.isPlain())
			{
				format = ExpressionFormat.createPlain();
			}
			else if (kind.isNumber())
			{
				format = ExpressionFormat.createNumber();
				number = kind.asNumber();
			}
			else if (kind.isPercent())
			{
				format = ExpressionFormat.createPercent();
				number = kind.asPercent();
			}
			else if (kind.isPrice())
			{
				format = ExpressionFormat.createCurrency();
				// A currency has a number part, so it shares the separator, digit and grouping
				// fields with number and percent.
				number = kind.asPrice().getNumer();
				currency = kind.asPrice().getCurency();
			}
			else if (kind.isDatetime())
			{
				format = ExpressionFormat.createDate();
				dates = kind.asDatetime().getDatetime();
				calendar = kind.asDatetime().getCalendar();
				// A date carries its own digits format, which replaces the default; number stays
				// null, so the number fields start at their defaults.
				numbers = kind.asDatetime().getNumberFormat();
			}
			else if (!kind.isEnum())
			{
				throw Err.errM(kind);
			}
			// Number, percent and currency take their digits format from their number part.
			if (number != null)
			{
				numbers = number.getNumberFormat();
			}
			this.numbers = numbers;
			this.calendar = calendar;
			this.kindSM = new SimpleModel(format == null ? ObjectOption.createNone() : ObjectOption.createValue(format));
			this.separatorSM = new SimpleModel(number == null ? "" : number.getDigtSep());
			this.digitsSM = new SimpleModel(number == null ? "2" : java.lang.Integer.toString(number.getDigtsAfterSep()));
			// Grouping is shown as its group size, or as 0 for none; tryGetResult maps 0 back to
			// none.
			this.groupSM = new SimpleModel(number == null || number.getGrouping().isNone() ? "0" : java.lang.Integer.toString(number.getGrouping().asGroup()));
			this.currencySM = new SimpleModel(currency);
			this.datesSM = new SimpleModel(dates);
		}

		public static ExprFormat tryShow(ParentComp pc, CompsFactory cFactory, ExprFormat previous, string exprName, bool ufn, Dictionary dictionary)
		{
			// A new dialog for each call, so its models always start from previous.
			ExprFormatDialog dialog = new ExprFormatDialog(cFactory, previous, dictionary);
			return dialog.tryShow(pc, exprName);
		}

		private ExprFormat tryShow(ParentComp pc, string exprName)
		{
			// One always-true model enables every field and the Advanced button whatever kind is
			// chosen. Values typed for another kind stay in their fields and are simply not used.
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			// Radio buttons in one column sit beside a two-column grid of label and text box
			// pairs. A header naming the expression is above them and the Advanced button below.
			Panel kinds = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 3));
			addKind(kinds, ExpressionFormat.createPlain(), dictionary.getColFormatPlain());
			addKind(kinds, ExpressionFormat.createNumber(), dictionary.getColFormatNumber());
			addKind(kinds, ExpressionFormat.createPercent(), dictionary.getColFormatPercent());
			addKind(kinds, ExpressionFormat.createCurrency(), dictionary.getColFormatCurrency());
			addKind(kinds, ExpressionFormat.createDate(), dictionary.getColFormatDate());
			Panel fields = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 5));
			addField(fields, dictionary.getColFormatSeparatorField(), separatorSM, enabled);
			addField(fields, dictionary.getColFormatDigitsSubject(), digitsSM, enabled);
			addField(fields, dictionary.getColFormatGroupField(), groupSM, enabled);
			addField(fields, dictionary.getColFormatCurrencyField(), currencySM, enabled);
			addField(fields, dictionary.getColFormatDateField(), datesSM, enabled);
			Panel columns = FrameworkCreator.createPanel(new UniLayout(2, 0, 20, 0));
			CompsHelper.addToPanel(columns, kinds.getHandle());
			CompsHelper.addToPanel(columns, fields.getHandle());
			Panel main = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, cFactory.createTextLabel(dictionary.getExprFormatHeader(new ConstModel(exprName))));
			CompsHelper.addToPanel(main, columns.getHandle());
			// Advanced opens the number format dialog on this dialog's digits format, with pc as
			// its parent.
			CompsHelper.addToPanel(main, CompsHelper.createButton(cFactory, new Action(new AdvancedProc(this, pc), ImageOption.createNone(), Shortcut.createNone(), dictionary.getAdvancedButtonName(), enabled, null)));

			// The validator keeps the box open while OK is pressed with invalid fields; the result
			// is read only after the box closes.
			MsgBoxResult r = CustomMsgBox.show(pc, cFactory, dictionary.getExprFormatTitle(), main.getHandle(), ButtonsConsts.OK_CANCEL, new FormatValidator(this, pc), dictionary);
			ExprFormat rval;
			if (r.isOK())
			{
				rval = tryGetResult();
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = null;
			}
			else
			{
				// Any result other than OK, Cancel or closing the box is treated as an error.
				throw Err.errM(r);
			}
			return rval;
		}

		/// <summary>
		/// The number format dialog on the digits, with the calendar while the date format is
		/// chosen; Cancel keeps both.
		/// </summary>
		private void showAdvanced(ParentComp pc)
		{
			// Reads the kind at the time of the click, so the calendar is offered only if Date is
			// chosen before Advanced is pressed.
			ObjectOption kind = (ObjectOption) kindSM.get();
			bool date = kind.isValue() && ((ExpressionFormat) kind.asValue()).isDate();
			AdvancedDialogRes res = NumberFormatDialog.tryShow(pc, cFactory, numbers, date ? CalendarOption.createCalendar(calendar) : CalendarOption.createNone(), dictionary);
			if (res != null)
			{
				numbers = res.getNumberFormat();
				// When no calendar was offered, the option in the result is not read and the kept
				// calendar stays.
				calendar = date ? res.getCalendarOption().asCalendar() : calendar;
			}
		}

		private void addKind(Panel panel, ExpressionFormat format, Model labelM)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			// The radio button is selected exactly while kindSM holds an equal format; clicking it
			// stores the format through KindProc.
			Model selected = new FilterModel(kindSM.getModel(), new KindFilter(format));
			Action action = new Action(new KindProc(kindSM, format), ImageOption.createNone(), Shortcut.createNone(), labelM, enabled, selected);
			CompsHelper.addToPanel(panel, CompsHelper.createRadioButton(cFactory, action));
		}

		private void addField(Panel panel, Model labelM, SimpleModel sm, Model enabled)
		{
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(labelM));
			CompsHelper.addToPanel(panel, cFactory.createTextBox(1, 12, sm.getModel(), sm.getSetter(), enabled));
		}

		private static java.lang.Integer tryGetInt(SimpleModel sm, int max)
		{
			// Accepts only whole numbers from 0 to max. For example, "3" gives 3, while "21", "-1"
			// or text that does not parse gives null.
			java.lang.Integer i = ValidatorHelper.tryParseInt((string) sm.get());
			return i != null && i.intValue() >= 0 && i.intValue() <= max ? i : null;
		}

		/// <summary>
		/// Null when the fields hold a format; otherwise why they do not.
		/// </summary>
		private Model tryGetError()
		{
			// The checks run in order and only the first failure is reported. Plain and the
			// enumeration case always pass, and the currency text is never checked.
			ObjectOption kind = (ObjectOption) kindSM.get();
			Model rval = null;
			if (kind.isValue())
			{
				ExpressionFormat format = (ExpressionFormat) kind.asValue();
				bool number = format.isNumber() || format.isPercent() || format.isCurrency();
				// Digits and grouping are checked only for number, percent and currency, so a date
				// accepts any text in them.
				if (number && tryGetInt(digitsSM, 20) == null)
				{
					rval = DialogHelper.getInvalid(dictionary.getColFormatDigitsSubject(), Gender.createFemininum(), dictionary);
				}
				else if (number && tryGetInt(groupSM, 20) == null)
				{
					rval = DialogHelper.getInvalid(dictionary.getColFormatGroupSubject(), Gender.createNeutrum(), dictionary);
				}
				else if (format.isDate() && ((string) datesSM.get()).Trim().Length == 0)
				{
					rval = dictionary.getEmptyErr(dictionary.getColFormatDateObject());
				}
			}
			return rval;
		}

		/// <summary>
		/// Must run only after tryGetError gave null: the intValue calls below expect the digit and
		/// grouping fields to parse.
		/// </summary>
		private ExprFormat tryGetResult()
		{
			ObjectOption kindOption = (ObjectOption) kindSM.get();
			if (kindOption.isNone())
			{
				// No kind was chosen, so an enumeration format comes back exactly as it was given.
				return previous;
			}
			ExpressionFormat format = (ExpressionFormat) kindOption.asValue();
			ExprFormatKind kind;
			if (format.isPlain())
			{
				kind = ExprFormatKind.createPlain();
			}
			else if (format.isDate())
			{
				kind = ExprFormatKind.createDatetime(DateFormat.create(((string) datesSM.get()).Trim(), calendar, numbers));
			}
			else
			{
				// For example, a group field of "3" gives groups of 3, and "0" gives no grouping.
				int group = tryGetInt(groupSM, 20).intValue();
				// The separator is used exactly as typed and so is the currency below, while the
				// date pattern is trimmed.
				BaseNumberFormat number = BaseNumberFormat.create((string) separatorSM.get(), tryGetInt(digitsSM, 20).intValue(), group == 0 ? GroupFormat.createNone() : GroupFormat.createGroup(group), numbers);
				if (format.isNumber())
				{
					kind = ExprFormatKind.createNumber(number);
				}
				else if (format.isPercent())
				{
					kind = ExprFormatKind.createPercent(number);
				}
				else if (format.isCurrency())
				{
					kind = ExprFormatKind.createPrice(PriceFormat.create((string) currencySM.get(), number));
				}
				else
				{
					throw Err.errM(format);
				}
			}
			return ExprFormat.create(kind, previous.getBreakSymbol());
		}

		private class FormatValidator : MsgBoxValidator
		{
			private readonly ExprFormatDialog dialog;
			private readonly ParentComp pc;

			public FormatValidator(ExprFormatDialog dialog, ParentComp pc)
			{
				this.dialog = dialog;
				this.pc = pc;
			}

			public virtual bool isValid(MsgBoxResult result)
			{
				// Cancel and closing are always allowed; only OK is checked.
				Model errorOrNull = result.isOK() ? dialog.tryGetError() : null;
				if (errorOrNull != null)
				{
					// The reason is shown in an error box under the same title. Returning false
					// then keeps the format box open.
					MsgBox.getInformMsgBox(dialog.cFactory, dialog.dictionary).showError(pc, dialog.dictionary.getExprFormatTitle(), (string) errorOrNull.get());
				}
				return errorOrNull == null;
			}
		}

		private class AdvancedProc : Proc
		{
			private readonly ExprFormatDialog dialog;
			private readonly ParentComp pc;

			public AdvancedProc(ExprFormatDialog dialog, ParentComp pc)
			{
				this.dialog = dialog;
				this.pc = pc;
			}

			public virtual void run()
			{
				dialog.showAdvanced(pc);
			}
		}

		private class KindFilter : Filter
		{
			private readonly ExpressionFormat format;

			public KindFilter(ExpressionFormat format)
			{
				this.format = format;
			}

			/// <summary>
			/// Gives a bool option that is true only when the model holds a value equal to this
			/// button's format.
			/// </summary>
			public virtual object filter(object o)
			{
				ObjectOption option = (ObjectOption) o;
				return BoolOptionHelper.getOption(option.isValue() && format.Equals(option.asValue()));
			}
		}

		private class KindProc : Proc
		{
			private readonly SimpleModel sm;
			private readonly ExpressionFormat format;

			public KindProc(SimpleModel sm, ExpressionFormat format)
			{
				this.sm = sm;
				this.format = format;
			}

			public virtual void run()
			{
				// Stores the chosen format as a value, which also takes the dialog out of the
				// enumeration case.
				sm.set(ObjectOption.createValue(format));
			}
		}
	}
}
