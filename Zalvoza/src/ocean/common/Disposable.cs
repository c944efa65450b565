/*
 * Declares one parameterless dispose operation; Model.addListener returns one of these.
 */
namespace ocean.common
{
	public interface Disposable
	{
		void dispose();
	}
}
