// Stand-in for the Visual J# runtime (vjslib): java.lang.IndexOutOfBoundsException, written from the project's callers.
namespace java.lang
{
	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException() { }
		public IndexOutOfBoundsException(string message) : base(message) { }
	}
}
