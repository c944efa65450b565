// Stand-in for the Visual J# runtime (vjslib): java.lang.NoClassDefFoundError, written from the project's callers.
namespace java.lang
{
	public class NoClassDefFoundError : LinkageError
	{
		public NoClassDefFoundError() { }
		public NoClassDefFoundError(string message) : base(message) { }
	}
}
