// Stand-in for HTMLParser: org.htmlparser.nodes.RemarkNode, written from the project's callers.
namespace org.htmlparser.nodes
{
	public class RemarkNode : Node
	{
		private readonly string text;

		internal RemarkNode(string text) { this.text = text; }

		/// <summary>The comment's text, between its "&lt;!--" and "--&gt;".</summary>
		public virtual string getText() { return text; }
	}
}
