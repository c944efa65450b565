/*
 * Decodes bytes to Unicode through two-level lookup tables that this class does not declare
 * itself. A byte up to 0x7F is one code and a higher byte starts a two-byte code. A two-byte code
 * listed in m_ucsCharLeadingCode introduces a four-byte code whose table row is shifted by that
 * entry's offset. The strict decoder throws SQLException on truncated or unmapped input. The
 * replacement decoder stops at truncation and substitutes m_ucsCharReplacement for unmapped codes.
 */
using System;
using System.Text;
using java.sql;

namespace oracle.sql.converter
{
	public class CharacterConverterZHTEUC : CharacterConverterLC
	{
		//--------------------------------------------------------
		//  String and char threatment
		//--------------------------------------------------------

		public CharacterConverterZHTEUC()
		{
			m_groupId = 5;
		}

		/*
		* Convert from Oracle character set to Unicode
		*
		* <br> Utilizing a generic converter routine.
		*/
		public override string toUnicodeString(sbyte[] rawBytes, int offset, int byteLength)
		{
			StringBuilder stringBuf = new StringBuilder(byteLength);

			while (byteLength > 0)
			{
				int ch = rawBytes[offset] & 0xFF;
				int bytesRead = 1;
				int levelTwoOffset = 0;

				if (ch > 0x7f)
				{
					if (byteLength < 2)
					{
						throw new SQLException("Cannot map Oracle character to Unicode.");
					}
					ch = (ch << 8) | (rawBytes[offset + 1] & 0xFF);
					bytesRead = 2;

					// Each m_ucsCharLeadingCode row pairs a two-byte prefix with an offset into
					// m_ucsCharLevel1, and the first matching row is used.
					for (int i = 0; i < m_ucsCharLeadingCode.Length; i++)
					{
						if (ch == m_ucsCharLeadingCode[i][0])
						{
							if (byteLength < 4)
							{
								throw new SQLException("Cannot map Oracle character to Unicode.");
							}
							levelTwoOffset = m_ucsCharLeadingCode[i][1];
							// Places the prefix above bit 16 and the third and fourth bytes in the
							// low 16 bits. Only those low bytes index the tables.
							ch = (ch << 16) | ((rawBytes[offset + 2] << 8) & 0xFF00) | (rawBytes[offset + 3] & 0xFF);
							bytesRead = 4;
							break;
						}

					}
				}

				// For example, bytes 0xA4 0xA1 give ch 0xA4A1, level1Idx 0xA4 and level2Idx 0xA1.
				// A lone 0x41 gives level1Idx 0 and level2Idx 0x41. A four-byte code uses its
				// third byte plus levelTwoOffset.
				int level1Idx = ((ch >> 8) & 0xFF) + levelTwoOffset;
				int level2Idx = (ch & 0xFF);
				int ucs2Ch;
				// A value of 0xffff in level 1 marks a row with no block, and -1 in level 2 marks
				// an unmapped code. Either one is an error here.
				if (m_ucsCharLevel1[level1Idx] != 0xffff && m_ucsCharLevel2[m_ucsCharLevel1[level1Idx] + level2Idx] != -1)
				{
					ucs2Ch = m_ucsCharLevel2[m_ucsCharLevel1[level1Idx] + level2Idx];
				}
				else
				{
					throw new SQLException("Cannot map Oracle character to Unicode.");
				}

				if ((ucs2Ch & 0xFFFFFFFFL) > 0xffff)
				{
					stringBuf.Append((char)(ucs2Ch >> 16));
					stringBuf.Append((char)(ucs2Ch & 0xffff));
				}
				else
				{
					stringBuf.Append((char)ucs2Ch);
				}


				byteLength -= bytesRead;
				offset += bytesRead;
			}
			return stringBuf.ToString();
		}

			public override string toUnicodeStringWithReplacement(sbyte[] rawBytes, int offset, int byteLength)
			{
			StringBuilder stringBuf = new StringBuilder(byteLength);

			while (byteLength > 0)
			{
				int ch = rawBytes[offset] & 0xFF;
				int bytesRead = 1;
				int levelTwoOffset = 0;

				if (ch > 0x7f)
				{
					if (byteLength < 2)
					{
						// A lead byte at the end is dropped, and decoding stops with the
						// characters already produced.
						break;
					}
					ch = (ch << 8) | (rawBytes[offset + 1] & 0xFF);
					bytesRead = 2;

					for (int i = 0; i < m_ucsCharLeadingCode.Length; i++)
					{
						if (ch == m_ucsCharLeadingCode[i][0])
						{
							levelTwoOffset = m_ucsCharLeadingCode[i][1];
							if (byteLength < 4)
							{
								// A four-byte code that is cut short ends decoding and returns the
								// characters already decoded.
								return stringBuf.ToString();
							}
							ch = (ch << 16) | ((rawBytes[offset + 2] << 8) & 0xFF00) | (rawBytes[offset + 3] & 0xFF);
							bytesRead = 4;
							break;
						}

					}
				}

				int level1Idx = ((ch >> 8) & 0xFF) + levelTwoOffset;
				int level2Idx = (ch & 0xFF);
				int ucs2Ch;
				if (m_ucsCharLevel1[level1Idx] != 0xffff && m_ucsCharLevel2[m_ucsCharLevel1[level1Idx] + level2Idx] != -1)
				{
					ucs2Ch = m_ucsCharLevel2[m_ucsCharLevel1[level1Idx] + level2Idx];
				}
				else
				{
					// An unmapped code becomes m_ucsCharReplacement, and decoding continues with
					// the next byte.
					ucs2Ch = m_ucsCharReplacement;
				}

				if ((ucs2Ch & 0xFFFFFFFFL) > 0xffff)
				{
					stringBuf.Append((char)(ucs2Ch >> 16));
					stringBuf.Append((char)(ucs2Ch & 0xffff));
				}
				else
				{
					stringBuf.Append((char)ucs2Ch);
				}

				byteLength -= bytesRead;
				offset += bytesRead;
			}
			return stringBuf.ToString();
		}
	}
}
