// Stand-in for HTMLParser: org.htmlparser.nodes.TextNode, written from the project's callers.
namespace org.htmlparser.nodes
{
	public class TextNode : Node
	{
		private readonly string text;

		internal TextNode(string text) { this.text = text; }

		/// <summary>The text as the page writes it, character references not decoded.</summary>
		public virtual string getText() { return text; }
	}
}
