// Stand-in for the Visual J# runtime (vjslib): java.util.List, written from the project's callers.
namespace java.util
{
	public interface List : Collection
	{
		object get(int index);
		object set(int index, object element);
		void add(int index, object element);
		object remove(int index);
		int indexOf(object o);
	}
}
