/*
 * Asks for a data-source password in a modal OK/Cancel dialog and returns the typed text, or null
 * on Cancel. A password field writes StringInput values through a SimpleModel's setter and reads
 * them back through a CachedModelBeta that compares inputs with StringInputComparator. Its
 * validator accepts empty text at once and passes any other text to the validator from
 * ValidatorHelper. The input box gets the initial focus.
 */
using System;
using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.framework;
using elmevio.ui.lang;
using EqualsComparator = ocean.common.EqualsComparator;
using Boolean = java.lang.Boolean;

namespace elmevio.ui.appLogic.mgrs.operations
{
	public class DataSourcePasswdDialog
	{
		private const int PASS_FIELD_LENGTH = 15;
		
		public static string tryShow(ParentComp parentComp, elmevio.ui.compLib.@base.CompsFactory cFactory, Dictionary dictionary)
		{
			// The input starts as a valid empty string, so OK pressed without typing returns "".
			StringInput passInput = StringInput.createValid("");
			ocean.models.SimpleModel passModel = new ocean.models.SimpleModel(passInput);
			ocean.models.Model passCachedM = new CachedModelBeta(passModel.getModel(), new DataSourcePasswdDialog.StringInputComparator());
			
			ocean.common.ArgProc setter = passModel.getSetter();
			// A constant TRUE model keeps the field enabled for the whole dialog.
			ocean.models.Model enabledM = new ocean.models.ConstModel(Boolean.TRUE);
			
			Panel mainPanel = elmevio.ui.framework.FrameworkCreator.createPanel(new UniLayout(0, 0));
			DialogContent dialogContent = new DialogContent(dictionary.getPasswdDialogHeaderText(), mainPanel.getHandle());
			
			InputField.Array inputFields = InputField.Array.EMPTY;
			StringValidator strictStringValidator = createStringValidator();
			InputField passField = InputField.createPassword(passCachedM, setter, dictionary.getPassField(), strictStringValidator, PASS_FIELD_LENGTH, enabledM, ToStringFilterHelper.getFromAny(), dialogContent);
			inputFields = inputFields.add(passField);
			
			CompHandle[] pair = EditBox.createGroupWithCompHandlesArray(cFactory, inputFields, elmevio.ui.framework.types.Insets.create(0, 0, 0, 50));
			CompHandle labelsHandle = pair[0];
			ocean.common.Err.errN(labelsHandle);
			CompHandle boxesHandle = pair[1];
			ocean.common.Err.errN(boxesHandle);
			
			// Only labelsHandle is added to the panel here; boxesHandle supplies the component
			// that receives the initial focus.
			CompsHelper.addToPanel(mainPanel, labelsHandle);
			
			elmevio.ui.framework.Comp focusComp = boxesHandle.getComp();
			
			DialogResult result = OkCancelDialog.show(parentComp, cFactory, dictionary.getPasswdDialogTitle(), dialogContent, dictionary, focusComp);
			string result_ref;
			if (result.isOK())
			{
				// The value is read through the cached model that the field displays.
				StringInput input = (StringInput)passCachedM.get();
				result_ref = getValue(input);
			}
			else if (result.isCANCEL())
			{
				result_ref = null;
			}
			else
			{
				throw ocean.common.Err.errM(result);
			}
			return result_ref;
		}

        /// <summary>
        /// Returns the raw text for valid, semantically invalid and syntactically invalid input
        /// alike, so a password is returned even when validation flagged it; any other state
        /// throws.
        /// </summary>
        private static string getValue(StringInput input)
        {
            string result_ref;
            if (input.isValid())
            {
                result_ref = input.asValid();
            }
            else if (input.isSemInvalid())
            {
                result_ref = input.asSemInvalid().getValue();
            }
            else if (input.isSynInvalid())
            {
                result_ref = input.asSynInvalid().getValue();
            }
            else
            {
                throw ocean.common.Err.errM(input);
            }
            return result_ref;
        }

        private static StringValidator createStringValidator()
        {
            Validator validator = ValidatorHelper.getAlwaysValidValidator();
            StringValidator result_ref = new DataSourcePasswdDialog.EmptyAllowingStringValidator(validator);
            return result_ref;
        }

        public class StringInputComparator : EqualsComparator
        {
            public virtual bool compare(object o1, object o2)
            {
                // Equality is delegated to StringInput.eq; passing a non-StringInput makes the
                // cast throw InvalidCastException.
                bool result_ref = ((StringInput)o1).eq((StringInput)o2);
                return result_ref;
            }
            public StringInputComparator()
            {
            }
        }

        public class EmptyAllowingStringValidator : StringValidator
        {
            public readonly Validator validator;
            public virtual ValidationResult validateStr(string s)
            {
                ValidationResult result_ref;
                // Empty text is accepted without consulting the wrapped validator; a null s throws
                // NullReferenceException when Length is read.
                if (s.Length == 0)
                {
                    result_ref = ValidationResult.createValid(s);
                }
                else
                {
                    result_ref = validator.validate(s);
                }
                return result_ref;
            }
            public virtual ValidationResult validate(object o)
            {
                return validateStr((string)o);
            }
            public EmptyAllowingStringValidator(Validator param0)
            {
                validator = param0;
            }
        }
	}
}
