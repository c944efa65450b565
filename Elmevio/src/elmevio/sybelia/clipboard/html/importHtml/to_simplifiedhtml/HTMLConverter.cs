/*
 * Turns a parsed clipboard HTML node list into a SimplifiedHTMLNode tree. tryConvert finds the
 * first top-level HTML tag, then the first BODY among its children, strips white space from that
 * body and hands it to TextTagWalker. A non-null result is then adjusted so every row has the same
 * number of columns. It returns null when there is no HTML tag, no BODY within it, or the walker
 * returns null.
 */
using System;
using elmevio.convertschema;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;
using elmevio.sybelia.clipboard.html.importHtml.types;
using java.lang;
using ocean.common;


namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	public class HTMLConverter
	{
		public static SimplifiedHTMLNode tryConvert(NodeArray tags, Resources resources)
		{
			SimplifiedHTMLNode result = tryConvertingContents(tags, resources);
			if (result == null)
			{
				return null;
			}
			
			result = SimplifiedHTMLProcessor.setEqualNumberOfColumnsInEveryRow(result);
			
			return result;
		}

		private static SimplifiedHTMLNode tryConvertingContents(NodeArray tags, Resources resources)
		{
			for (int index = 0; index < tags.size(); index++)
			{
				Node node = tags.get(index);
				if (node.isRemark())
				{
					node.asRemark();
				}
				else if (node.isText())
				{
					node.asText();
				}
                else if (node.isTag())
				{
					node.asTag();
					bool isHTML = isHtml(node);
						
					if (isHTML)
					{
						// The first HTML tag ends the search; if it has no BODY, null is returned
						// without looking at later tags.
						return tryConvertHtmlTag(node.asTag().getChildren(), resources);
					}
				}
                else
				{
				  // A node that is neither remark, text nor tag makes Err.errM throw; isHtml and
				  // isBody follow the same rule.
				  throw Err.errM(node);
				}
			}
					
			return null;
		}
		
		private static SimplifiedHTMLNode tryConvertHtmlTag(NodeArray tags, Resources resources)
		{
			for (int index = 0; index < tags.size(); index++)
			{
				Node node = tags.get(index);
				bool isBODY = isBody(node);
					
				if (isBODY)
				{
				    Node bodyWithoutWhiteSpaces = SimplifiedHTMLUtils.removeWhiteSpaces(node);
				    
					SimplifiedHTMLNode body = TextTagWalker.tryConvert(bodyWithoutWhiteSpaces, resources);
					return body;
				}
			}
				
			return null;
		}
		
		
		/* UTILS */
				
		private static bool isBody(Node node)
		{
			bool result = false;
			if (node.isRemark())
			{
				result = false;
			}
			else if (node.isText())
			{
				result = false;
			}
			else if (node.isTag())
			{
				// Tag names are compared in upper case, so body, Body and BODY all match.
				if (System.String.Equals(node.asTag().getName().ToUpper(), "BODY"))
				{
					result = true;
				}
			}
			else 
			{
				throw Err.errM(node);
			}

			return result;
		}
		
		private static bool isHtml(Node node)
		{
			bool result = false;
			if (node.isRemark())
			{
				result = false;
			}
			else if (node.isText())
			{
				result = false;
			}
			else if (node.isTag())
			{
				if (System.String.Equals(node.asTag().getName().ToUpper(), "HTML"))
				{
					result = true;
				}
			}
			else 
			{
				throw Err.errM(node);
			}

			return result;
		}

		public HTMLConverter() : base()
		{
		}
	}
}
