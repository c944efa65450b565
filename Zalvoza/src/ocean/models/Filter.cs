/*
 * Declares a one-in, one-out object transformation; FilterDelegate builds one from a delegate.
 */
namespace ocean.models
{
	public interface Filter
	{
		object filter(object o);
	}
}
