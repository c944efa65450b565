/*
 * Declares a two-object comparison that answers only true or false.
 */
namespace ocean.common
{
	public interface EqualsComparator
	{
		bool compare(object o1, object o2);
	}
}
