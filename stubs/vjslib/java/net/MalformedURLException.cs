// Stand-in for the Visual J# runtime (vjslib): java.net.MalformedURLException, written from the project's callers.
namespace java.net
{
	public class MalformedURLException : java.io.IOException
	{
		public MalformedURLException() { }
		public MalformedURLException(string message) : base(message) { }
	}
}
