using System;
using com.ms.vjsharp.lang;
using schema.valmetix.common;

namespace schema.valmetix.xmlout
{
	/// <summary>
	/// Writes raw and escaped XML text to a Java writer, rethrowing I/O failures as XmlIOException.
	/// </summary>
	public class XMLLex
	{
		private readonly java.io.Writer out_Renamed;
		
		public XMLLex(java.io.Writer out_Renamed)
		{
			this.out_Renamed = out_Renamed;
		}
		
		public virtual void write(String raw)
		{
			try
			{
				out_Renamed.write(raw);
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
				out_Renamed.write(rawC);
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
		}
		
		/// <summary>
		/// A null value writes nothing at all, not even the attribute name.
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
				out_Renamed.write(' ');
				out_Renamed.write(name);
				out_Renamed.write("=\"");
				this.writeAttrValue(value);
				out_Renamed.write('\"');
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
		}
		
		/// <summary>
		/// Other control characters below 32 are silently dropped, because XML 1.0 cannot represent
		/// them.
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
						case '&':  out_Renamed.write("&amp;");  break;
						case '<':  out_Renamed.write("&lt;");  break;
						case '>':  out_Renamed.write("&gt;"); break;
						
						default: 
							switch (c)
							{
								// Tab, newline and carriage return are kept literally in element
								// text.
								case '\t': case '\n': case '\r': out_Renamed.write(c); break;
								
								default: 
									if (c < 32)
										break; 
									out_Renamed.write(c); 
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
		/// The double quote is escaped because values are enclosed in double quotes.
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
						case '&':  out_Renamed.write("&amp;");  break;
						case '<':  out_Renamed.write("&lt;");  break;
						case '>':  out_Renamed.write("&gt;"); break;
						
						case '"':  out_Renamed.write("&quot;");  break;
						
						default: 
							switch (c)
							{
								// Tab, CR and LF are written as character references, for example
								// tab becomes "&#9;", so attribute-value normalisation does not
								// turn them into spaces.
								case '\t': case '\n': case '\r': out_Renamed.write("&#" + (int) c + ';'); break;
								
								default: 
									if (c < 32)
										break; 
									out_Renamed.write(c); 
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
		/// The input stream is always closed, even on failure; errors during the close are ignored.
		/// </summary>
		public virtual void writeBase64(java.io.InputStream in_Renamed)
		{
			try
			{
				Base64.Encoder.copyToBase64(in_Renamed, out_Renamed);
			}
			catch (java.io.IOException e)
			{
				throw new XmlIOException(e);
			}
			finally
			{
				try
				{
					if (in_Renamed != null)
					{
						in_Renamed.close();
					}
				}
				catch (java.io.IOException)
				{
				}
			}
		}
	}
}
