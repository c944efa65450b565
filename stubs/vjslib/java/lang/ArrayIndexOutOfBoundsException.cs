// Stand-in for the Visual J# runtime (vjslib): java.lang.ArrayIndexOutOfBoundsException, written from the project's callers.
namespace java.lang
{
	public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public ArrayIndexOutOfBoundsException() { }
		public ArrayIndexOutOfBoundsException(string message) : base(message) { }
	}
}
