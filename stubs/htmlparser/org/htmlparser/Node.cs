// Stand-in for HTMLParser: org.htmlparser.Node, written from the project's callers.
namespace org.htmlparser
{
	/// <summary>A node of the parsed page: a nodes.TagNode, nodes.TextNode or nodes.RemarkNode.</summary>
	public interface Node
	{
	}
}
