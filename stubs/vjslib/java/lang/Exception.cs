// Stand-in for the Visual J# runtime (vjslib): java.lang.Exception, written from the project's callers.
namespace java.lang
{
	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
	}
}
