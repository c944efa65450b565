/*
 * Builds a dialog from the caller's content and a button row, then blocks in showModal and returns
 * the stored result. The result starts as DialogCancel. A button's PressProc and the window's
 * close handler both pass their result through the optional validator, and only an accepted result
 * is stored. An accepted button press also closes the dialog, while an accepted window close
 * stores DialogCancel and lets the close go on.
 */
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.compLib.@base
{
	/// <summary>
	/// Modal message box: the caller's content above a row of buttons, one per MsgBoxButton with
	/// its dictionary label. The result is the button pressed, or DialogCancel when the window is
	/// closed or Escape is pressed. A validator may refuse a result; the box then stays open.
	/// </summary>
	public class CustomMsgBox
	{
		private readonly DialogHandle dialog;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly MsgBoxValidator validatorOrNull;
		/// <summary>
		/// Written by press or by the close handler before the modal call returns; it stays
		/// DialogCancel if neither accepts a result.
		/// </summary>
		private MsgBoxResult result;

		private CustomMsgBox(CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButtons buttons, MsgBoxValidator validatorOrNull, bool centerButtons, Dictionary dictionary)
		{
			// At least one button is required, because firstButton is dereferenced when the
			// default button is set.
			Err.ensure(buttons.size() > 0);
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.validatorOrNull = validatorOrNull;
			this.result = MsgBoxResult.createDialogCancel();
			this.dialog = cFactory.createDialog(titleM);

			int gap = 12;
			Panel contentPanel = FrameworkCreator.createPanelWithInsets(Insets.create(gap, gap, 0, gap), new UniLayout(1, 0));
			CompsHelper.addToPanel(contentPanel, content);
			Panel buttonsPanel = FrameworkCreator.createPanelWithInsets(Insets.create(gap, gap, gap, gap), new ButtonsLayout(centerButtons));
			CompHandle firstButton = null;
			for (int i = 0; i < buttons.size(); i++)
			{
				CompHandle button = createButton(buttons.get(i));
				if (firstButton == null)
				{
					firstButton = button;
				}
				CompsHelper.addToPanel(buttonsPanel, button);
			}
			Panel mainPanel = FrameworkCreator.createPanel(new GridLayout());
			// The content takes the centre of the grid and the buttons the bottom.
			mainPanel.add(contentPanel.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			mainPanel.add(buttonsPanel.getHandle(), GridLayout.createLocation(GridLocation.createBottom()));

			dialog.setCloseHandler(new MyCloseHandler(this));
			// The first button is the default one, so Enter presses it.
			dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), firstButton.getComp(), null);
		}

		public static MsgBoxResult show(ParentComp pc, CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButtons buttons, Dictionary dictionary)
		{
			// The cast selects the validator overload, since a bare null would match more than one
			// parameter type.
			MsgBoxResult rval = show(pc, cFactory, titleM, content, buttons, (MsgBoxValidator) null, dictionary);
			return rval;
		}

		public static MsgBoxResult show(ParentComp pc, CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButtons buttons, MsgBoxValidator validator, Dictionary dictionary)
		{
			// These overloads centre the buttons.
			CustomMsgBox box = new CustomMsgBox(cFactory, titleM, content, buttons, validator, true, dictionary);
			MsgBoxResult rval = box.showModal(pc);
			return rval;
		}

		/// <summary>
		/// Like show, with the buttons aligned to the right edge instead of centred.
		/// </summary>
		public static MsgBoxResult showAlignedButtons(ParentComp pc, CompsFactory cFactory, Model titleM, CompHandle content, MsgBoxButtons buttons, Dictionary dictionary)
		{
			CustomMsgBox box = new CustomMsgBox(cFactory, titleM, content, buttons, null, false, dictionary);
			MsgBoxResult rval = box.showModal(pc);
			return rval;
		}

		private MsgBoxResult showModal(ParentComp pc)
		{
			// Blocks until the dialog closes; result then holds what press or the close handler
			// stored.
			dialog.showModal(pc, true);
			return result;
		}

		private bool isValid(MsgBoxResult r)
		{
			bool rval = validatorOrNull == null || validatorOrNull.isValid(r);
			return rval;
		}

		private void press(MsgBoxResult r)
		{
			// A refused result leaves the dialog open and result unchanged.
			if (isValid(r))
			{
				result = r;
				dialog.close();
			}
		}

		private CompHandle createButton(MsgBoxButton button)
		{
			Model labelM;
			MsgBoxResult r;
			if (button.isOK())
			{
				labelM = dictionary.getOk();
				r = MsgBoxResult.createOK();
			}
			else if (button.isCANCEL())
			{
				labelM = dictionary.getCancel();
				r = MsgBoxResult.createCANCEL();
			}
			else if (button.isYES())
			{
				labelM = dictionary.getYes();
				r = MsgBoxResult.createYES();
			}
			else if (button.isNO())
			{
				labelM = dictionary.getNo();
				r = MsgBoxResult.createNO();
			}
			else if (button.isAPPLY())
			{
				labelM = dictionary.getApply();
				r = MsgBoxResult.createAPPLY();
			}
			else
			{
				// A button kind other than the five handled here throws.
				throw Err.errM(button);
			}
			Action action = new Action(new PressProc(this, r), labelM, ImageOption.createNone());
			CompHandle rval = CompsHelper.createButton(cFactory, action);
			return rval;
		}

		private class PressProc : Proc
		{
			private readonly CustomMsgBox box;
			private readonly MsgBoxResult result;

			public PressProc(CustomMsgBox box, MsgBoxResult result)
			{
				this.box = box;
				this.result = result;
			}

			public virtual void run()
			{
				box.press(result);
			}
		}

		/// <summary>
		/// Closing the window answers DialogCancel, if the validator lets it.
		/// </summary>
		private class MyCloseHandler : CloseHandler
		{
			private readonly CustomMsgBox box;

			public MyCloseHandler(CustomMsgBox box)
			{
				this.box = box;
			}

			public virtual bool close()
			{
				// Returning false keeps the window open, and result changes only when the close is
				// accepted.
				MsgBoxResult r = MsgBoxResult.createDialogCancel();
				bool rval = box.isValid(r);
				if (rval)
				{
					box.result = r;
				}
				return rval;
			}
		}
	}
}
