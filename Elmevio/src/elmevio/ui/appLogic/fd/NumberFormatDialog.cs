/*
 * Shows a modal OK/Cancel dialog that lets the user pick a number format and, when the caller
 * passes a calendar option, a calendar kind. The static tryShow builds an instance whose
 * constructor wraps both starting values in SimpleModels and fills the dialog panel before
 * anything is shown. The private tryShow then shows the dialog and reads both models back only on
 * OK, returning null on Cancel. The calendar radio group reads its model through CalendarFilter,
 * which unwraps the option to a CalendarKind, and writes back through CalendarChangedProc, which
 * wraps the chosen kind again.
 */
namespace elmevio.ui.appLogic.fd
{
	public class NumberFormatDialog
	{
		private readonly elmevio.ui.compLib.@base.CompsFactory cFactory;
		private readonly ocean.models.SimpleModel formatSM;
		private readonly ocean.models.SimpleModel calendarSM;
		private readonly elmevio.ui.framework.ParentComp pc;
		private readonly elmevio.ui.lang.Dictionary dictionary;
		private readonly elmevio.ui.appLogic.dialog.DialogContent content;

		/// <summary>
		/// All components are built here, so the content is complete before it is shown. The
		/// calendar argument must be None or a calendar, or isCalendar throws during construction.
		/// </summary>
		private NumberFormatDialog(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory factory, elmevio.ufn.intf.types.NumberFormat ef, elmevio.ui.appLogic.fd.types.CalendarOption calendar, elmevio.ui.lang.Dictionary dictionary)
		{
			this.pc = pc;
			this.cFactory = factory;
			this.dictionary = dictionary;
			this.formatSM = new ocean.models.SimpleModel(ef);
			this.calendarSM = new ocean.models.SimpleModel(calendar);
			elmevio.ui.framework.Panel panel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(0, 0));
			this.content = new elmevio.ui.appLogic.dialog.DialogContent(dictionary.getNumberFormatHeader(), panel.getHandle());
			this.fillMainPanel(panel, this.isCalendar(calendar));
		}

		/// <summary>
		/// None hides the calendar group, a calendar shows it, and any other variant raises an
		/// error that carries the option.
		/// </summary>
		private bool isCalendar(elmevio.ui.appLogic.fd.types.CalendarOption calendar)
		{
			if (calendar.isNone())
				return false;
			if (calendar.isCalendar())
				return true;
			throw ocean.common.Err.errM(calendar);
		}

		private void fillMainPanel(elmevio.ui.framework.Panel panel, bool isCalendar)
		{
			// The same constant-true model is passed as the third argument of all three buttons.
			ocean.models.Model isFirstM = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] radioButtons = { new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.ufn.intf.types.NumberFormat.createEuropean(), dictionary.getEuropeanNumberFormatLabel(), isFirstM, null), new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.ufn.intf.types.NumberFormat.createArabicIndic(), dictionary.getArabicIndicNumberFormatLabel(), isFirstM, null), new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.ufn.intf.types.NumberFormat.createEasternArabicIndic(), dictionary.getEasternArabicIndicNumberFormatLabel(), isFirstM, null) };
			// The group reads and writes formatSM directly, so the last selection is what tryShow
			// returns on OK.
			elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, elmevio.ui.appLogic.comps.NewRadioButtonGroup.create(this.cFactory, dictionary.getNumberFormatLabel(), this.formatSM.getModel(), this.formatSM.getSetter(), radioButtons));
			if (isCalendar)
				elmevio.ui.appLogic.helpers.CompsHelper.addToPanel(panel, addCalendarKind());
		}

		/// <summary>
		/// Each call creates a new instance, so the models always start from ef and calendar. The
		/// result is null when the user cancels.
		/// </summary>
		public static elmevio.ui.appLogic.fd.types.AdvancedDialogRes tryShow(elmevio.ui.framework.ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cFactory, elmevio.ufn.intf.types.NumberFormat ef, elmevio.ui.appLogic.fd.types.CalendarOption calendar, elmevio.ui.lang.Dictionary dictionary)
		{
			NumberFormatDialog nfd = new NumberFormatDialog(pc, cFactory, ef, calendar, dictionary);
			return nfd.tryShow();
		}

		private elmevio.ui.appLogic.fd.types.AdvancedDialogRes tryShow()
		{
			elmevio.ui.appLogic.dialog.types.DialogResult result = elmevio.ui.appLogic.dialog.OkCancelDialog.show(this.pc, this.cFactory, dictionary.getNumberFormatTitle(), this.content, dictionary);
			// The calendar model is read even when its group was hidden, so a None option is
			// passed back unchanged.
			if (result.isOK())
				return elmevio.ui.appLogic.fd.types.AdvancedDialogRes.create((elmevio.ufn.intf.types.NumberFormat) this.formatSM.@get(), (elmevio.ui.appLogic.fd.types.CalendarOption) this.calendarSM.@get());
			if (result.isCANCEL())
				return null;
			// Any result that is neither OK nor Cancel raises an error.
			throw ocean.common.Err.errM(result);
		}

		private elmevio.ui.framework.CompHandle addCalendarKind()
		{
			// A single-column panel holds the calendar group.
			elmevio.ui.framework.Panel vPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.TableLayout(1));
			elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] radioButtons = { new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.ufn.intf.types.CalendarKind.createGregorian(), dictionary.getGregorianLabel(), new ocean.models.ConstModel(java.lang.Boolean.TRUE), null), new elmevio.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(elmevio.ufn.intf.types.CalendarKind.createPersian(), dictionary.getPersianLabel(), new ocean.models.ConstModel(java.lang.Boolean.TRUE), null) };
			ocean.models.Filter f = new CalendarFilter(this);
			// The button values are CalendarKind objects, so the group reads through the filter,
			// which turns the stored option into a kind, and writes through the changed proc,
			// which turns the kind back into an option.
			elmevio.ui.framework.CompHandle rbgc = elmevio.ui.appLogic.comps.NewRadioButtonGroup.create(this.cFactory, dictionary.getCalendarLabel(), new ocean.models.FilterModel(this.calendarSM.getModel(), f), getCalendarChangedProc(), radioButtons);
			vPanel.@add(rbgc, elmevio.ui.framework.types.ImmOption.createNone());
			return vPanel.getHandle();
		}

		private ocean.common.ArgProc getCalendarChangedProc()
		{
			ocean.common.ArgProc cp = new CalendarChangedProc(this);
			return cp;
		}

		public class CalendarFilter : ocean.models.Filter
		{
			private NumberFormatDialog dialog;

			public CalendarFilter(NumberFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// A None option raises a plain error here. The group is built only when the starting
			/// option is a calendar, and the changed proc only stores calendar options.
			/// </summary>
			public virtual object filter(object o)
			{
				elmevio.ui.appLogic.fd.types.CalendarOption co = (elmevio.ui.appLogic.fd.types.CalendarOption) o;
				if (co.isNone())
					throw ocean.common.Err.err();
				if (co.isCalendar())
					return co.asCalendar();
				throw ocean.common.Err.errM(co);
			}
		}

		public class CalendarChangedProc : ocean.common.ArgProc
		{
			private NumberFormatDialog dialog;

			public CalendarChangedProc(NumberFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The Gregorian and Persian branches store the same wrapping. Any other kind raises an
			/// error. For example, picking Persian stores createCalendar(Persian), which tryShow
			/// returns on OK.
			/// </summary>
			public virtual void run(object param)
			{
				elmevio.ufn.intf.types.CalendarKind ck = (elmevio.ufn.intf.types.CalendarKind) param;
				if (ck.isGregorian())
					dialog.calendarSM.@set(elmevio.ui.appLogic.fd.types.CalendarOption.createCalendar(ck));
				else if (ck.isPersian())
					dialog.calendarSM.@set(elmevio.ui.appLogic.fd.types.CalendarOption.createCalendar(ck));
				else
					throw ocean.common.Err.errM(ck);
			}
		}
	}
}
