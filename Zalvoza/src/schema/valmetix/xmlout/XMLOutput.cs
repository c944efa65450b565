/*
 * Writes XML as a sequence of calls on XMLLex, keeping a stack of open tag names so that each end
 * tag matches its start tag. After tag() the start tag is left open so attr() can add attributes.
 * The first text, child tag, base64 content or end tag then closes it, and an element with no
 * content ends as <name/>. mark() and restore() let a caller close every tag opened since a given
 * depth.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.valmetix.common;

namespace schema.valmetix.xmlout
{
	public class XMLOutput
	{
		private readonly XMLLex xml;
		private readonly java.util.List /* of String */ stack;
		
		// open <tag|
		private bool openTag;
		
		public XMLOutput(java.io.Writer writer)
		{
			xml = new XMLLex(writer);
			stack = new java.util.ArrayList();
			openTag = false;
		}
		
		public virtual void writeXMLDeclaration(String encStr)
		{
			// The encoding attribute is omitted when encStr is null; the declaration always claims
			// standalone="yes" and ends with a newline.
			xml.write("<?xml version=\"1.0\"" + (encStr != null?" encoding=\"" + encStr + '\"':"") + " standalone=\"yes\"" + "?>\n");
		}
		
		private void flushTag()
		{
			if (openTag)
			{
				openTag = false;
				xml.write('>');
			}
		}
		
		public virtual void tag(String name)
		{
			this.flushTag();
			this.checkName(name);
			xml.write("<" + name);
			openTag = true;
			stack.add(name);
		}
		
		private void checkName(String name)
		{
			// Rejects only <, > and space; every other character passes.
			if (name.IndexOf('<') != -1 || name.IndexOf('>') != -1 || name.IndexOf(' ') != -1)
			{
				throw new XMLOutputException("Invalid xml name " + name);
			}
		}
		
		public virtual void attr(String name, String value)
		{
			// Attributes are allowed only while the start tag is still open, before any content; a
			// null value writes nothing.
			if (!openTag)
			{
				throw new XMLOutputException("Cannot write xml attribute after content, name=" + name);
			}
			this.checkName(name);
			if (value != null)
			{
				xml.writeAttr(name, value);
			}
		}
		
		public virtual void text(String text)
		{
			this.flushTag();
			xml.writeText(text);
		}
		
		public virtual void endTag(String name)
		{
			String top = ((String) stack.remove(stack.size() - 1));
			if (!StringImpl.equals(name, top))
			{
				throw new XMLOutputException("Cannot end tag " + name + ", expected here " + top);
			}
			this.doEndTag(name);
		}
		
		private void doEndTag(String name)
		{
			// Nothing has been written since the start tag, so the element closes as empty:
			// tag("a") followed by endTag("a") gives <a/>.
			if (openTag)
			{
				openTag = false;
				xml.write("/>");
			}
			else
			{
				xml.write("</" + name + ">");
			}
		}
		
		/// <summary>
		/// Closes whichever tag is on top without checking its name.
		/// </summary>
		public virtual void endTag()
		{
			this.doEndTag((String) stack.remove(stack.size() - 1));
		}
		
		public virtual void writeBase64(java.io.InputStream @in)
		{
			this.flushTag();
			xml.writeBase64(@in);
		}
		
		public virtual void checkEnd()
		{
			if (!stack.isEmpty())
			{
				throw new XMLOutputException("XML output not well-formed");
			}
		}

		/// <summary>
		/// The mark is simply the current nesting depth.
		/// </summary>
		public virtual int mark()
		{
			int mark = stack.size();
			return mark;
		}

		public virtual void restore(int mark)
		{
			// A depth below the mark means tags opened before the mark were already closed.
			// Example: mark() at depth 2, then three more tags, then restore(2) calls endTag three
			// times.
			if (stack.size() < mark)
			{
				throw new XMLOutputException("Cannot restore stack (too many closed tags)");
			}
			while (stack.size() > mark)
			{
				endTag();
			}
		}
	}
}
