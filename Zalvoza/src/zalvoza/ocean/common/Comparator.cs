/*
 * Declares an int-valued comparison of two arbitrary objects.
 */
namespace zalvoza.ocean.common
{
	public interface Comparator
	{
		int compare(object o1, object o2);
	}
}
