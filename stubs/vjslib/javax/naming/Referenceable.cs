// Stand-in for the Visual J# runtime (vjslib): javax.naming.Referenceable, written from the project's callers.
namespace javax.naming
{
	public interface Referenceable
	{
		Reference getReference();
	}
}
