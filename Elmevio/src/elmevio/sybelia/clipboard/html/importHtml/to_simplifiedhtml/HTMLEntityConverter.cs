using System;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using java.lang;


namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
	public partial class HTMLEntityConverter
	{
		/// <summary>
		/// The character code of an entity such as "&amp;#160;", "&amp;#xA0;" or "&amp;amp;"; 0
		/// when it names none. Named entities are decoded by System.Net.WebUtility.
		/// </summary>
		private static int getDecimal(System.String s)
		{
			System.String body = s.EndsWith(";") ? s.Substring(1, s.Length - 2) : s.Substring(1);
			int code;
			if (body.StartsWith("#x") || body.StartsWith("#X"))
			{
				return int.TryParse(body.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out code) ? code : 0;
			}
			if (body.StartsWith("#"))
			{
				return int.TryParse(body.Substring(1), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out code) ? code : 0;
			}
			System.String decoded = System.Net.WebUtility.HtmlDecode("&" + body + ";");
			return decoded.Length == 1 ? decoded[0] : 0;
		}
		
		
		/// <summary>
		/// Decodes an entity string to a single character. Unknown entities, and any whose value is
		/// 0, yield an empty string.
		/// </summary>
		public static System.String convert(System.String s)
		{
			int @decimal = HTMLEntityConverter.getDecimal(s);
			if (@decimal != 0)
			{
				// The cast truncates to 16 bits, so code points above 0xFFFF are not kept intact.
				char ch = (char) @decimal;
				System.String result = "" + ch;
				return result;
			}
			else
			{
				return "";
			}
		}
		
		private static int getDecimalFromEntity(System.String s)
		{
			Integer value = (Integer) EntityResources.entities.get(s);
				
			if (value != null)
			{
				return value.intValue();
			}
			else {
				return 0;
			}
		}
	
		/// <summary>
		/// Decodes entities and collapses runs of plain spaces into one. "&amp;nbsp;" is kept
		/// literally so it survives the space collapsing. Any character after an entity resets the
		/// run, so "a  &amp;amp;  b" becomes "a &amp; b".
		/// </summary>
		public static System.String correctText(System.String s)
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			int pos = 0;
			bool lastWasSpace = false;
			
			while (pos < s.Length)
			{
				if (s[pos] == '&')
				{
					int end = pos + 1;
					end = HTMLEntityConverter.findEndOfEntity(s, end);
						
					// Without a ';' the entity runs to the end of the string. For example, "&amp"
					// at the end gives "&amp", and Min keeps the substring in range.
					System.String store = s.Substring(pos, System.Math.Min(end + 1, s.Length) - pos);
					if (!System.String.Equals(store, "&nbsp;"))
					{
						System.String converted = HTMLEntityConverter.convert(store);
						if (converted.Length == 0)
						{
							// Not a known entity: keep the '&' as plain text and continue after it.
							converted = "&";
							end = pos;
						}
						buffer = buffer.append(converted);
					}
					else
					{
						buffer = buffer.append("&nbsp;");
					}
						
					pos = end + 1;
					lastWasSpace = false;
				}
				else if (s[pos] == ' ' && !lastWasSpace)
				{
					buffer = buffer.append(s[pos]);
					
					pos++;
					lastWasSpace = true;
				}
				else if (s[pos] != ' ')
				{
					buffer = buffer.append(s[pos]);
					
					pos++;
					lastWasSpace = false;
				}
				else
				{
					pos++;
				}
			}
				
			return buffer.ToString();
		}
		
		/// <summary>
		/// Returns the index of the first ';' at or after j. If there is none, it returns the last
		/// index of the string.
		/// </summary>
		private static int findEndOfEntity(System.String s, int j)
		{
			// find the end of entities
			while (j < s.Length - 1 && s[j] != ';')
			{
				j++;
			}
				
			return j;
		}
		
		public HTMLEntityConverter() : base()
		{
		}
	}
}
