// Stand-in for the Visual J# runtime (vjslib): java.lang.ClassCastException, written from the project's callers.
namespace java.lang
{
	public class ClassCastException : RuntimeException
	{
		public ClassCastException() { }
		public ClassCastException(string message) : base(message) { }
	}
}
