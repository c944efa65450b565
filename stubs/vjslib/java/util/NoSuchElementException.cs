// Stand-in for the Visual J# runtime (vjslib): java.util.NoSuchElementException, written from the project's callers.
namespace java.util
{
	public class NoSuchElementException : java.lang.RuntimeException
	{
		public NoSuchElementException() { }
		public NoSuchElementException(string message) : base(message) { }
	}
}
