// Stand-in for the Visual J# runtime (vjslib): java.util.Enumeration, written from the project's callers.
namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}
}
