// Stand-in for the Visual J# runtime (vjslib): java.lang.ArithmeticException, written from the project's callers.
namespace java.lang
{
	public class ArithmeticException : RuntimeException
	{
		public ArithmeticException() { }
		public ArithmeticException(string message) : base(message) { }
	}
}
