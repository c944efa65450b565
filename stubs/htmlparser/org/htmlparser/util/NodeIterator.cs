// Stand-in for HTMLParser: org.htmlparser.util.NodeIterator, written from the project's callers.
namespace org.htmlparser.util
{
	public interface NodeIterator
	{
		bool hasMoreNodes();
		Node nextNode();
	}
}
