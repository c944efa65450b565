// Stand-in for the Visual J# runtime (vjslib): java.lang.NegativeArraySizeException, written from the project's callers.
namespace java.lang
{
	public class NegativeArraySizeException : RuntimeException
	{
		public NegativeArraySizeException() { }
		public NegativeArraySizeException(string message) : base(message) { }
	}
}
