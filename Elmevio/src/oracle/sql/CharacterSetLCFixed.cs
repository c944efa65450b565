/*
 * Encodes and decodes characters as fixed four-byte big-endian units whose top two bytes must
 * match a leading code taken from the converter at construction. getInstance builds an instance
 * only for converters reporting group id 3. decode and encode share m_leadingCodes, and both throw
 * SQLException when no leading code matches.
 */
using System;

namespace oracle.sql
{
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public class CharacterSetLCFixed : CharacterSetWithConverter
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public static readonly String CHAR_CONV_SUPERCLASS_NAME;

		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int CHARLENGTH = (int)4;

		[com.ms.vjsharp.cor.JavaFlags(8)]
		// Value lost; no caller determines it.
		public static java.lang.Class m_charConvSuperclass;

		/// <summary>
		/// Valid 16-bit leading codes, each held in a char; set once by the constructor and read by
		/// decode and encode.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public char[] m_leadingCodes;

		static CharacterSetLCFixed()
		{
			CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterLCFixed";
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public CharacterSetLCFixed(int id, oracle.sql.converter.CharacterConverterLCFixed converter)
			: base(id, converter)
		{
			m_leadingCodes = ((oracle.sql.converter.CharacterConverterLC)converter).getLeadingCodes();
		}

		[com.ms.vjsharp.cor.JavaFlags(8)]
		public static CharacterSetLCFixed getInstance(int id, oracle.sql.converter.CharacterConverter converter)
		{
			
			// Any other group id yields null, so callers must check the result.
			if ((int)converter.getGroupId() == 3)
			{
				CharacterSetLCFixed characterSet = new oracle.sql.CharacterSetLCFixed(id, ((oracle.sql.converter.CharacterConverterLCFixed)converter));
				return characterSet;
			}
			return null;
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int decode(CharacterWalker W)
		{
			// At least four bytes must remain after W.next before anything is read; fewer raises
			// SQLException without moving W.next.
			if ((uint)(W.bytes.Length - W.next) < (uint)(int)4)
			{
				java.sql.SQLException sQLException = new java.sql.SQLException("destination too small");
				throw sQLException;
			}
			else
			{
				// The first two bytes form the leading code without advancing W.next, so after a
				// match all four bytes can still be read; 0x12 0x34 0x56 0x78 gives 0x1234.
				int leadingCode = 0 | ((W.bytes[W.next] & 0xFF) << 8 | (W.bytes[W.next + 1] & 0xFF));
				for (int i = 0; i < (int)m_leadingCodes.Length; i = i + 1)
				{
					if (leadingCode == (int)m_leadingCodes[i])
					{
						int value = 0;
						for (int j = 0; j < (int)4; j = j + 1)
						{
							// Builds the four bytes big-endian and leaves W.next four past its
							// start; the bytes above give 0x12345678.
							value = value << 8 | ((int)W.bytes[(W.next = W.next + 1) - 1] & 0xFF);
						}
						return value;
					}
				}
				java.sql.SQLException sQLException = new java.sql.SQLException("Leading code invalid");
				throw sQLException;
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(0)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void encode(CharacterBuffer buffer, int character)
		{
			// The top 16 bits are the leading code, masked as decode builds it; 0x12345678 gives
			// 0x1234.
			int leadingCode = character >> 16 & 0xFFFF;
			for (int i = 0; i < (int)m_leadingCodes.Length; i = i + 1)
			{
				if (leadingCode == (int)m_leadingCodes[i])
				{
					CharacterSet.need(buffer, (int)4);
					// Writes the most significant byte first, matching the order decode reads.
					for (int j = (int)3; j >= (int)0; j = j - 1)
					{
						buffer.bytes[(buffer.next = buffer.next + 1) - 1] = (sbyte)(character >> (int)8*j & 255);
					}
					return;
				}
			}
			java.sql.SQLException sQLException = new java.sql.SQLException("Leading code invalid");
			throw sQLException;
		}
	}
}
