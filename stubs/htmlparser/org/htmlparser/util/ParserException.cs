// Stand-in for HTMLParser: org.htmlparser.util.ParserException, written from the project's callers.
namespace org.htmlparser.util
{
	/// <summary>The page could not be read or parsed.</summary>
	public class ParserException : java.lang.Exception
	{
		public ParserException(string message) : base(message) { }
	}
}
