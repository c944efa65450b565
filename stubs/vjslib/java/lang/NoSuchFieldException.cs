// Stand-in for the Visual J# runtime (vjslib): java.lang.NoSuchFieldException, written from the project's callers.
namespace java.lang
{
	public class NoSuchFieldException : Exception
	{
		public NoSuchFieldException() { }
		public NoSuchFieldException(string message) : base(message) { }
	}
}
