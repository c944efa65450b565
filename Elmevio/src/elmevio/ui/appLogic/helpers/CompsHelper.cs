/*
 * Provides shortcuts for building UI components through a CompsFactory. Buttons, check boxes and
 * radio buttons get the shared no-op EMPTY_PROC as their second argument, and panel additions use
 * no constraints. An integer edit box is assembled from a model chain: the integer model is shown
 * as text through a to-string FilterModel, and edits go through a ValidatingModelProxy whose
 * IntegerValidator classifies the typed text.
 */
using ocean.common;
using ocean.models;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using com.ms.vjsharp.cor;
namespace elmevio.ui.appLogic.helpers
{
	
	public class CompsHelper
	{
		
		public static readonly Model MODEL_TRUE = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
		
		public static readonly Proc EMPTY_PROC = new EmptyProc();
		
		public static CompHandle createButton(CompsFactory cFactory, Action action)
		{
			CompHandle tmpCompHandle = cFactory.createButton(action, EMPTY_PROC);
			return tmpCompHandle;
		}
		
		public static CompHandle createCheckBox(CompsFactory cFactory, Action action)
		{
			CompHandle tmpCompHandle = cFactory.createCheckBox(action, EMPTY_PROC);
			return tmpCompHandle;
		}
		
		public static CompHandle createRadioButton(CompsFactory cFactory, Action action)
		{
			CompHandle tmpCompHandle = cFactory.createRadioButton(action, EMPTY_PROC);
			return tmpCompHandle;
		}
		
		public static CompHandle createTextLabel(CompsFactory cFactory, Model textM)
		{
			CompHandle tmpCompHandle = cFactory.createTextLabel(textM);
			return tmpCompHandle;
		}
		
		public static void  addToPanel(Panel panel, CompHandle handle)
		{
			ImmOption constraints = ImmOption.createNone();
			panel.add(handle, constraints);
		}
		
		public static CompHandle createIntegerEditBox(CompsFactory cFactory, int rows, int prefColumns, Model intNum, ArgProc setter, Model enabled)
		{
			FilterModel stringIntNum = new FilterModel(intNum, FilterHelper.getToStringFilter());
			// The text box receives the proxy's model and setter rather than stringIntNum and
			// setter directly. Edits therefore pass through IntegerValidator before the setter is
			// involved.
			ValidatingModelProxy validatingModelProxy = new ValidatingModelProxy(stringIntNum, setter, getIntegerValidator());
			CompHandle compHandle = cFactory.createTextBox(rows, prefColumns, validatingModelProxy.getModel(), validatingModelProxy.getSetter(), enabled, null);
			return compHandle;
		}
		
		private static Validator getIntegerValidator()
		{
			Validator tmpValidator = new CompsHelper.IntegerValidator();
			return tmpValidator;
		}
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/Proc;")]
		public class EmptyProc : Proc
		{
			
			public virtual void run()
			{
			}
			public EmptyProc()
			{
			}
		}
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/models/Validator;")]
		public class IntegerValidator : Validator
		{
			public IntegerValidator()
			{
			}

			/// <summary>
			/// A whole number goes on to the setter; an empty text or a lone minus sign is kept in
			/// the box while the user types; anything else is refused.
			/// </summary>
			public virtual ValidationResult validate(object o)
			{
				// o must be a string; a null or non-string value throws at this cast or at Trim.
				// Trimming lets " 12 " count as 12.
				string s = ((string) o).Trim();
				int value;
				ValidationResult result;
				// NumberStyles.AllowLeadingSign with the invariant culture accepts "-42" and "+7",
				// but not "1,000", "4.0" or values beyond int's range. "3000000000" fails here
				// and, being neither empty nor "-", is refused.
				if (int.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out value))
				{
					result = ValidationResult.createValid(new java.lang.Integer(value));
				}
				else if (s.Length == 0 || s == "-")
				{
					// Keeps the original untrimmed o, not s, as the temporary value.
					result = ValidationResult.createTemporary(o);
				}
				else
				{
					result = ValidationResult.createInvalid();
				}
				return result;
			}
		}
	}
}
