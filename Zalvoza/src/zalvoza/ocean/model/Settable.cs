/*
 * Declares a single write-only setter that takes any object.
 */
namespace zalvoza.ocean.model
{
	public interface Settable
	{
		void set(object value);
	}
}
