// Stand-in for the Visual J# runtime (vjslib): java.net.UnknownHostException, written from the project's callers.
namespace java.net
{
	public class UnknownHostException : java.io.IOException
	{
		public UnknownHostException() { }
		public UnknownHostException(string message) : base(message) { }
	}
}
