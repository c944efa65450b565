// Stand-in for the Visual J# runtime (vjslib): java.io.StreamCorruptedException, written from the project's callers.
namespace java.io
{
	public class StreamCorruptedException : IOException
	{
		public StreamCorruptedException() { }
		public StreamCorruptedException(string message) : base(message) { }
	}
}
