// Stand-in for the Visual J# runtime (vjslib): java.lang.InstantiationException, written from the project's callers.
namespace java.lang
{
	public class InstantiationException : Exception
	{
		public InstantiationException() { }
		public InstantiationException(string message) : base(message) { }
	}
}
