// Stand-in for the Visual J# runtime (vjslib): java.lang.ClassNotFoundException, written from the project's callers.
namespace java.lang
{
	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException() { }
		public ClassNotFoundException(string message) : base(message) { }
	}
}
