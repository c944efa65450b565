// Stand-in for the Visual J# runtime (vjslib): java.lang.ArrayStoreException, written from the project's callers.
namespace java.lang
{
	public class ArrayStoreException : RuntimeException
	{
		public ArrayStoreException() { }
		public ArrayStoreException(string message) : base(message) { }
	}
}
