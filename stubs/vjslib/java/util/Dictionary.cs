// Stand-in for the Visual J# runtime (vjslib): java.util.Dictionary, written from the project's callers.
namespace java.util
{
	public abstract class Dictionary
	{
		public abstract int size();
		public abstract bool isEmpty();
		public abstract Enumeration keys();
		public abstract Enumeration elements();
		public abstract object get(object key);
		public abstract object put(object key, object value);
		public abstract object remove(object key);
	}
}
