using System;
using java.sql;
using java.util;

namespace oracle.sql.converter
{
	/// <summary>
	/// Converts between Unicode and one Oracle character set. m_groupId says which family the
	/// converter belongs to (0 one byte, 1 one-or-two byte, 2 JAEUC, 3 LCFixed, 4 SJIS, 5
	/// ZHTEUC, 6 two byte fixed, 7 Shift, 9 GB18030; see CharacterSetWithConverter), m_oracleId
	/// which set it converts. Converters are serialized data made by oracle.gss.util.CharConvBuilder
	/// and loaded by id through getInstance.
	/// </summary>
	[Serializable]
	public abstract class CharacterConverter : java.io.Serializable
	{
		/// <summary>
		/// The high byte of a two-byte Oracle character.
		/// </summary>
		public const int HIBYTEMASK = 0xFF00;

		public int m_groupId;
		public int m_oracleId;
		/// <summary>
		/// Mappings from Unicode to Oracle added on top of the round trip tables, as {unicode,
		/// oracle} pairs; null when there are none.
		/// </summary>
		public int[][] extraUnicodeToOracleMapping;

		private static readonly Hashtable converters = new Hashtable();

		public CharacterConverter()
		{
		}

		public virtual int getGroupId()
		{
			return m_groupId;
		}

		/// <summary>
		/// The converter for the Oracle character set id, loaded once from its data file and then
		/// kept; null when there is none. The files are the ones CharConvBuilder writes, under the
		/// name it gives them; no such file ships with the driver, and the parts of that name
		/// (CharConvBuilder.HEXPREFIX, CHARCONVSUPERCLASS, CONVERTERDIR) lost their values, so
		/// while they stay unset no converter is found.
		/// </summary>
		public static CharacterConverter getInstance(int oracleId)
		{
			lock (converters)
			{
				java.lang.Integer key = new java.lang.Integer(oracleId);
				CharacterConverter converter = (CharacterConverter)converters.get(key);
				if (converter != null)
					return converter;
				if (oracle.gss.util.CharConvBuilder.CharConvBuilder.HEXPREFIX == null || oracle.gss.util.CharConvBuilder.CharConvBuilder.CHARCONVSUPERCLASS == null || oracle.gss.util.CharConvBuilder.CharConvBuilder.CONVERTERDIR == null)
					return null;
				string name = oracle.gss.util.CharConvBuilder.CharConvBuilder.CONVERTERDIR + oracle.gss.util.CharConvBuilder.CharConvBuilder.formatCharConvClassName(oracleId) + ".glb";
				converter = (CharacterConverter)new oracle.sql.ConverterArchive().readObj(name);
				if (converter == null)
					return null;
				converter.buildUnicodeToOracleMapping();
				converters.put(key, converter);
				return converter;
			}
		}

		/// <summary>
		/// Notes the table blocks unicodeChar needs in the Unicode-to-Oracle tables: a value whose
		/// top byte is 0xD8 to 0xDB packs a surrogate pair and needs two surrogate-level blocks
		/// (by its first byte, and by its first two) and a level-2 block by its first three bytes;
		/// any other value needs the level-2 block of its high byte. Each entry holds the lowest
		/// and highest low byte stored in the block.
		/// </summary>
		public virtual void storeMappingRange(int unicodeChar, Hashtable surrogateRanges, Hashtable level2Ranges)
		{
			int byte1 = unicodeChar >> 24 & 255;
			int byte2 = unicodeChar >> 16 & 255;
			int byte3 = unicodeChar >> 8 & 255;
			int byte4 = unicodeChar & 255;
			if (byte1 >= 0xd8 && byte1 < 0xdc)
			{
				noteRange(surrogateRanges, new java.lang.Integer(byte1), byte2);
				noteRange(surrogateRanges, new java.lang.Integer(0x10000 | byte1 << 8 | byte2), byte3);
				noteRange(level2Ranges, new java.lang.Integer((int)((uint)unicodeChar >> 8)), byte4);
			}
			else
				noteRange(level2Ranges, new java.lang.Integer(byte3), byte4);
		}

		private static void noteRange(Hashtable ranges, java.lang.Integer key, int low)
		{
			char[] range = (char[])ranges.get(key);
			if (range == null)
				ranges.put(key, new char[] { (char)low, (char)low });
			else
			{
				if (low < range[0])
					range[0] = (char)low;
				if (low > range[1])
					range[1] = (char)low;
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract string toUnicodeString(sbyte[] bytes, int offset, int count);

		public abstract string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract sbyte[] toOracleString(string text);

		public abstract sbyte[] toOracleStringWithReplacement(string text);

		public abstract void buildUnicodeToOracleMapping();

		/// <summary>
		/// Adds every mapped Oracle character as an {oracle, unicode} pair.
		/// </summary>
		public abstract void extractCodepoints(Vector codepoints);

		public abstract void extractExtraMappings(Vector mappings);

		public abstract bool hasExtraMappings();

		public abstract char getOraChar1ByteRep();

		public abstract char getOraChar2ByteRep();

		public abstract int getUCS2CharRep();
	}
}
