/*
 * Checks an Object and returns a ValidationResult.
 */
namespace elmevio.ui.appLogic.dialog
{
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface Validator
	{
		ValidationResult validate(Object o);
	}
}
