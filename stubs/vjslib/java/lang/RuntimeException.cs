// Stand-in for the Visual J# runtime (vjslib): java.lang.RuntimeException, written from the project's callers.
namespace java.lang
{
	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
	}
}
