/*
 * Declares indexed read access: a size plus lookup of the object at an index.
 */
namespace zalvoza.ocean.common
{
	public interface RandomAccessor
	{
		int size();
		object at(int index);
	}
}
