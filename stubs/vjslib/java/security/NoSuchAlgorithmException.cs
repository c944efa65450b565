// Stand-in for the Visual J# runtime (vjslib): java.security.NoSuchAlgorithmException, written from the project's callers.
namespace java.security
{
	public class NoSuchAlgorithmException : GeneralSecurityException
	{
		public NoSuchAlgorithmException() { }
		public NoSuchAlgorithmException(string message) : base(message) { }
	}
}
