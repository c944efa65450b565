// Stand-in for the Visual J# runtime (vjslib): java.lang.IllegalAccessException, written from the project's callers.
namespace java.lang
{
	public class IllegalAccessException : Exception
	{
		public IllegalAccessException() { }
		public IllegalAccessException(string message) : base(message) { }
	}
}
