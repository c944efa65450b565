/*
 * Declares a check mapping any object to one of the ValidationResult values.
 */
namespace ocean.models
{
	public interface Validator
	{
		ValidationResult validate(object o);
	}
}
