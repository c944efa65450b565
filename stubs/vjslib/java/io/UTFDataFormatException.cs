// Stand-in for the Visual J# runtime (vjslib): java.io.UTFDataFormatException, written from the project's callers.
namespace java.io
{
	public class UTFDataFormatException : IOException
	{
		public UTFDataFormatException() { }
		public UTFDataFormatException(string message) : base(message) { }
	}
}
