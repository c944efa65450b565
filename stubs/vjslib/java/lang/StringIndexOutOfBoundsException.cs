// Stand-in for the Visual J# runtime (vjslib): java.lang.StringIndexOutOfBoundsException, written from the project's callers.
namespace java.lang
{
	public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public StringIndexOutOfBoundsException() { }
		public StringIndexOutOfBoundsException(string message) : base(message) { }
	}
}
