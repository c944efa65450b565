/*
 * Converts between Unicode and a stateful byte encoding in which the control byte SHIFT_OUT (14)
 * switches to two-byte codes and SHIFT_IN (15) switches back to single bytes. Decoding walks the
 * bytes with a shift state that starts at SHIFT_IN. Encoding looks up each code with the inherited
 * toOracleCharacter methods, writes a shift byte only when the code width changes, and always ends
 * in SHIFT_IN. The plain methods throw SQLException on a truncated two-byte code or an unpaired
 * high surrogate. The WithReplacement variants drop or substitute such input instead.
 */
using System;
using System.Text;
using java.sql;

namespace oracle.sql.converter
{
	public class CharacterConverterShift : CharacterConverter12Byte
	{
		//--------------------------------------------------------
		//  String and char threatment
		//--------------------------------------------------------

		public readonly sbyte SHIFT_OUT;
		public readonly sbyte SHIFT_IN;

		public CharacterConverterShift()
		{
			SHIFT_OUT = 14;
			SHIFT_IN = 15;
			m_groupId = 7;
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
			// Decoding always begins in single-byte mode, so bytes before any SHIFT_OUT are read
			// one at a time.
			sbyte shiftState = SHIFT_IN;
			int totalBytesUsed = offset;

			while (totalBytesUsed < endOffset)
			{
				// Shift bytes only change state and yield no character. For example, A, SHIFT_OUT,
				// a byte pair, SHIFT_IN, B decodes to three characters.
				if (rawBytes[totalBytesUsed] == SHIFT_IN)
				{
					shiftState = SHIFT_IN;
					++totalBytesUsed;
				}
				else if (rawBytes[totalBytesUsed] == SHIFT_OUT)
				{
					shiftState = SHIFT_OUT;
					++totalBytesUsed;
				}
				else
				{
					if (shiftState == SHIFT_IN)
					{
						int ch = rawBytes[totalBytesUsed] & 0xFF;
						long ucs2Ch = toUnicode(ch);
						if ((ucs2Ch & 0xFFFFFFFFL) > 0xffff)
						{
							stringBuf.Append((char)(ucs2Ch >> 16));
							stringBuf.Append((char)(ucs2Ch & 0xffff));
						}
						else
						{
							stringBuf.Append((char)ucs2Ch);
						}
						++totalBytesUsed;
					}
					else
					{
						// In two-byte mode a byte needs a partner, so a single leftover byte at
						// the end raises SQLException.
						if (totalBytesUsed >= (endOffset - 1))
						{
							throw new SQLException("Cannot map Oracle character to Unicode.");
						}
						int ch = (rawBytes[totalBytesUsed] << 8) & HIBYTEMASK | rawBytes[totalBytesUsed + 1] & 0xFF;
						long ucs2Ch = toUnicode(ch);
						if ((ucs2Ch & 0xFFFFFFFFL) > 0xffff)
						{
							stringBuf.Append((char)(ucs2Ch >> 16));
							stringBuf.Append((char)(ucs2Ch & 0xffff));
						}
						else
						{
							stringBuf.Append((char)ucs2Ch);
						}
						// Both bytes of the pair are consumed here, since the while loop has no
						// increment of its own.
						totalBytesUsed += 2;
					}
				}
			}
			return stringBuf.ToString();
		}

			public override string toUnicodeStringWithReplacement(sbyte[] rawBytes, int offset, int byteLength)
			{
			int endOffset = offset + byteLength;
			StringBuilder stringBuf = new StringBuilder(byteLength);
			sbyte shiftState = SHIFT_IN;
			int totalBytesUsed = offset;

			while (totalBytesUsed < endOffset)
			{
				if (rawBytes[totalBytesUsed] == SHIFT_IN)
				{
					shiftState = SHIFT_IN;
					++totalBytesUsed;
				}
				else if (rawBytes[totalBytesUsed] == SHIFT_OUT)
				{
					shiftState = SHIFT_OUT;
					++totalBytesUsed;
				}
				else
				{
					if (shiftState == SHIFT_IN)
					{
						int ch = rawBytes[totalBytesUsed] & 0xFF;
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
						++totalBytesUsed;
					}
					else
					{
						if (totalBytesUsed >= (endOffset - 1))
						{
							// A lone trailing byte in two-byte mode is dropped, and the characters
							// decoded so far are returned.
							break;
						}
						int ch = (rawBytes[totalBytesUsed] << 8) & HIBYTEMASK | rawBytes[totalBytesUsed + 1] & 0xFF;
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
						totalBytesUsed += 2;
					}
				}
			}
			return stringBuf.ToString();
		}

		/*
		 * Convert from Unicode encoding to the character
		 * set.
		 *
		 * <br> Utilizing a generic converter Routine.
		 */
		public override sbyte[] toOracleString(string str)
		{
			int len = str.Length;
			if (len == 0)
				return new sbyte[0];
			char[] charBuf = new char[len];
			str.CopyTo(0, charBuf, 0, len);
			// Each char produces at most three bytes (SHIFT_OUT plus a pair), and at most one
			// closing SHIFT_IN follows, so len * 4 always fits.
			sbyte[] rawBytes = new sbyte[len * 4];
			int bytesUsed = 0;
			sbyte shiftState = SHIFT_IN;

			for (int offset = 0; offset < len; ++offset)
			{
				int oraCh;
				// A high surrogate must be followed by a low surrogate. The pair is looked up
				// together, and offset skips the low half.
				if (charBuf[offset] >= 0xd800 && charBuf[offset] < 0xdc00)
				{
					if ((offset + 1) < len && charBuf[offset + 1] >= 0xdc00 && charBuf[offset + 1] <= 0xdfff)
					{
						oraCh = toOracleCharacter(charBuf[offset], charBuf[offset + 1]);
						offset++;
					}
					else
					{
						throw new SQLException("Cannot map Unicode to Oracle character.");
					}
				}
				else
				{
					// Any other char, including a lone low surrogate, is looked up by itself with
					// '\0' as the second argument.
					oraCh = toOracleCharacter(charBuf[offset], '\0');
				}

				int tmp;
				// A nonzero high byte marks a two-byte code. SHIFT_OUT is written only when
				// leaving single-byte mode, so consecutive two-byte codes share one shift byte.
				if ((tmp = (oraCh & CharacterConverter.HIBYTEMASK)) != 0)
				{
					if (shiftState == SHIFT_IN)
					{
						shiftState = SHIFT_OUT;
						rawBytes[bytesUsed++] = SHIFT_OUT;
					}
					rawBytes[bytesUsed++] = (sbyte)(tmp >> 8);
					rawBytes[bytesUsed++] = (sbyte)oraCh;
				}
				else
				{
					// A single-byte code after a two-byte run first needs SHIFT_IN to switch the
					// reader back.
					if (shiftState == SHIFT_OUT)
					{
						shiftState = SHIFT_IN;
						rawBytes[bytesUsed++] = SHIFT_IN;
					}
					rawBytes[bytesUsed++] = (sbyte)oraCh;
				}
			}
			// Close the output with SHIFT_IN, so a string ending on a two-byte code does not
			// leave the stream in double-byte mode.
			if (shiftState == SHIFT_OUT)
			{
				shiftState = SHIFT_IN;
				rawBytes[bytesUsed++] = SHIFT_IN;
			}
			// Trims the buffer to the bytes written. For one two-byte char, the output SHIFT_OUT,
			// pair, SHIFT_IN fills all four bytes, so the buffer is returned as is.
			if (bytesUsed < rawBytes.Length)
			{
				sbyte[] result = new sbyte[bytesUsed];
				Array.Copy(rawBytes, 0, result, 0, bytesUsed);
				return result;
			}
			else
				return rawBytes;
		}


		/// <summary>
		/// Follows the same encoding walk as toOracleString but uses the WithReplacement lookups,
		/// so it raises no SQLException of its own for an unpaired high surrogate.
		/// </summary>
		public override sbyte[] toOracleStringWithReplacement(string str)
		{
			int len = str.Length;
			if (len == 0)
				return new sbyte[0];
			char[] charBuf = new char[len];
			str.CopyTo(0, charBuf, 0, len);
			sbyte[] rawBytes = new sbyte[len * 4];
			// oraCh is set on every iteration, including to the replacement for an unpaired
			// surrogate.
			int oraCh = 0xffff;
			int bytesUsed = 0;
			sbyte shiftState = SHIFT_IN;


			for (int offset = 0; offset < len; ++offset)
			{
				if ((charBuf[offset] >= 0xd800 && charBuf[offset] < 0xdc00))
				{
					if (offset + 1 < len && charBuf[offset + 1] >= 0xdc00 && charBuf[offset + 1] <= 0xdfff)
					{
						oraCh = toOracleCharacterWithReplacement(charBuf[offset], charBuf[offset + 1]);
						offset++;
					}
					else
					{
						// For an unpaired high surrogate the two-byte replacement is written
						// below, with the shift state handled there.
						oraCh = (int)m_2ByteOraCharReplacement;
					}

				}
				else
				{
					oraCh = toOracleCharacterWithReplacement(charBuf[offset], '\0');
				}

				int tmp;
				// A replacement whose high byte is zero is written as a single byte, after a
				// SHIFT_IN if the state requires one.
				if ((tmp = (oraCh & CharacterConverter.HIBYTEMASK)) != 0)
				{
					if (shiftState == SHIFT_IN)
					{
						shiftState = SHIFT_OUT;
						rawBytes[bytesUsed++] = SHIFT_OUT;
					}
					rawBytes[bytesUsed++] = (sbyte)(tmp >> 8);
					rawBytes[bytesUsed++] = (sbyte)(oraCh);
				}
				else
				{
					if (shiftState == SHIFT_OUT)
					{
						shiftState = SHIFT_IN;
						rawBytes[bytesUsed++] = SHIFT_IN;
					}
					rawBytes[bytesUsed++] = (sbyte)(oraCh);
				}
			}
			/* Make sure we are in SHIFT_IN shiftstate at the end*/
			if (shiftState == SHIFT_OUT)
			{
				shiftState = SHIFT_IN;
				rawBytes[bytesUsed++] = SHIFT_IN;
			}

			// Trims to the bytes actually written, exactly as toOracleString does.
			if (bytesUsed < rawBytes.Length)
			{
				sbyte[] result = new sbyte[bytesUsed];
				Array.Copy(rawBytes, 0, result, 0, bytesUsed);
				return result;
			}
			else
				return rawBytes;

		}
	}
}
