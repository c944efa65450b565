// Stand-in for the Visual J# runtime (vjslib): java.lang.LinkageError, written from the project's callers.
namespace java.lang
{
	public class LinkageError : Error
	{
		public LinkageError() { }
		public LinkageError(string message) : base(message) { }
	}
}
