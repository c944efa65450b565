// Stand-in for the Visual J# runtime (vjslib): java.lang.IllegalMonitorStateException, written from the project's callers.
namespace java.lang
{
	public class IllegalMonitorStateException : RuntimeException
	{
		public IllegalMonitorStateException() { }
		public IllegalMonitorStateException(string message) : base(message) { }
	}
}
