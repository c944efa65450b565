// Stand-in for HTMLParser: org.htmlparser.nodes.TagNode, written from the project's callers; wraps an HtmlAgilityPack element.
using HtmlAgilityPack;
using org.htmlparser.util;

namespace org.htmlparser.nodes
{
	public class TagNode : Node
	{
		private readonly string name;
		private readonly HtmlNode elementOrNull;

		internal TagNode(string name, HtmlNode elementOrNull)
		{
			this.name = name;
			this.elementOrNull = elementOrNull;
		}

		/// <summary>The name in upper case, e.g. "TABLE"; "!DOCTYPE" for a document type declaration.</summary>
		public virtual string getTagName() { return name; }

		/// <summary>False: every end tag is taken into the tag it closes.</summary>
		public virtual bool isEndTag() { return false; }

		/// <summary>The nodes inside the tag, or null when it has none.</summary>
		public virtual NodeList getChildren()
		{
			if (elementOrNull == null || !elementOrNull.HasChildNodes) return null;
			return NodeList.of(elementOrNull);
		}

		/// <summary>A Vector of Attribute, in the page's order.</summary>
		public virtual java.util.Vector getAttributesEx()
		{
			java.util.Vector attrs = new java.util.Vector();
			if (elementOrNull != null)
			{
				foreach (HtmlAttribute a in elementOrNull.Attributes)
				{
					string value = a.QuoteType == AttributeValueQuote.WithoutValue ? null : a.Value;
					attrs.addElement(new Attribute(a.OriginalName, value));
				}
			}
			return attrs;
		}
	}
}
