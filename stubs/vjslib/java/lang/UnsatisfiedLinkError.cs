// Stand-in for the Visual J# runtime (vjslib): java.lang.UnsatisfiedLinkError, written from the project's callers.
namespace java.lang
{
	public class UnsatisfiedLinkError : LinkageError
	{
		public UnsatisfiedLinkError() { }
		public UnsatisfiedLinkError(string message) : base(message) { }
	}
}
