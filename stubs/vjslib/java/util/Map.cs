// Stand-in for the Visual J# runtime (vjslib): java.util.Map and Map.Entry, written from the project's callers.
namespace java.util
{
	public interface Map
	{
		int size();
		bool isEmpty();
		bool containsKey(object key);
		object get(object key);
		object put(object key, object value);
		object remove(object key);
		void clear();
		Set keySet();
		Collection values();
		Set entrySet();

		public interface Entry
		{
			object getKey();
			object getValue();
		}
	}
}
