/*
 * Token of an XML scanner: a start tag with attributes, an end tag, character data, an error
 * carrying its cause, or end of input. The kind is an int code set by one of the static factories,
 * and the text field holds either the tag name or the characters, depending on that kind. Query
 * methods test the kind and read its data, and info() renders the token for messages.
 */
using System;
using com.ms.vjsharp.lang;
using schema.valmetix.xmlscan.types;

namespace schema.valmetix.xmlscan.intf
{
	public class XMLToken
	{
		/// <summary>
		/// Kind code from the T_ constants; the other fields are read according to it.
		/// </summary>
		private readonly int type;
		/// <summary>
		/// Holds the tag name for start and end tags and the character data for chars tokens; it is
		/// null for EOF and error tokens.
		/// </summary>
		private readonly String text;
		/// <summary>
		/// Set only for start tags; null for every other kind.
		/// </summary>
		private readonly Attrs attrs;
		private java.lang.Throwable errCause;
		
		private const int T_STARTTAG = 0;
		private const int T_ENDTAG = 1;
		private const int T_CHARS = 2;
		private const int T_ERROR = 3;
		private const int T_EOF = 4;
		
		
		private XMLToken(int type, String text, Attrs attrs)
		{
			this.type = type;
			this.text = text;
			this.attrs = attrs;
		}
		
		private XMLToken(java.lang.Throwable t)
		{
			this.type = T_ERROR;
			this.text = null;
			this.attrs = null;
			errCause = t;
		}
		
		public override String ToString()
		{
			String result = this.info();
			return result;
		}

        public static XMLToken createStartTag(String name, XMLAttr[] attrs)
        {
            XMLToken result = new XMLToken(T_STARTTAG, name, convert(attrs));
            return result;
        }

        /// <summary>
        /// Folds the array into an Attrs starting from Attrs.EMPTY, keeping the value returned by
        /// each put.
        /// </summary>
        private static Attrs convert(XMLAttr[] attrs)
		{
			Attrs buf = Attrs.EMPTY;
			for (int i = 0; i < attrs.Length; i++)
			{
				buf = buf.put(attrs[i]);
			}
			Attrs result = buf;
			return result;
		}
		
		public static XMLToken createEndTag(String name)
		{
			XMLToken result = new XMLToken(T_ENDTAG, name, null);
			return result;
		}
		
		public static XMLToken createChars(String chars)
		{
			XMLToken result = new XMLToken(T_CHARS, chars, null);
			return result;
		}
		
		public static XMLToken createEOF()
		{
			XMLToken result = new XMLToken(T_EOF, null, null);
			return result;
		}
		
		public static XMLToken createError(java.lang.Throwable t)
		{
			XMLToken result = new XMLToken(t);
			return result;
		}
		
		public virtual bool isStartTag()
		{
			bool result = type == T_STARTTAG;
			return result;
		}
		
		public virtual bool isStartTag(String name)
		{
			bool result = type == T_STARTTAG && StringImpl.equals(text, name);
			return result;
		}
		
		public virtual bool isEndTag()
		{
			bool result = type == T_ENDTAG;
			return result;
		}
		
		public virtual bool isEndTag(String name)
		{
			bool result = type == T_ENDTAG && StringImpl.equals(text, name);
			return result;
		}
		
		public virtual bool isChars()
		{
			bool result = type == T_CHARS;
			return result;
		}
		
		/// <summary>
		/// True only for chars tokens made up solely of space, tab, LF or CR; an empty chars token
		/// counts as whitespace because the loop never runs.
		/// </summary>
		public virtual bool isWhitespace()
		{
			bool result = type == T_CHARS && this.isWhitespace(text);
			return result;
		}
		
		private bool isWhitespace(String text)
		{
			for (int i = 0; i < StringImpl.length(text); i++)
			{
				char c = StringImpl.charAt(text, i);
				if (c != ' ' && c != '\t' && c != '\n' && c != '\r')
				{
					return false;
				}
			}
			return true;
		}
		
		public virtual bool isError()
		{
			bool result = type == T_ERROR;
			return result;
		}
		
		public virtual bool isEof()
		{
			bool result = type == T_EOF;
			return result;
		}
		
		public virtual java.lang.Throwable getErrorCause()
		{
			java.lang.Throwable result = errCause;
			return result;
		}
		
		/// <summary>
		/// getName and getChars return the same text field; which one applies depends on the token
		/// kind.
		/// </summary>
		public virtual String getName()
		{
			String result = text;
			return result;
		}
		
		public virtual String getChars()
		{
			String result = text;
			return result;
		}
		
		public virtual Attrs getAttrs()
		{
			Attrs result = attrs;
			return result;
		}

        /// <summary>
        /// Returns the attribute value, or null when the start tag has no attribute of that name.
        /// </summary>
        public virtual String tryGetAttr(String name)
        {
            XMLAttr attr = attrs.tryGet(name);
            String result;
            if (attr == null)
            {
                result = null;
            }
            else
            {
                result = attr.getValue();
            }
            return result;
        }

        /// <summary>
        /// Rendering for messages: a start tag a with x=1 prints as &lt;a x="1"&gt;, chars print
        /// between single quotes, and no value is escaped.
        /// </summary>
        public virtual String info()
		{
			String result;
			if (type == T_CHARS)
			{
				result = "'" + text + "'";
			}
			else if (type == T_STARTTAG)
			{
				result = "<" + text + this.attrInfo() + ">";
			}
			else if (type == T_ENDTAG)
			{
				result = "</" + text + ">";
			}
			else if (type == T_EOF)
			{
				result = "{eof}";
			}
			else if (type == T_ERROR)
			{
				result = "{error: " + errCause + "}";
			}
			else
			{
				result = "{unknown xml token}";
			}
			return result;
		}
		
		private String attrInfo()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			XMLAttr[] all = attrs.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				buf.Append(" " + all[i].getName() + "=\"" + all[i].getValue() + "\"");
			}
			String result = buf.ToString();
			return result;
		}
	}
}
