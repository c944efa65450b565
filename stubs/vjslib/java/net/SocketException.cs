// Stand-in for the Visual J# runtime (vjslib): java.net.SocketException, written from the project's callers.
namespace java.net
{
	public class SocketException : java.io.IOException
	{
		public SocketException() { }
		public SocketException(string message) : base(message) { }
	}
}
