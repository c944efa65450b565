// Stand-in for the Visual J# runtime (vjslib): java.util.Collection, written from the project's callers.
namespace java.util
{
	public interface Collection
	{
		int size();
		bool isEmpty();
		bool contains(object o);
		Iterator iterator();
		object[] toArray();
		object[] toArray(object[] a);
		bool add(object o);
		bool remove(object o);
		void clear();
	}
}
