/*
 * Receives each call on a ProxyFactory proxy: the resolved OceanMethod and the converted
 * arguments.
 */
namespace ocean.reflect
{
	public interface ProxyHandler
	{
		void invoke(OceanMethod method, object[] args);
	}
}
