/*
 * Three outcomes a Validator can report: Unknown as well as Valid and Invalid.
 */
namespace ocean.models
{
	public enum ValidationResult
	{
		Valid
		,Invalid
		,Unknown
	}
}
