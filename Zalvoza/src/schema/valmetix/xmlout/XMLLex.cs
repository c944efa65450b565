/*
 * Low-level XML writer over a java.io.Writer: it writes raw strings and chars, attributes, escaped
 * text and base64 content, turning every java.io.IOException into XmlIOException. It keeps no
 * state besides the writer, so callers such as XMLOutput decide the tag structure and when each
 * method is called.
 */
using System;
using com.ms.vjsharp.lang;
using schema.valmetix.common;

namespace schema.valmetix.xmlout
{
	public class XMLLex
	{
		private readonly java.io.Writer @out;
		
		public XMLLex(java.io.Writer @out)
		{
			this.@out = @out;
		}
		
		public virtual void write(String raw)
		{
			try
			{
				@out.write(raw);
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
		}
		
		public virtual void write(int rawC)
		{
			try
			{
				@out.write(rawC);
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
		}
		
		/// <summary>
		/// Writes a leading space and then name="value", with the value escaped by writeAttrValue;
		/// the name itself is written unchanged.
		/// </summary>
		public virtual void writeAttr(String name, String value)
		{
			try
			{
				if (value == null)
				{
					// This is not XML, but we just allow it
					return ;
				}
				@out.write(' ');
				@out.write(name);
				@out.write("=\"");
				this.writeAttrValue(value);
				@out.write('\"');
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
		}
		
		/// <summary>
		/// Escapes &amp;, &lt; and &gt;, keeps tab, LF and CR, and drops every other character
		/// below 32; for example "a&lt;" followed by char 1 becomes a&amp;lt;. Quotes are left as
		/// they are.
		/// </summary>
		public virtual void writeText(String str)
		{
			try
			{
				char[] chars = StringImpl.toCharArray(str);
				for (int i = 0, length = chars.Length; i < length; i++)
				{
					char c = chars[i];
					switch (c)
					{
						case '&':  @out.write("&amp;");  break;
						case '<':  @out.write("&lt;");  break;
						case '>':  @out.write("&gt;"); break;
						
						default: 
							switch (c)
							{
								case '\t': case '\n': case '\r': @out.write(c); break;
								
								default: 
									if (c < 32)
										break; 
									@out.write(c); 
									break;
								
							}
							break;
						
					}
				}
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
		}
		
		/// <summary>
		/// Same rules as writeText, plus &amp;quot; for the double quote that delimits the value
		/// written by writeAttr.
		/// </summary>
		private void writeAttrValue(String str)
		{
			try
			{
				char[] chars = StringImpl.toCharArray(str);
				for (int i = 0, length = chars.Length; i < length; i++)
				{
					char c = chars[i];
					switch (c)
					{
						case '&':  @out.write("&amp;");  break;
						case '<':  @out.write("&lt;");  break;
						case '>':  @out.write("&gt;"); break;
						
						case '"':  @out.write("&quot;");  break;
						
						default: 
							switch (c)
							{
								// Tab, CR and LF are written as character references, for example
								// tab becomes "&#9;", so attribute-value normalisation does not
								// turn them into spaces.
								case '\t': case '\n': case '\r': @out.write("&#" + (int) c + ';'); break;
								
								default: 
									if (c < 32)
										break; 
									@out.write(c); 
									break; 
								
							}
							break; 
					}
				}
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
		}
		
		/// <summary>
		/// Copies the stream as base64 into the writer and closes the input in every case; errors
		/// from close are ignored so they do not replace the copy's outcome.
		/// </summary>
		public virtual void writeBase64(java.io.InputStream @in)
		{
			try
			{
				Base64.Encoder.copyToBase64(@in, @out);
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
			finally
			{
				try
				{
					if (@in != null)
					{
						@in.close();
					}
				}
				catch (java.io.IOException)
				{
				}
			}
		}
	}
}
