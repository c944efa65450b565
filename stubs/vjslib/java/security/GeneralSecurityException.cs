// Stand-in for the Visual J# runtime (vjslib): java.security.GeneralSecurityException, written from the project's callers.
namespace java.security
{
	public class GeneralSecurityException : java.lang.Exception
	{
		public GeneralSecurityException() { }
		public GeneralSecurityException(string message) : base(message) { }
	}
}
