// Stand-in for the Visual J# runtime (vjslib): java.lang.NoSuchMethodException, written from the project's callers.
namespace java.lang
{
	public class NoSuchMethodException : Exception
	{
		public NoSuchMethodException() { }
		public NoSuchMethodException(string message) : base(message) { }
	}
}
