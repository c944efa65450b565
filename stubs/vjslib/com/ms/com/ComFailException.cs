// Stand-in for the Visual J# runtime (vjslib): com.ms.com.ComFailException, written from the project's callers.
namespace com.ms.com
{
	public class ComFailException : java.lang.RuntimeException
	{
		public ComFailException() { }
		public ComFailException(string message) : base(message) { }
	}
}
