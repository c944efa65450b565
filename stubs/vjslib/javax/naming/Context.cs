// Stand-in for the Visual J# runtime (vjslib): javax.naming.Context, written from the project's callers.
namespace javax.naming
{
	public interface Context
	{
	}
}
