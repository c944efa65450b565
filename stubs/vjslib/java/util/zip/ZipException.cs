// Stand-in for the Visual J# runtime (vjslib): java.util.zip.ZipException, written from the project's callers.
namespace java.util.zip
{
	public class ZipException : java.io.IOException
	{
		public ZipException() { }
		public ZipException(string message) : base(message) { }
	}
}
