// Stand-in for the Visual J# runtime (vjslib): java.io.FileNotFoundException, written from the project's callers.
namespace java.io
{
	public class FileNotFoundException : IOException
	{
		public FileNotFoundException() { }
		public FileNotFoundException(string message) : base(message) { }
	}
}
