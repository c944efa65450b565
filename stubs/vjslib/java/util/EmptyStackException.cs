// Stand-in for the Visual J# runtime (vjslib): java.util.EmptyStackException, written from the project's callers.
namespace java.util
{
	public class EmptyStackException : java.lang.RuntimeException
	{
		public EmptyStackException() { }
	}
}
