// Stand-in for the W3C SAC API: org.w3c.css.sac.DocumentHandler, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>Receives the events of a parse, in document order.</summary>
	public interface DocumentHandler
	{
		void startDocument(InputSource source);
		void endDocument(InputSource source);
		void comment(string text);
		void ignorableAtRule(string atRule);
		void namespaceDeclaration(string prefix, string uri);
		void importStyle(string uri, SACMediaList media, string defaultNamespaceURI);
		void startMedia(SACMediaList media);
		void endMedia(SACMediaList media);
		void startPage(string name, string pseudoPage);
		void endPage(string name, string pseudoPage);
		void startFontFace();
		void endFontFace();
		void startSelector(SelectorList selectors);
		void endSelector(SelectorList selectors);
		void property(string name, LexicalUnit value, bool important);
	}
}
