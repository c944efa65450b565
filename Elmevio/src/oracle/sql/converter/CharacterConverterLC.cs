using System;
using java.sql;
using java.util;

namespace oracle.sql.converter
{
	/// <summary>
	/// Converter for sets whose longer characters start with a leading code. Oracle to Unicode
	/// goes through two tables: m_ucsCharLevel1 gives the level-2 block of a character's high
	/// byte (0xFFFF for none), moved on by the offset of its leading code in
	/// m_ucsCharLeadingCode ({code, offset} pairs); m_ucsCharLevel2 holds the Unicode values (-1
	/// unmapped). Unicode to Oracle uses the reverse of the mapped characters.
	/// </summary>
	[Serializable]
	public abstract class CharacterConverterLC : CharacterConverter
	{
		public char[] m_ucsCharLevel1;
		public int[] m_ucsCharLevel2;
		public int[][] m_ucsCharLeadingCode = new int[0][];
		public int m_ucsCharReplacement;
		public char m_1ByteOraCharReplacement;
		public char m_2ByteOraCharReplacement;

		[NonSerialized]
		private Hashtable unicodeToOracle;

		public CharacterConverterLC()
		{
		}

		/// <summary>
		/// The leading codes, in the order of m_ucsCharLeadingCode.
		/// </summary>
		public virtual char[] getLeadingCodes()
		{
			char[] codes = new char[m_ucsCharLeadingCode.Length];
			for (int i = 0; i < codes.Length; i++)
				codes[i] = (char)m_ucsCharLeadingCode[i][0];
			return codes;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int toUnicode(int oracleChar)
		{
			int unicode = lookup(oracleChar);
			if (unicode == -1)
				throw new SQLException("Cannot map Oracle character to Unicode.");
			return unicode;
		}

		public virtual int toUnicodeWithReplacement(int oracleChar)
		{
			int unicode = lookup(oracleChar);
			return unicode == -1 ? m_ucsCharReplacement : unicode;
		}

		private int lookup(int oracleChar)
		{
			int offset = 0;
			int leadingCode = oracleChar >> 16 & 65535;
			for (int i = 0; i < m_ucsCharLeadingCode.Length; i++)
			{
				if (leadingCode == m_ucsCharLeadingCode[i][0])
					offset = m_ucsCharLeadingCode[i][1];
			}
			int level1 = (oracleChar >> 8 & 255) + offset;
			if (level1 >= m_ucsCharLevel1.Length || m_ucsCharLevel1[level1] == 0xffff)
				return -1;
			return m_ucsCharLevel2[m_ucsCharLevel1[level1] + (oracleChar & 255)];
		}

		/// <summary>
		/// Builds the Unicode-to-Oracle map from the mapped characters and the extra mappings.
		/// </summary>
		public override void buildUnicodeToOracleMapping()
		{
			Hashtable map = new Hashtable();
			Vector pairs = new Vector();
			extractCodepoints(pairs);
			for (int i = 0; i < pairs.size(); i++)
			{
				int[] pair = (int[])pairs.elementAt(i);
				java.lang.Integer unicode = new java.lang.Integer(pair[1]);
				if (map.get(unicode) == null)
					map.put(unicode, new java.lang.Integer(pair[0]));
			}
			if (extraUnicodeToOracleMapping != null)
			{
				for (int i = 0; i < extraUnicodeToOracleMapping.Length; i++)
					map.put(new java.lang.Integer(extraUnicodeToOracleMapping[i][0]), new java.lang.Integer(extraUnicodeToOracleMapping[i][1]));
			}
			unicodeToOracle = map;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] toOracleString(string text)
		{
			return toOracle(text, false);
		}

		public override sbyte[] toOracleStringWithReplacement(string text)
		{
			return toOracle(text, true);
		}

		/// <summary>
		/// Each character is written big-endian in as many bytes as its Oracle code needs (one,
		/// two or four); a surrogate pair is looked up as one value, high surrogate in the upper
		/// 16 bits. An unmapped character throws, or with replacement becomes the two-byte
		/// replacement character.
		/// </summary>
		private sbyte[] toOracle(string text, bool replace)
		{
			if (unicodeToOracle == null)
				buildUnicodeToOracleMapping();
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream(text.Length * 2);
			for (int i = 0; i < text.Length; i++)
			{
				int unicode = text[i];
				if (char.IsHighSurrogate(text[i]) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
				{
					unicode = text[i] << 16 | text[i + 1];
					i++;
				}
				java.lang.Integer code = (java.lang.Integer)unicodeToOracle.get(new java.lang.Integer(unicode));
				int oracleChar;
				if (code != null)
					oracleChar = code.intValue();
				else if (replace)
					oracleChar = m_2ByteOraCharReplacement;
				else
					throw new SQLException("Cannot map Unicode to Oracle character.");
				if ((oracleChar & unchecked((int)0xFFFF0000)) != 0)
				{
					output.write(oracleChar >> 24);
					output.write(oracleChar >> 16);
				}
				if ((oracleChar & unchecked((int)0xFFFFFF00)) != 0)
					output.write(oracleChar >> 8);
				output.write(oracleChar);
			}
			return output.toByteArray();
		}

		/// <summary>
		/// Every mapped character of one or two bytes and of each leading code's four-byte range,
		/// as {oracle, unicode} pairs.
		/// </summary>
		public override void extractCodepoints(Vector codepoints)
		{
			addCodepoints(codepoints, 0);
			for (int i = 0; i < m_ucsCharLeadingCode.Length; i++)
				addCodepoints(codepoints, m_ucsCharLeadingCode[i][0] << 16);
		}

		private void addCodepoints(Vector codepoints, int first)
		{
			for (int low = 0; low <= 65535; low++)
			{
				int unicode = lookup(first | low);
				if (unicode != -1)
					codepoints.addElement(new int[] { first | low, unicode });
			}
		}

		public override void extractExtraMappings(Vector mappings)
		{
			if (extraUnicodeToOracleMapping == null)
				return;
			for (int i = 0; i < extraUnicodeToOracleMapping.Length; i++)
				mappings.addElement(extraUnicodeToOracleMapping[i]);
		}

		public override bool hasExtraMappings()
		{
			return extraUnicodeToOracleMapping != null;
		}

		public override char getOraChar1ByteRep()
		{
			return m_1ByteOraCharReplacement;
		}

		public override char getOraChar2ByteRep()
		{
			return m_2ByteOraCharReplacement;
		}

		public override int getUCS2CharRep()
		{
			return m_ucsCharReplacement;
		}
	}
}
