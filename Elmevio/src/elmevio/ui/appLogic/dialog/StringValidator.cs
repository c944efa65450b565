/*
 * Validator that also validates strings directly, and restates validate for Object.
 */
namespace elmevio.ui.appLogic.dialog
{
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	[JavaInterfaces("1;elmevio/ui/appLogic/dialog/Validator;")]
	public interface StringValidator : Validator
	{
		ValidationResult validateStr(string s);
		ValidationResult validate(Object o);
	}
}
