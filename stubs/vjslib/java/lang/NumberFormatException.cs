// Stand-in for the Visual J# runtime (vjslib): java.lang.NumberFormatException, written from the project's callers.
namespace java.lang
{
	public class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException() { }
		public NumberFormatException(string message) : base(message) { }
	}
}
