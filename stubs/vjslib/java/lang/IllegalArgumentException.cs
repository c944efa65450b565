// Stand-in for the Visual J# runtime (vjslib): java.lang.IllegalArgumentException, written from the project's callers.
namespace java.lang
{
	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }
		public IllegalArgumentException(string message) : base(message) { }
	}
}
