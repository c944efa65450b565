// Stand-in for the Visual J# runtime (vjslib): java.io.EOFException, written from the project's callers.
namespace java.io
{
	public class EOFException : IOException
	{
		public EOFException() { }
		public EOFException(string message) : base(message) { }
	}
}
