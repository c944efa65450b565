/*
 * Shows a modal dialog with one radio button per text alignment: left, centre, right and justify.
 * All four buttons read and write a single model that holds an ObjectOption. The model starts with
 * the style's alignment, or none when the style has none, in which case no button is checked.
 * Clicking a button stores its alignment, and each button's checked state is derived by comparing
 * its own alignment with the model. The result is read from the model only when the dialog closes
 * with OK.
 */
using elmevio.logic.intf.types;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.elmevioCompLib.@base;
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
	/// The paragraph dialog: the alignment of the selected paragraphs, starting from the current
	/// one. OK gives the change (nothing else of the paragraph is touched), Cancel null.
	/// </summary>
	public class ParSettingsDialog
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Holds ObjectOption: none means no alignment is chosen yet, and a value holds the chosen
		/// RSTextAlign.
		/// </summary>
		private readonly SimpleModel alignSM;

		private ParSettingsDialog(CompsFactory cFactory, ELStyle style, Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			RSTextAlign alignOrNull = style.tryGetTextAlign();
			this.alignSM = new SimpleModel(alignOrNull == null ? ObjectOption.createNone() : ObjectOption.createValue(alignOrNull));
		}

		public static ParSettingsModify tryShow(ParentComp pc, PageDim pageDim, CompsFactory cFactory, ELStyle style, ElmevioCompsFactory gFactory, ErrorDialog errorDialog, Dictionary dictionary, Model userColorM, elmevio.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			ParSettingsDialog dialog = new ParSettingsDialog(cFactory, style, dictionary);
			// The instance keeps the alignment model for the length of one showing; a new dialog
			// is built on each call.
			ParSettingsModify rval = dialog.tryShow(pc);
			return rval;
		}

		private ParSettingsModify tryShow(ParentComp pc)
		{
			Panel buttons = FrameworkCreator.createPanelWithInsets(Insets.create(0, 10, 0, 0), new UniLayout(1, 0, 0, 3));
			addRadio(buttons, RSTextAlign.createLeft(), dictionary.getParAlignLeft());
			addRadio(buttons, RSTextAlign.createCenter(), dictionary.getParAlignCenter());
			addRadio(buttons, RSTextAlign.createRight(), dictionary.getParAlignRight());
			addRadio(buttons, RSTextAlign.createJustify(), dictionary.getParAlignJustify());
			Panel main = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 0, 5));
			CompsHelper.addToPanel(main, cFactory.createTextLabel(dictionary.getParAlign()));
			CompsHelper.addToPanel(main, buttons.getHandle());

			// The message box offers OK and Cancel around the alignment panel, and r tells which
			// way it closed.
			MsgBoxResult r = CustomMsgBox.show(pc, cFactory, dictionary.getParDialogName(), main.getHandle(), ButtonsConsts.OK_CANCEL, dictionary);
			ParSettingsModify rval;
			if (r.isOK())
			{
				ObjectOption option = (ObjectOption) alignSM.get();
				// The alignment is null when the dialog opened with none and the user clicked no
				// button.
				RSTextAlign align = option.isValue() ? (RSTextAlign) option.asValue() : null;
				// Only the alignment argument carries a value. Every other argument, and both
				// parts of the HTabSettingsModify, is null.
				rval = ParSettingsModify.create(HTabSettingsModify.create(null, null), align, null, null, null, null);
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = null;
			}
			else
			{
				// A result that is neither OK, Cancel nor a dialog cancel throws with the result
				// in the error.
				throw Err.errM(r);
			}
			return rval;
		}

		private void addRadio(Panel panel, RSTextAlign align, Model labelM)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			// The checked state is derived from the shared model, so one click re-evaluates all
			// four buttons and at most one of them shows as checked.
			Model selected = new FilterModel(alignSM.getModel(), new SelectedFilter(align));
			Action action = new Action(new SelectProc(this, align), ImageOption.createNone(), Shortcut.createNone(), labelM, enabled, selected);
			CompsHelper.addToPanel(panel, CompsHelper.createRadioButton(cFactory, action));
		}

		private class SelectedFilter : Filter
		{
			private readonly RSTextAlign align;

			public SelectedFilter(RSTextAlign align)
			{
				this.align = align;
			}

			public virtual object filter(object o)
			{
				ObjectOption option = (ObjectOption) o;
				// A none option checks no button; otherwise Equals compares this button's
				// alignment with the stored one.
				return BoolOptionHelper.getOption(option.isValue() && align.Equals(option.asValue()));
			}
		}

		private class SelectProc : Proc
		{
			private readonly ParSettingsDialog dialog;
			private readonly RSTextAlign align;

			public SelectProc(ParSettingsDialog dialog, RSTextAlign align)
			{
				this.dialog = dialog;
				this.align = align;
			}

			public virtual void run()
			{
				// Only the model changes here; the radio buttons update through their
				// SelectedFilter.
				dialog.alignSM.set(ObjectOption.createValue(align));
			}
		}
	}
}
