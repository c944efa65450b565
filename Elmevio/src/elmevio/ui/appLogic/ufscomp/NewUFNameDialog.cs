/*
 * Shows a modal OK/Cancel box where the user chooses between an element's default user name and a
 * custom one, and returns the choice as an ElemNameOption, or none on Cancel. The state lives in
 * two SimpleModels. customSM holds the radio choice and is written by the radio actions. nameSM
 * holds the typed text and is written by the text box. On OK the box first asks NameValidator,
 * which calls tryGetError and keeps the box open while an error is shown. Only after the box
 * closes with OK does getResult read both models into the result.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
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
	/// Chooses the user name of a schema element: its default name, or a custom one typed in. A
	/// custom name must not be empty nor clash with another name (UFNameChecker); OK stays refused
	/// with the reason shown until it is valid. Relationship names are not typed here: for them
	/// only the choice between default and the present custom name is offered.
	/// </summary>
	public class NewUFNameDialog
	{
		private readonly CompsFactory cf;
		private readonly UFSchemaElem elem;
		private readonly ERSchema erSchema;
		private readonly UFNames ufNamesWithoutElem;
		private readonly ErrorDialog errorDialog;
		private readonly Dictionary dictionary;
		private readonly ElemName preset;
		private readonly SimpleModel customSM;
		private readonly SimpleModel nameSM;

		private NewUFNameDialog(CompsFactory cf, ElemName preset, UFName oldUFName, UFSchemaElem elem, UFNames ufn, ERSchema erSchema, ErrorDialog errorDialog, Dictionary dictionary)
		{
			this.cf = cf;
			this.elem = elem;
			this.erSchema = erSchema;
			// This name set is built once, by passing elem to removeUFName. tryGetError checks
			// typed names against it, not against ufn.
			this.ufNamesWithoutElem = elmevio.ufn.UFNFactory.create().removeUFName(ufn, elem);
			this.errorDialog = errorDialog;
			this.dictionary = dictionary;
			this.preset = preset;
			// A custom preset starts with the custom radio button selected. The value is boxed as
			// java.lang.Boolean because isCustom and the filters cast it back to that type.
			this.customSM = new SimpleModel(java.lang.Boolean.valueOf(preset.isCustom()));
			UFName shown = preset.isCustom() ? preset.asCustom() : oldUFName;
			// The text box starts with the custom preset name, or else the old user name. A
			// missing or non-normal name leaves it empty, so nameSM never holds null and getName
			// can always Trim it.
			this.nameSM = new SimpleModel(shown != null && shown.isNormal() ? shown.asNormal() : "");
		}

		/// <summary>
		/// Each call builds a new dialog, so every showing starts from fresh models seeded from
		/// preset and oldUFName.
		/// </summary>
		public static ElemNameOption show(ParentComp pc, CompsFactory cf, UFExprs ufExprsOrNull, AttrsSQLMapping entityAttrsOrNull, ElemName preset, UFName oldUFName, UFSchemaElem elem, UFNames ufn, ERSchema erSchema, ErrorDialog errorDialog, Dictionary dictionary)
		{
			NewUFNameDialog dialog = new NewUFNameDialog(cf, preset, oldUFName, elem, ufn, erSchema, errorDialog, dictionary);
			ElemNameOption rval = dialog.show(pc, oldUFName);
			return rval;
		}

		private bool isCustom()
		{
			return ((java.lang.Boolean) customSM.get()).booleanValue();
		}

		private bool isRelName()
		{
			// Links and user-defined relations count as relationship names, which the user cannot
			// type in this dialog.
			return elem.isLink() || elem.isUserdefRel();
		}

		private ElemNameOption show(ParentComp pc, UFName oldUFName)
		{
			Model enabled = new ConstModel(java.lang.Boolean.TRUE);
			// The default option's label shows the old normal name in parentheses. For example,
			// the text "Default" with the old name "Customer" gives "Default (Customer)".
			string defaultText = oldUFName != null && oldUFName.isNormal() ? (string) dictionary.getDefault().get() + " (" + oldUFName.asNormal() + ")" : (string) dictionary.getDefault().get();
			// Each radio button's selected state is a filter of customSM: NotFilter here makes the
			// default button selected when customSM is false. Clicking a button runs SetProc to
			// write its value.
			Action def = new Action(new SetProc(customSM, java.lang.Boolean.FALSE), ImageOption.createNone(), Shortcut.createNone(), new ConstModel(defaultText), enabled, new FilterModel(customSM.getModel(), new NotFilter()));
			// For a relationship name, the custom button is enabled only when the preset is
			// already custom. The user can return to the present custom name but cannot pick
			// custom for the first time.
			Action custom = new Action(new SetProc(customSM, java.lang.Boolean.TRUE), ImageOption.createNone(), Shortcut.createNone(), dictionary.getUfnameLabel(), isRelName() ? (Model) new ConstModel(java.lang.Boolean.valueOf(preset.isCustom())) : enabled, new FilterModel(customSM.getModel(), new elmevio.ui.appLogic.comps.CheckBoxHelper.SelectedFilter()));
			Panel custPanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 0));
			CompsHelper.addToPanel(custPanel, CompsHelper.createRadioButton(cf, custom));
			// The text box is editable only while custom is chosen, and never for relationship
			// names.
			Model textEnabled = isRelName() ? (Model) new ConstModel(java.lang.Boolean.FALSE) : customSM.getModel();
			CompsHelper.addToPanel(custPanel, cf.createTextBox(1, 20, nameSM.getModel(), nameSM.getSetter(), textEnabled));
			Panel main = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 0, 10));
			CompsHelper.addToPanel(main, CompsHelper.createRadioButton(cf, def));
			CompsHelper.addToPanel(main, custPanel.getHandle());

			// NameValidator runs before the box closes, so OK with an invalid name shows the error
			// and leaves the box open.
			MsgBoxResult r = CustomMsgBox.show(pc, cf, dictionary.getUfnameDialogTitle(), main.getHandle(), ButtonsConsts.OK_CANCEL, new NameValidator(this), dictionary);
			ElemNameOption rval;
			if (r.isOK())
			{
				rval = ElemNameOption.createValue(getResult());
			}
			else if (r.isCANCEL() || r.isDialogCancel())
			{
				rval = ElemNameOption.createNone();
			}
			else
			{
				// Any result other than OK, Cancel or closing the box is raised as an error.
				throw Err.errM(r);
			}
			return rval;
		}

		private string getName()
		{
			// Trimming makes a name of only spaces count as empty in tryGetError. The stored name
			// also has no surrounding blanks.
			return ((string) nameSM.get()).Trim();
		}

		private ElemName getResult()
		{
			ElemName rval;
			if (!isCustom())
			{
				rval = ElemName.createDefault();
			}
			else if (isRelName())
			{
				// A relationship name cannot be typed, so a custom choice returns the preset
				// unchanged, which is the present custom name.
				rval = preset;
			}
			else
			{
				rval = ElemName.createCustom(UFName.createNormal(getName()));
			}
			return rval;
		}

		/// <summary>
		/// Null when the choice can be taken; otherwise the reason it cannot.
		/// </summary>
		private Model tryGetError()
		{
			Model rval = null;
			// A default choice or a relationship name has nothing to check.
			if (isCustom() && !isRelName())
			{
				string name = getName();
				if (name.Length == 0)
				{
					rval = dictionary.getUfnameEmptyWarning();
				}
				else if (!UFNameChecker.nameOK(elem, erSchema, ufNamesWithoutElem, name))
				{
					rval = dictionary.getUfnameAmbigousUfNames();
				}
			}
			return rval;
		}

		private class NameValidator : MsgBoxValidator
		{
			private readonly NewUFNameDialog dialog;

			public NameValidator(NewUFNameDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual bool isValid(MsgBoxResult result)
			{
				bool rval = true;
				// Only OK is checked; Cancel and closing the box always pass.
				if (result.isOK())
				{
					Model errorOrNull = dialog.tryGetError();
					if (errorOrNull != null)
					{
						dialog.errorDialog.show(dialog.dictionary.getMessageError(), errorOrNull);
						rval = false;
					}
				}
				return rval;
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

		private class NotFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Inverts customSM's flag to give the default radio button's selected state.
				return BoolOptionHelper.getOption(!((java.lang.Boolean) o).booleanValue());
			}
		}
	}
}
