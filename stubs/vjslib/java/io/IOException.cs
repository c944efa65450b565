// Stand-in for the Visual J# runtime (vjslib): java.io.IOException, written from the project's callers.
namespace java.io
{
	public class IOException : java.lang.Exception
	{
		public IOException() { }
		public IOException(string message) : base(message) { }
	}
}
