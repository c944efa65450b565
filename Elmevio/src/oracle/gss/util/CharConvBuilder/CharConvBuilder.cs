/*
 * Turns a numeric charset id into hex strings padded from the left with a leading slice of
 * HEXPREFIX; the builders use formatCharConvClassName to name their .glb output.
 */
using System;
using System.Text;

namespace oracle.gss.util.CharConvBuilder
{
	using oracle.sql;
	using oracle.sql.converter;

	public class CharConvBuilder
	{
		// Value lost; no caller determines it.
		public static String HEXPREFIX;
		// Value lost; no caller determines it.
		public static String CHARCONVSUPERCLASS;
		// Value lost; no caller determines it.
		public static String CONVERTERDIR;

		public static String formatCharConvClassName (int charId)
		{
			String token = Convert.ToString(charId, 16);
			// Example: charId 871 gives token "367", so the last three HEXPREFIX characters are
			// dropped; a token longer than HEXPREFIX throws ArgumentOutOfRangeException.
			StringBuilder sb = 
				new StringBuilder(HEXPREFIX.Substring(0, 
				(HEXPREFIX.Length - token.Length)));
			String hex = sb.Append(token).ToString();
			sb = new StringBuilder(CHARCONVSUPERCLASS);
			String result = sb.Append(hex).ToString();
			return result;
		}

		public static String formatCharsetId (int charsetId)
		{
			String s = Convert.ToString(charsetId, 16);
			String t = HEXPREFIX.Substring(0, (HEXPREFIX.Length - s.Length));
			StringBuilder sb = new StringBuilder(t);
			String result = sb.Append(s).ToString();
			return result;
		}
	}
}
