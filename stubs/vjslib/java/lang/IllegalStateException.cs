// Stand-in for the Visual J# runtime (vjslib): java.lang.IllegalStateException, written from the project's callers.
namespace java.lang
{
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException() { }
		public IllegalStateException(string message) : base(message) { }
	}
}
