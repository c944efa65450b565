/*
 * Builds and runs a modal find form whose state lives in four SimpleModels: the search text and
 * three Boolean flags. Each control reads and writes one of these models through an Action whose
 * Proc is a small nested class, so a click on a check box or radio button only changes a model.
 * The find button reads all four models, packs them into SearchParams and hands them to findProc
 * while the form stays open. Only Cancel closes the dialog, and the panel is disposed after
 * showModal returns.
 */
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.comps;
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

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The Find dialog: the text, match case, search in data and the direction. "Find next" hands
	/// the search to findProc and leaves the dialog open for the next one; Cancel closes it.
	/// </summary>
	public class SearchDialog
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly ArgProc findProc;
		private readonly DialogHandle dialog;
		/// <summary>
		/// These models are shared by the controls and find(). textSM holds a string and the other
		/// three hold a java.lang.Boolean; fwdSM alone backs both direction radios.
		/// </summary>
		private readonly SimpleModel textSM;
		private readonly SimpleModel caseSM;
		private readonly SimpleModel inDataSM;
		private readonly SimpleModel fwdSM;

		/// <summary>
		/// Starts with empty text, case and data search off, and the forward direction on. The
		/// dialog handle is created here so that CloseProc can close it.
		/// </summary>
		private SearchDialog(CompsFactory cFactory, ArgProc findProc, Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.findProc = findProc;
			this.textSM = new SimpleModel("");
			this.caseSM = new SimpleModel(java.lang.Boolean.FALSE);
			this.inDataSM = new SimpleModel(java.lang.Boolean.FALSE);
			this.fwdSM = new SimpleModel(java.lang.Boolean.TRUE);
			this.dialog = cFactory.createDialog(dictionary.getSearchTitle());
		}

		/// <summary>
		/// Each call builds a fresh instance, so no settings carry over from an earlier search.
		/// </summary>
		public static void show(ParentComp pc, CompsFactory cFactory, ArgProc findProc, Dictionary dictionary)
		{
			SearchDialog dialog = new SearchDialog(cFactory, findProc, dictionary);
			dialog.show(pc);
		}

		private void show(ParentComp pc)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			// This model is true only while the text is not empty. It enables the find action, so
			// the button is disabled for an empty search.
			Model notEmpty = new FilterModel(textSM.getModel(), new NotEmptyFilter());
			Action find = new Action(new FindProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.getSearchButton(), notEmpty, null);
			CompHandle findButton = CompsHelper.createButton(cFactory, find);

			Panel textPanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 0));
			CompsHelper.addToPanel(textPanel, cFactory.createTextLabel(dictionary.getSearchField()));
			// The text box also gets the find action's handler, the same one the button runs.
			CompsHelper.addToPanel(textPanel, cFactory.createTextBox(1, 30, textSM.getModel(), textSM.getSetter(), enabled, find.handler));

			Panel options = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 3));
			addCheckBox(options, caseSM, dictionary.getSearchCaseSensitive());
			addCheckBox(options, inDataSM, dictionary.getSearchInData());
			Panel direction = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 3));
			CompsHelper.addToPanel(direction, cFactory.createTextLabel(dictionary.getSearchDirection()));
			addRadio(direction, true, dictionary.getSearchDirForwards());
			addRadio(direction, false, dictionary.getSearchDirBackwards());
			Panel choices = FrameworkCreator.createPanel(new UniLayout(2, 0, 20, 0));
			CompsHelper.addToPanel(choices, options.getHandle());
			CompsHelper.addToPanel(choices, direction.getHandle());

			Panel buttons = FrameworkCreator.createPanel(new ButtonsLayout(false));
			CompsHelper.addToPanel(buttons, findButton);
			Action cancel = new Action(new CloseProc(this), dictionary.getCancel(), ImageOption.createNone());
			CompsHelper.addToPanel(buttons, CompsHelper.createButton(cFactory, cancel));

			Panel main = FrameworkCreator.createPanelWithInsets(Insets.create(12, 12, 12, 12), new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, cFactory.createTextLabel(dictionary.getSearchHeader()));
			CompsHelper.addToPanel(main, textPanel.getHandle());
			CompsHelper.addToPanel(main, choices.getHandle());
			CompsHelper.addToPanel(main, buttons.getHandle());

			// The find button is made the dialog's default button.
			dialog.setCompWithDefaultButton(main.getHandle().getComp(), findButton.getComp(), null);
			dialog.showModal(pc, true);
			// Runs once showModal returns and releases the components built above.
			main.getHandle().dispose();
		}

		private void addCheckBox(Panel panel, SimpleModel sm, Model labelM)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			Action action = new Action(new ToggleProc(sm), ImageOption.createNone(), Shortcut.createNone(), labelM, enabled, new FilterModel(sm.getModel(), new CheckBoxHelper.SelectedFilter()));
			CompsHelper.addToPanel(panel, CompsHelper.createCheckBox(cFactory, action));
		}

		private void addRadio(Panel panel, bool forward, Model labelM)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			// The forward radio is selected while fwdSM is true, and the backward one reads the
			// inverse through NotFilter. With fwdSM true, forward shows selected and backward does
			// not.
			Model selected = forward ? fwdSM.getModel() : new FilterModel(fwdSM.getModel(), new NotFilter());
			// Choosing a radio sets fwdSM to that radio's fixed value rather than toggling it, so
			// clicking the selected one again changes nothing.
			Action action = new Action(new SetProc(fwdSM, java.lang.Boolean.valueOf(forward)), ImageOption.createNone(), Shortcut.createNone(), labelM, enabled, new FilterModel(selected, new CheckBoxHelper.SelectedFilter()));
			CompsHelper.addToPanel(panel, CompsHelper.createRadioButton(cFactory, action));
		}

		/// <summary>
		/// Casts the model value to java.lang.Boolean, so it suits only the three flag models.
		/// </summary>
		private static bool isSet(SimpleModel sm)
		{
			return ((java.lang.Boolean) sm.get()).booleanValue();
		}

		private void find()
		{
			string text = (string) textSM.get();
			// Repeats the check the disabled button already makes, so an empty text never reaches
			// findProc.
			if (text.Length > 0)
			{
				// The arguments go in this order: text, forward, case-sensitive, in data.
				findProc.run(SearchParams.create(text, isSet(fwdSM), isSet(caseSM), isSet(inDataSM)));
			}
		}

		private class FindProc : Proc
		{
			private readonly SearchDialog dialog;

			public FindProc(SearchDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run()
			{
				dialog.find();
			}
		}

		private class CloseProc : Proc
		{
			private readonly SearchDialog dialog;

			public CloseProc(SearchDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run()
			{
				dialog.dialog.close();
			}
		}

		/// <summary>
		/// Flips a flag model: TRUE becomes FALSE and FALSE becomes TRUE.
		/// </summary>
		private class ToggleProc : Proc
		{
			private readonly SimpleModel sm;

			public ToggleProc(SimpleModel sm)
			{
				this.sm = sm;
			}

			public virtual void run()
			{
				sm.set(java.lang.Boolean.valueOf(!isSet(sm)));
			}
		}

		private class SetProc : Proc
		{
			private readonly SimpleModel sm;
			private readonly object value;

			public SetProc(SimpleModel sm, object value)
			{
				this.sm = sm;
				this.value = value;
			}

			public virtual void run()
			{
				sm.set(value);
			}
		}

		/// <summary>
		/// Inverts a Boolean so that the backward radio can read fwdSM as its own selected state.
		/// </summary>
		private class NotFilter : Filter
		{
			public virtual object filter(object o)
			{
				return java.lang.Boolean.valueOf(!((java.lang.Boolean) o).booleanValue());
			}
		}

		/// <summary>
		/// Turns the search text into a Boolean for the find action's enabled model.
		/// </summary>
		private class NotEmptyFilter : Filter
		{
			public virtual object filter(object o)
			{
				return java.lang.Boolean.valueOf(((string) o).Length > 0);
			}
		}
	}
}
