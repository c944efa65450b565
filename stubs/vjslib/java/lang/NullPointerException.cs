// Stand-in for the Visual J# runtime (vjslib): java.lang.NullPointerException, written from the project's callers.
namespace java.lang
{
	public class NullPointerException : RuntimeException
	{
		public NullPointerException() { }
		public NullPointerException(string message) : base(message) { }
	}
}
