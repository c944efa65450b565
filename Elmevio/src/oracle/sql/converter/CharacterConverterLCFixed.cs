using System;
using System.Text;
using java.sql;
using java.util;

namespace oracle.sql.converter
{
	/// <summary>
	/// Converter for fixed-width sets: every character is four bytes, big-endian, and its upper
	/// two bytes are one of the leading codes (as CharacterSetLCFixed reads them); it has no one-
	/// or two-byte characters, so only the leading codes' ranges hold code points.
	/// </summary>
	[Serializable]
	public class CharacterConverterLCFixed : CharacterConverterLC
	{
		public int m_4ByteOraCharReplacement;

		public CharacterConverterLCFixed()
		{
			m_groupId = 3;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toUnicodeString(sbyte[] bytes, int offset, int count)
		{
			return decode(bytes, offset, count, false);
		}

		public override string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
		{
			return decode(bytes, offset, count, true);
		}

		/// <summary>
		/// A trailing part of a character is an error, or with replacement ends the text.
		/// </summary>
		private string decode(sbyte[] bytes, int offset, int count, bool replace)
		{
			StringBuilder text = new StringBuilder(count / 4);
			for (; count > 0; offset += 4, count -= 4)
			{
				if (count < 4)
				{
					if (replace)
						break;
					throw new SQLException("Cannot map Oracle character to Unicode.");
				}
				int oracleChar = (bytes[offset] & 255) << 24 | (bytes[offset + 1] & 255) << 16 | (bytes[offset + 2] & 255) << 8 | bytes[offset + 3] & 255;
				int unicode = replace ? toUnicodeWithReplacement(oracleChar) : toUnicode(oracleChar);
				if ((unicode & 0xFFFFFFFFL) > 0xffff)
					text.Append((char)(unicode >> 16));
				text.Append((char)(unicode & 0xffff));
			}
			return text.ToString();
		}

		/// <summary>
		/// Every mapped character of the leading codes' ranges, as {oracle, unicode} pairs.
		/// </summary>
		public override void extractCodepoints(Vector codepoints)
		{
			for (int i = 0; i < m_ucsCharLeadingCode.Length; i++)
			{
				int first = m_ucsCharLeadingCode[i][0] << 16;
				for (int low = 0; low <= 65535; low++)
				{
					int unicode = toUnicodeWithReplacement(first | low);
					if (unicode != m_ucsCharReplacement)
						codepoints.addElement(new int[] { first | low, unicode });
				}
			}
		}
	}
}
