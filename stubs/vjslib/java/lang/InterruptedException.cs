// Stand-in for the Visual J# runtime (vjslib): java.lang.InterruptedException, written from the project's callers.
namespace java.lang
{
	public class InterruptedException : Exception
	{
		public InterruptedException() { }
		public InterruptedException(string message) : base(message) { }
	}
}
