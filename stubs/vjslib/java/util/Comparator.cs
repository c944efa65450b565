// Stand-in for the Visual J# runtime (vjslib): java.util.Comparator, written from the project's callers.
namespace java.util
{
	public interface Comparator
	{
		int compare(object o1, object o2);
	}
}
