// Stand-in for the Visual J# runtime (vjslib): java.io.UnsupportedEncodingException, written from the project's callers.
namespace java.io
{
	public class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException() { }
		public UnsupportedEncodingException(string message) : base(message) { }
	}
}
