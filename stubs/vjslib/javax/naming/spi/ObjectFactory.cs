// Stand-in for the Visual J# runtime (vjslib): javax.naming.spi.ObjectFactory, written from the project's callers.
namespace javax.naming.spi
{
	public interface ObjectFactory
	{
		object getObjectInstance(object obj, javax.naming.Name name, javax.naming.Context nameCtx, java.util.Hashtable environment);
	}
}
