/*
 * Declares a single-argument action that takes one object and returns nothing.
 */
namespace ocean.common
{
	public interface ArgProc
	{
		void run(object param);
	}
}
