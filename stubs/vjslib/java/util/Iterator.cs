// Stand-in for the Visual J# runtime (vjslib): java.util.Iterator, written from the project's callers.
namespace java.util
{
	public interface Iterator
	{
		bool hasNext();
		object next();
		void remove();
	}
}
