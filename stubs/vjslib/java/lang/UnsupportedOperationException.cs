// Stand-in for the Visual J# runtime (vjslib): java.lang.UnsupportedOperationException, written from the project's callers.
namespace java.lang
{
	public class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException() { }
		public UnsupportedOperationException(string message) : base(message) { }
	}
}
