// Stand-in for HTMLParser: org.htmlparser.util.NodeList, written from the project's callers; built from the children of an HtmlAgilityPack node.
using System.Collections.Generic;
using HtmlAgilityPack;
using org.htmlparser.nodes;

namespace org.htmlparser.util
{
	public class NodeList
	{
		private readonly List<Node> nodes = new List<Node>();

		/// <summary>The children of parent, each made into the node of its kind.</summary>
		internal static NodeList of(HtmlNode parent)
		{
			NodeList list = new NodeList();
			foreach (HtmlNode child in parent.ChildNodes)
			{
				if (child.NodeType == HtmlNodeType.Element)
				{
					list.nodes.Add(new TagNode(child.Name.ToUpperInvariant(), child));
				}
				else if (child.NodeType == HtmlNodeType.Text)
				{
					list.nodes.Add(new TextNode(((HtmlTextNode)child).Text));
				}
				else if (child.NodeType == HtmlNodeType.Comment)
				{
					string comment = ((HtmlCommentNode)child).Comment;
					if (comment.StartsWith("<!--"))
					{
						int end = comment.EndsWith("-->") && comment.Length >= 7 ? comment.Length - 3 : comment.Length;
						list.nodes.Add(new RemarkNode(comment.Substring(4, end - 4)));
					}
					else
					{
						// "<!DOCTYPE ...>" and other declarations.
						string name = comment.Substring(1).Split(' ', '>', '\t', '\r', '\n')[0];
						list.nodes.Add(new TagNode(name.ToUpperInvariant(), null));
					}
				}
			}
			return list;
		}

		public virtual NodeIterator elements() { return new Iterator(nodes); }

		private class Iterator : NodeIterator
		{
			private readonly List<Node> nodes;
			private int next;

			internal Iterator(List<Node> nodes) { this.nodes = nodes; }

			public virtual bool hasMoreNodes() { return next < nodes.Count; }

			/// <summary>The next node, or null past the end.</summary>
			public virtual Node nextNode() { return next < nodes.Count ? nodes[next++] : null; }
		}
	}
}
