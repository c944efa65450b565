// Stand-in for the Visual J# runtime (vjslib): java.lang.CloneNotSupportedException, written from the project's callers.
namespace java.lang
{
	public class CloneNotSupportedException : Exception
	{
		public CloneNotSupportedException() { }
		public CloneNotSupportedException(string message) : base(message) { }
	}
}
