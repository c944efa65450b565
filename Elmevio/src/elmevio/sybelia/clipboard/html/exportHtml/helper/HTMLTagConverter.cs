/*
 * Serialises an HTMLTag tree into HTML or XHTML text. A fresh converter is built for each
 * conversion, and its buffer, nesting level and expanded flag are the state shared by a
 * depth-first walk. The walk writes the doctype, then each tag's attributes, content and closing
 * tag. Attribute and text content are escaped, and runs of spaces are kept with non-breaking
 * spaces. Output is indented with one tab per nesting level and uses CRLF line breaks, except
 * inside p and span tags, whose content is written on one line.
 */
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper
{
	
	public class HTMLTagConverter
	{
		/// <summary>
		/// Current nesting depth, used as the tab count for indentation.
		/// </summary>
		private int level;
		/// <summary>
		/// True while line breaks and indentation are written. It is cleared inside inline tags.
		/// </summary>
		private bool expanded;
		private readonly bool xhtml;
		private readonly System.Text.StringBuilder buffer;
		private HTMLTagConverter(bool xhtml)
		{
			level = 0;
			expanded = true;
			buffer = new System.Text.StringBuilder();
			this.xhtml = xhtml;
		}
		
		public static System.String convertToString(HTMLTag tag, bool xhtml)
		{
			HTMLTagConverter walker = new HTMLTagConverter(xhtml);
			walker.walkHtmlTag(tag);
			System.String stringTM = walker.buffer.ToString();
			return stringTM;
		}
		
		/// <summary>
		/// In XHTML mode a begin tag without content is self-closed as " /&gt;". Any other
		/// non-content kind throws. In HTML mode only "&gt;" is written.
		/// </summary>
		private void  closeTag(HTMLTagKind kind)
		{
			if (xhtml)
			{
				if (!kind.isContent())
				{
					if (kind.isBegin())
					{
						buffer.Append(' ');
						buffer.Append('/');
					}
					else
					{
						throw SybeliaErr.err("inconsistent schema");
					}
				}
			}
			
			buffer.Append('>');
		}

		private void  walkHtmlTag(HTMLTag tag)
		{
			if (xhtml)
			{
				buffer.Append(Resources.XHTML_DOCTYPE);
			}
			else
			{
				buffer.Append(Resources.HTML_DOCTYPE);
			}
			
			walkTag(tag);
		}
		
		private void  walkTag(HTMLTag tag)
		{
			// Only p and span are treated as inline. Their content stays on the same line as the
			// tags.
			bool formatInline = "p".Equals(tag.getName()) || "span".Equals(tag.getName());
			HTMLTagKind kind = tag.getKind();
			
			if (expanded)
			{
				appendSpaces(level);
			}
			buffer.Append('<').Append(tag.getName());
			walkParams(tag.getParams());
			closeTag(kind);
			
			if (!formatInline && expanded)
			{
				buffer.Append("\r\n");
			}
			
			if (kind.isContent())
			{
				level++;
				// The expanded flag is saved and restored around the children, so an inline tag
				// suppresses formatting only for its own subtree.
				bool skv = expanded;
				if (formatInline)
				{
					expanded = false;
				}
				walkTagContent(kind.asContent());
				expanded = skv;
				level -= 1;
				
				// For example, a p at level 1 in expanded mode gives a tab, "<p ...>text</p>" and
				// a CRLF.
				if (!formatInline && expanded)
				{
					appendSpaces(level);
				}
				buffer.Append('<').Append('/').Append(tag.getName()).Append('>');
			}
			else if (!kind.isBegin())
			{
				throw SybeliaErr.err("inconsistent schema");
			}
			
			if (expanded)
			{
				buffer.Append("\r\n");
			}
		}
		
		private void  walkParams(HTMLTagParams @params)
		{
			for (int i = 0; i < @params.size(); i++)
			{
				buffer.Append(' ');
				walkParam(@params.get(i));
			}
		}
		
		private void  walkParam(HTMLTagParam par)
		{
			buffer.Append(par.getName());
			buffer.Append('=');
			walkParamValue(par.getValue());
		}
		
		private void  walkParamValue(HTMLTagParamValue v)
		{
			// Every attribute value is double-quoted, whether it is plain text or a CSS list.
			buffer.Append('\"');
			if (v.isText())
			{
				appendAttributeText(v.asText());
			}
			else if (v.isCssParams())
			{
				walkCSSParams(v.asCssParams());
			}
			else
			{
				throw SybeliaErr.errM(v);
			}
			buffer.Append('\"');
		}
		
		/// <summary>
		/// Escapes the quote, ampersand, less-than and greater-than characters so the text cannot
		/// end the quoted value or open markup.
		/// </summary>
		private void  appendAttributeText(System.String text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch == '\"')
				{
					buffer.Append("&quot;");
				}
				else if (ch == '&')
				{
					buffer.Append("&amp;");
				}
				else if (ch == '<')
				{
					buffer.Append("&lt;");
				}
				else if (ch == '>')
				{
					buffer.Append("&gt;");
				}
				else
				{
					buffer.Append(ch);
				}
			}
		}
		
		/// <summary>
		/// Writes each declaration as "name:v1 v2" followed by a semicolon, including the last one.
		/// </summary>
		public virtual void  walkCSSParams(CSSParams @params)
		{
			for (int i = 0; i < @params.size(); i++)
			{
				walkCSSParam(@params.get(i));
				buffer.Append(';');
			}
		}
		
		private void  walkCSSParam(CSSParam param)
		{
			buffer.Append(param.getName()).Append(':');
			int c = param.getValues().size();
			
			for (int i = 0; i < c; i++)
			{
				buffer.Append(param.getValues().get(i));
				if (i < c - 1)
				{
					buffer.Append(' ');
				}
			}
		}
		
		private void  walkTagContent(HTMLTagContent cont)
		{
			for (int ii = 0; ii < cont.size(); ii++)
			{
				walkTagContentElem(cont.get(ii));
			}
		}
		
		private void  walkTagContentElem(HTMLTagContentElem par)
		{
			if (par.isText())
			{
				walkTagContentElemText(par.asText());
			}
			else if (par.isStyleTagText())
			{
				walkStyleTagText(par.asStyleTagText());
			}
			else if (par.isTag())
			{
				walkTag(par.asTag());
			}
			else
			{
				throw SybeliaErr.err("inconsistent schema");
			}
		}
		
		/// <summary> Some modification content here - ie: transforming space characters.</summary>
		private void  walkTagContentElemText(System.String text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch == ' ')
				{
					// For example, "a  b" has two spaces: the first becomes a non-breaking space
					// and the second stays a normal space, so the last space of a run is always a
					// normal space.
					bool twoInRow = i + 1 < text.Length && text[i + 1] == ' ';
					// A text made of one space is written as a non-breaking space so the space is
					// not lost.
					bool oneCharacter = (text.Length == 1);
					/// <summary>2 or more space characters in a row </summary>
					/// <summary>text consist of one space </summary>
					if (twoInRow || oneCharacter)
					{
						// The non-breaking space is appended as a character, not as an entity.
						buffer.Append('\u00A0');
					}
					else
					{
						buffer.Append(' ');
					}
				}
				else if (ch == '<')
				{
					buffer.Append("&lt;");
				}
				else if (ch == '>')
				{
					buffer.Append("&gt;");
				}
				else if (ch == '&')
				{
					buffer.Append("&amp;");
				}
				else
				{
					buffer.Append(ch);
				}
			}
		}
		
		private void  appendSpaces(int n)
		{
			for (int i = 0; i < n; i++)
			{
				buffer.Append("\t");
			}
		}
		
		public virtual void  walkStyleTagText(StyleTagText tag)
		{
			for (int i = 0; i < tag.getDefs().size(); i++)
			{
				walkStyleTagDef(tag.getDefs().get(i));
			}
		}
		
		/// <summary>
		/// Writes the selector names, then a CRLF, a tab and the declarations inside braces,
		/// followed by a CRLF.
		/// </summary>
		private void  walkStyleTagDef(StyleTagDef def)
		{
			walkNames(def.getNames());
			buffer.Append("\r\n").Append("\t").Append('{');
			walkCSSParams(def.getCssParams());
			buffer.Append('}').Append("\r\n");
		}
		
		/// <summary>
		/// Joins names with ", ". The first loop writes every name but the last with a separator,
		/// and the second writes the last name. An empty list writes nothing.
		/// </summary>
		private void  walkNames(Names defNames)
		{
			int i = 0;
			
			for (; i < defNames.size() - 1; i++)
			{
				buffer.Append(defNames.get(i));
				buffer.Append(", ");
			}
			
			for (; i < defNames.size(); i++)
			{
				buffer.Append(defNames.get(i));
			}
		}
	}
}
