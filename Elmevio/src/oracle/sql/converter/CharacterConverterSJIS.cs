/*
 * Decodes bytes to Unicode on top of the table lookups of CharacterConverter12Byte. Each byte is
 * classified by its value: 0x00-0x7F and 0xA1-0xDF stand alone, and any other byte starts a
 * two-byte code. Both decoders walk the bytes the same way. The strict one throws on a lead byte
 * that has no trailing byte, while the replacement one converts that byte on its own.
 */
using java.sql;
using System;
using System.Text;

namespace oracle.sql.converter
{
	public class CharacterConverterSJIS : CharacterConverter12Byte
	{
		//--------------------------------------------------------
		//  Constant definition
		//--------------------------------------------------------
			public const short MIN_8BIT_SB = 0xA1;
			public const short MAX_8BIT_SB = 0xDF;

			public CharacterConverterSJIS()
		{
			m_groupId = 4;
		}

		/*
						   * Convert from the character set to Unicode encoding
		*
		* If there are problems converting a String
		* to the specified encoding, the fields in
		* CharacterConverter should be used to replace bad
		* characters or unknown characters with the desired
		* replacement characters.
		* <br> Utilizing a generic converter Routine.
		*/
		public override string toUnicodeString(sbyte[] rawBytes, int offset, int byteLength)
		{
			int endOffset = offset + byteLength;
			StringBuilder stringBuf = new StringBuilder(byteLength);

			for (int totalBytesUsed = offset; totalBytesUsed < endOffset; ++totalBytesUsed)
			{
				int ch = rawBytes[totalBytesUsed] & 0xFF;
				// A byte above 0xDF, or in 0x80..0xA0, is a lead byte. For example, 0x81 is paired
				// with the next byte, while 0xB1 is looked up alone.
				if (ch > MAX_8BIT_SB || (ch > 0x7f && ch < MIN_8BIT_SB))
				{
					// The lead byte needs a successor before endOffset, so a lead byte in the last
					// position raises SQLException.
					if (totalBytesUsed < (endOffset - 1))
					{
						ch = ((rawBytes[totalBytesUsed] << 8) & HIBYTEMASK) | (rawBytes[totalBytesUsed + 1] & 0xFF);
						// This skips the trailing byte, and the loop's own increment then moves
						// past the whole pair.
						++totalBytesUsed;
					}
					else
					{
						throw new SQLException("Cannot map Oracle character to Unicode.");
					}
				}
				long ucs2Ch = toUnicode(ch);
				// A result above 0xFFFF holds two UTF-16 units, high half first, and is appended
				// as two chars.
				if ((ucs2Ch & 0xFFFFFFFFL) > 0xffff)
				{
					stringBuf.Append((char)(ucs2Ch >> 16));
					stringBuf.Append((char)(ucs2Ch & 0xffff));
				}
				else
				{
					stringBuf.Append((char)ucs2Ch);
				}
			}
			return stringBuf.ToString();
		}

			public override string toUnicodeStringWithReplacement(sbyte[] rawBytes, int offset, int byteLength)
			{
			int endOffset = offset + byteLength;
			StringBuilder stringBuf = new StringBuilder(byteLength);

			for (int totalBytesUsed = offset; totalBytesUsed < endOffset; ++totalBytesUsed)
			{
				int ch = rawBytes[totalBytesUsed] & 0xFF;
				if (ch > MAX_8BIT_SB || (ch > 0x7f && ch < MIN_8BIT_SB))
				{
					// A lead byte in the last position is not paired: ch keeps its one-byte value
					// and goes to the replacement lookup.
					if (totalBytesUsed < (endOffset - 1))
					{
						ch = ((rawBytes[totalBytesUsed] << 8) & HIBYTEMASK) | (rawBytes[totalBytesUsed + 1] & 0xFF);
						++totalBytesUsed;
					}
				}
				long ucs2Ch = toUnicodeWithReplacement(ch);
				if ((ucs2Ch & 0xFFFFFFFFL) > 0xffff)
				{
					stringBuf.Append((char)(ucs2Ch >> 16));
					stringBuf.Append((char)(ucs2Ch & 0xffff));
				}
				else
				{
					stringBuf.Append((char)ucs2Ch);
				}
			}
			return stringBuf.ToString();
		}
	}
}
