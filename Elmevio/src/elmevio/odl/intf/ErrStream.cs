/*
 * Declares a sink that takes error messages as strings.
 */
namespace elmevio.odl.intf
{
	public interface ErrStream
	{
		void err(string msg);
	}
}
