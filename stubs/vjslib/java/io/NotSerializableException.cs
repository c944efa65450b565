// Stand-in for the Visual J# runtime (vjslib): java.io.NotSerializableException, written from the project's callers.
namespace java.io
{
	public class NotSerializableException : IOException
	{
		public NotSerializableException() { }
		public NotSerializableException(string message) : base(message) { }
	}
}
