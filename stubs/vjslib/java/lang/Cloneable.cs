// Stand-in for the Visual J# runtime (vjslib): java.lang.Cloneable, written from the project's callers.
namespace java.lang
{
	public interface Cloneable
	{

	}
}
