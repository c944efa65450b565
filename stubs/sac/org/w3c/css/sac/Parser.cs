// Stand-in for the W3C SAC API: org.w3c.css.sac.Parser, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>A CSS parser that reports what it reads to its document handler.</summary>
	public interface Parser
	{
		void setDocumentHandler(DocumentHandler handler);

		/// <summary>Parses a whole style sheet.</summary>
		void parseStyleSheet(InputSource source);

		/// <summary>Parses one declaration block, braces included.</summary>
		void parseStyleDeclaration(InputSource source);
	}
}
