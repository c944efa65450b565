/*
 * Parses raw HTML bytes with the htmlparser library into this program's node tree. The top-level
 * elements are walked, and tryExtractNode converts each one, recursing into the children of tags.
 * Tags, text and comments are kept. End tags and all other node kinds are dropped. Tags get their
 * attributes, an empty style declaration and their converted children. A parser failure at the top
 * level yields null.
 */
using System;
using elmevio.htmlparser.parser.html.intf;
using org.htmlparser.util;
using org.htmlparser.nodes;
using org.htmlparser;

namespace elmevio.ui.host.dotnet.parser.html
{
	public class HTMLParserImpl : ParserHtml
	{

		public elmevio.convertschema.NodeArray tryParse(sbyte[] bytes )
		{
			try
			{
				// A null parser or a null iterator gives null, not an empty array, so callers can
				// tell failure apart from an empty document.
				org.htmlparser.Parser parser = org.htmlparser.Parser.createParser( bytes );
				if( parser == null )
				{
					return null;
				}

				elmevio.convertschema.NodeArray nodeArray = convertschema.NodeArray.EMPTY;

				org.htmlparser.util.NodeIterator nodes = parser.elements();
				if( nodes == null )
				{
					return null;
				}
				while( nodes.hasMoreNodes() )
				{
					org.htmlparser.Node htmlNode = nodes.nextNode();
					if( htmlNode != null )
					{
						elmevio.convertschema.Node node = tryExtractNode( htmlNode );
						if( node != null )
						{
							nodeArray = nodeArray.add( node );
						}
					}
				}
				return nodeArray;

			} 
			catch( org.htmlparser.util.ParserException e )
			{
				e.printStackTrace();
				return null;
			}
		}

		/// <summary>
		/// Returns null for nodes that are left out, and both callers skip those. End tags are
		/// dropped because the tag that opens them already holds the children.
		/// </summary>
		private elmevio.convertschema.Node tryExtractNode( Node node )
		{
			if( node is TagNode )
			{
				TagNode tagNode = (TagNode) node;

				if( tagNode.isEndTag() )
				{
					return null;
				}


				convertschema.NodeArray children = convertschema.NodeArray.EMPTY;
				NodeList nodeChildren = tagNode.getChildren();
				if( nodeChildren != null )
				{
					// When iterating the children fails part way, the trace is printed and the tag
					// is still built from the children gathered up to that point. When the
					// iterator itself is null, the whole tag is dropped.
					try
					{
						NodeIterator nodes = nodeChildren.elements();
						if( nodes == null )
						{
							return null;
						}

						while( nodes.hasMoreNodes() )
						{
							org.htmlparser.Node child = nodes.nextNode();
							if( child != null )
							{
								elmevio.convertschema.Node childNode = tryExtractNode( child );
								if( childNode != null )
								{
									children = children.add( childNode );
								}
							}
						}
					}
					catch( org.htmlparser.util.ParserException e )
					{
						e.printStackTrace();
						if( ( tagNode == null ) || ( children == null ) )
						{
							return null;
						}
					}
				}

				string name = tagNode.getTagName();
				if( name == null )
				{
					name = "";
				}

				elmevio.convertschema.Node result = convertschema.Node.mkTag( name, extractAttrs( tagNode ), 
																				convertschema.StyleDeclaration.EMPTY, children );

				return result;
			}
			else if( node is TextNode )
			{
				TextNode textNode = (TextNode) node;

				string text = textNode.getText();
				if( text == null )
				{
					return null;
				}

				return convertschema.Node.createText( text );
			}
			else if( node is RemarkNode )
			{
				RemarkNode remarkNode = (RemarkNode) node;
				string text = remarkNode.getText();
				if( text == null )
				{
					return null;
				}

				return convertschema.Node.createRemark( text );
			}
			return null;
		}


		/// <summary>
		/// Attributes without a name are skipped. A missing value becomes an empty string, so for
		/// example a bare "disabled" is stored as disabled="". The original order is kept.
		/// </summary>
		private elmevio.convertschema.Attrs extractAttrs(org.htmlparser.nodes.TagNode tagNode)
		{
			java.util.Vector attrs = tagNode.getAttributesEx();

			convertschema.Attrs result = convertschema.Attrs.EMPTY;

			if( attrs == null )
			{
				return result;
			}
			for( int i=0; i < attrs.size(); i ++ )
			{
				org.htmlparser.Attribute at = (org.htmlparser.Attribute) attrs.elementAt( i );
				if( at == null )
				{
					continue;
				}
				string name = at.getName();
				if( name == null )
				{
					continue;
				}
				string val = at.getValue();
				if( val == null )
				{
					val = "";
				}

				convertschema.Attr curAttr = elmevio.convertschema.Attr.create( name, val );
				result = result.add( curAttr );

			}

			return result;
		}
	}
}
