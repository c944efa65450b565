/*
 * Declares a two-object comparison returning an int rather than a yes-or-no answer.
 */
namespace ocean.common
{
	public interface FullComparator
	{
		int compare(object o1, object o2);
	}
}
