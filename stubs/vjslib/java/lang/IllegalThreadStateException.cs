// Stand-in for the Visual J# runtime (vjslib): java.lang.IllegalThreadStateException, written from the project's callers.
namespace java.lang
{
	public class IllegalThreadStateException : IllegalArgumentException
	{
		public IllegalThreadStateException() { }
		public IllegalThreadStateException(string message) : base(message) { }
	}
}
