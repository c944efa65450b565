// Stand-in for the Visual J# runtime (vjslib): java.lang.Error, written from the project's callers.
namespace java.lang
{
	public class Error : Throwable
	{
		public Error() { }
		public Error(string message) : base(message) { }
	}
}
