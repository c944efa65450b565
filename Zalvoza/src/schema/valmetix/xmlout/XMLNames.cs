/*
 * Checks whether a string is an ASCII-only XML-style name: a letter or underscore first, then
 * letters, digits, _, . or -, and no xml prefix in any case. For example _a.1 passes, while Xml-x,
 * 1a, a:b and the empty string fail.
 */
using System;
using com.ms.vjsharp.lang;

namespace schema.valmetix.xmlout
{
	public class XMLNames
	{
		public static bool isName(String s)
		{
			if (StringImpl.length(s) == 0)
				return false;
			char c = StringImpl.charAt(s, 0);
			if (!isLetter(c) && c != '_')
				return false;
			for (int i = 1; i < StringImpl.length(s); i++)
			{
				c = StringImpl.charAt(s, i);
				if (!isLetter(c) && !isDigit(c) && c != '_' && c != '.' && c != '-')
					return false;
			}
			if (StringImpl.startsWith(StringImpl.toLowerCase(s), "xml"))
				return false;
			return true;
		}
		
		private static bool isLetter(char c)
		{
			return c >= 'A' && c <= 'Z' || c >= 'a' && c <= 'z';
		}
		
		private static bool isDigit(char c)
		{
			return c >= '0' && c <= '9';
		}
	}
}
