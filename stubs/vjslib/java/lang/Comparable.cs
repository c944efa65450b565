// Stand-in for the Visual J# runtime (vjslib): java.lang.Comparable, written from the project's callers.
namespace java.lang
{
	public interface Comparable
	{
		int compareTo(object o);
	}
}
