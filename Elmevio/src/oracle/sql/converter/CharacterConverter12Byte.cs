using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using java.util;
using java.sql;

namespace oracle.sql.converter
{
	/// <summary>
	/// <P> CharacterConverter12Byte is responsible for converting 
	/// characters to and from unicode.  It is meant to be used internally
	/// in the oracle.sql package, but it is public so
	/// that it can also be used by the CharacterSet definition
	/// class tool (dbcharset).
	/// </summary>
	public class CharacterConverter12Byte : CharacterConverter
	{
		public CharacterConverter12Byte()
		{
			this.m_groupId = 0x1;
		}

		/// <summary>
		/// Convert an Oracle character to Unicode.
		/// </summary>
		/// <returns>
		/// A Unicode char
		/// </returns>
		/// <param name="oracleChar">
		/// An Oracle char to be converted
		/// </param>
		/// <exception cref="SQLException">
		/// If the given character
		/// can't be mapped to Unicode 
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0x0)]
		public virtual int toUnicode(int oracleChar)
		{
			int highByte = oracleChar >> 0x8 & 0xff;
			int lowByte = oracleChar & 0xff;
			int unicodeChar;
			// Two-level lookup. The high byte selects a 256-entry block in m_ucsCharLevel2, where
			// 65535 means no block. The low byte indexes into that block, where -1 means unmapped.
			// For example, 0x8A41 reads m_ucsCharLevel2[m_ucsCharLevel1[0x8A] + 0x41].
			if (this.m_ucsCharLevel1[highByte] != 65535U && this.m_ucsCharLevel2[this.m_ucsCharLevel1[highByte] + lowByte] != -1)
			{
				unicodeChar = this.m_ucsCharLevel2[this.m_ucsCharLevel1[highByte] + lowByte];
			}
			else
			{
				SQLException exception = new SQLException("Cannot map Oracle character to Unicode.");
				throw exception;
			}
			return unicodeChar;
		}

		/// <summary>
		/// Convert an Oracle character to Unicode.
		/// </summary>
		/// <returns>
		/// A Unicode char
		/// </returns>
		/// <param name="oracleChar">
		/// An Oracle char to be converted
		/// </param>
		[JavaFlags(0x0)]
		public virtual int toUnicodeWithReplacement(int oracleChar)
		{
			int highByte = oracleChar >> 0x8 & 0xff;
			int lowByte = oracleChar & 0xff;
			int unicodeChar;
			if (this.m_ucsCharLevel1[highByte] != 65535U && this.m_ucsCharLevel2[this.m_ucsCharLevel1[highByte] + lowByte] != -1)
			{
				unicodeChar = this.m_ucsCharLevel2[this.m_ucsCharLevel1[highByte] + lowByte];
			}
			else
			{
				unicodeChar = this.m_ucsCharReplacement;
			}
			return unicodeChar;
		}

		/// <summary>
		/// Convert a Unicode character to an Oracle character.
		/// </summary>
		/// <returns>
		/// An Oracle character
		/// </returns>
		/// <param name="unicodeChar">
		/// A Unicode character to be converted
		/// </param>
		/// <param name="lowSurrogate">
		/// The low surrogate, if the first character was a high surrogate; otherwise 0
		/// </param>
		/// <exception cref="SQLException">
		/// If the given character
		/// can't be mapped to an Oracle character 
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0x0)]
		public virtual char toOracleCharacter(char unicodeChar, char lowSurrogate)
		{
			int oracleChar = 65535;
			int highByte;
			int lowByte;
			if (lowSurrogate != 0)
			{
				highByte = unicodeChar >> 8 & 255;
				lowByte = unicodeChar & 255;
				int surrogateHighByte = lowSurrogate >> 8 & 255;
				int surrogateLowByte = lowSurrogate & 255;
				// Surrogate pairs take four hops. The high surrogate's high byte goes through
				// m_oraCharLevel1, and its low byte through m_oraCharSurrogateLevel. The low
				// surrogate's high byte, again through m_oraCharSurrogateLevel, gives the
				// m_oraCharLevel2 block, and its low byte selects the entry. Every hop must be
				// present, or the result stays 65535.
				if (this.m_oraCharLevel1[highByte] != -1 && this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] != -1 && this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] + surrogateHighByte] != -1 && this.m_oraCharLevel2[this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] + surrogateHighByte] + surrogateLowByte] != 65535U)
				{
					oracleChar = this.m_oraCharLevel2[this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] + surrogateHighByte] + surrogateLowByte];
				}
			}
			else
			{
				highByte = unicodeChar >> 8 & 255;
				lowByte = unicodeChar & 255;
				if (this.m_oraCharLevel1[highByte] != -1 && this.m_oraCharLevel2[this.m_oraCharLevel1[highByte] + lowByte] != 65535U)
				{
					oracleChar = this.m_oraCharLevel2[this.m_oraCharLevel1[highByte] + lowByte];
				}
			}
			// 65535 doubles as the "unmapped" sentinel, so no Unicode value can map to Oracle code
			// 0xFFFF.
			if (oracleChar == 65535)
			{
				SQLException exception = new SQLException("Cannot map Unicode to Oracle character.");
				throw exception;
			}
			return (char)oracleChar;
		}

		/// <summary>
		/// Convert a Unicode character to an Oracle character.
		/// </summary>
		/// <returns>
		/// An Oracle character
		/// </returns>
		/// <param name="unicodeChar">
		/// A Unicode character to be converted
		/// </param>
		/// <param name="lowSurrogate">
		/// The low surrogate, if the first character was a high surrogate; otherwise 0
		/// </param>
		[JavaFlags(0x0)]
		public virtual char toOracleCharacterWithReplacement(char unicodeChar, char lowSurrogate)
		{
			int oracleChar = 65535;
			int highByte;
			int lowByte;
			if (lowSurrogate != 0)
			{
				highByte = unicodeChar >> 8 & 255;
				lowByte = unicodeChar & 255;
				int surrogateHighByte = lowSurrogate >> 8 & 255;
				int surrogateLowByte = lowSurrogate & 255;
				if (this.m_oraCharLevel1[highByte] != -1 && this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] != -1 && this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] + surrogateHighByte] != -1 && this.m_oraCharLevel2[this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] + surrogateHighByte] + surrogateLowByte] != 65535U)
				{
					oracleChar = this.m_oraCharLevel2[this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[highByte] + lowByte] + surrogateHighByte] + surrogateLowByte];
				}
			}
			else
			{
				highByte = unicodeChar >> 8 & 255;
				lowByte = unicodeChar & 255;
				if (this.m_oraCharLevel1[highByte] != -1 && this.m_oraCharLevel2[this.m_oraCharLevel1[highByte] + lowByte] != 65535U)
				{
					oracleChar = this.m_oraCharLevel2[this.m_oraCharLevel1[highByte] + lowByte];
				}
			}
			char result;
			if (oracleChar == 65535)
			{
				// The replacement width follows the Unicode value. Above BELOW_CJK (0x2FFF) the
				// two-byte replacement is used, otherwise the one-byte one. A high surrogate is
				// always above 0x2FFF, so unmapped pairs always get the two-byte replacement.
				if (unicodeChar > BELOW_CJK)
				{
					result = this.m_2ByteOraCharReplacement;
				}
				else
				{
					result = this.m_1ByteOraCharReplacement;
				}
			}
			else
			{
				result = (char)oracleChar;
			}
			return result;
		}

		/// <summary>
		/// Translate a database character string to a Unicode character array
		/// </summary>
		/// <returns>
		/// A string of unicode characters
		/// </returns>
		/// <param name="bytes">
		/// The string to be converted
		/// </param>
		/// <param name="offset">
		/// The starting byte
		/// </param>
		/// <param name="count">
		/// The number of bytes to convert
		/// </param>
		/// <exception cref="SQLException">
		/// Invalid Oracle character encountered 
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")] 
		public override string toUnicodeString(sbyte[] bytes, int offset, int count)
		{
			int end = offset + count;
			StringBuffer buffer = new StringBuffer(count);
			for (int index = offset; index < end; ++index)
			{
				int oracleChar = bytes[index] & 255;
				if (oracleChar > 127)
				{
					// A lead byte that is the last byte in the range has no trail byte, so it
					// cannot form a character and raises the same error as an unmapped code.
					if (index < end - 0x1)
					{
						// A lead byte above 127 is joined with the next byte into one 16-bit code,
						// lead byte high. The "& 255" on the trail byte drops the sign extension
						// of the sbyte, so 0x8A then 0x41 gives 0x8A41 and not a negative value.
						oracleChar = bytes[index] << 8 & HIBYTEMASK | bytes[index + 0x1] & 255;
						++index;
					}
					else
					{
						SQLException exception = new SQLException("Cannot map Oracle character to Unicode.");
						throw exception;
					}
				}
				int unicodeChar = this.toUnicode(oracleChar);
				if ((unicodeChar & 4294967295L) > 65535)
				{
					buffer.append((char)((uint)unicodeChar >> 16));
					buffer.append((char)(unicodeChar & 65535));
					continue;
				}
				buffer.append((char)unicodeChar);
			}
			return buffer.ToString();
		}

		/// <summary>
		/// Translate a database character string to a Unicode character array
		/// </summary>
		/// <returns>
		/// A string of unicode characters
		/// </returns>
		/// <param name="bytes">
		/// The string to be converted
		/// </param>
		/// <param name="offset">
		/// The starting byte
		/// </param>
		/// <param name="count">
		/// The number of bytes to convert
		/// </param>
		public override string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
		{
			int end = offset + count;
			StringBuffer buffer = new StringBuffer(count);
			for (int index = offset; index < end; ++index)
			{
				int oracleChar = bytes[index] & 255;
				if (oracleChar > 127)
				{
					// Unlike the strict version, a trailing lead byte with no partner ends the
					// loop. Its byte is dropped rather than replaced, and the text decoded so far
					// is returned.
					if (end - index < 0x2)
					{
						break;
					}
					else
					{
						oracleChar = bytes[index] << 8 & HIBYTEMASK | bytes[index + 0x1] & 255;
						++index;
					}
				}
				int unicodeChar = this.toUnicodeWithReplacement(oracleChar);
				if ((unicodeChar & 0xffffffffL) > 65535)
				{
					buffer.append((char)((uint)unicodeChar >> 16));
					buffer.append((char)(unicodeChar & 65535));
					continue;
				}
				buffer.append((char)unicodeChar);
			}
			return buffer.ToString();
		}

		/// <summary>
		/// Translate a Unicode character array to a database character string
		/// </summary>
		/// <returns>
		/// A string of database characters
		/// </returns>
		/// <param name="text">
		/// The string to be converted
		/// </param>
		/// <exception cref="SQLException">
		/// Invalid character encountered 
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")] 
		public override sbyte[] toOracleString(string text)
		{
			int length = StringImpl.length(text);
			if (length == 0)
			{
				return new sbyte[0];
			}
			char[] chars = new char[length];
			StringImpl.getChars(text, 0x0, length, chars, 0x0);
			// Each input char yields at most two output bytes, so four bytes per char can never
			// overflow. The unused tail is trimmed at the end.
			sbyte[] result = new sbyte[length * 0x4];
			int position = 0x0;
			for (int index = 0x0; index < length; ++index)
			{
				int oracleChar;
				// Only a high surrogate followed by a low surrogate is consumed as a pair. A high
				// surrogate on its own is an error. A lone low surrogate falls through to the
				// single-char lookup.
				if (chars[index] >= 0xd800u && chars[index] < 0xdc00u)
				{
					if (index + 0x1 < length && chars[index + 0x1] >= 0xdc00u && chars[index + 0x1] <= 0xdfffu)
					{
						oracleChar = this.toOracleCharacter(chars[index], chars[index + 0x1]);
						++index;
					}
					else
					{
						SQLException exception = new SQLException("Cannot map Unicode to Oracle character.");
						throw exception;
					}
				}
				else
				{
					oracleChar = this.toOracleCharacter(chars[index], '\0');
				}
				// Codes with a zero high byte are written as one byte, and others as two bytes,
				// high byte first. So the output length depends on each mapping, not on the char
				// count.
				if (oracleChar >> 0x8 != 0)
				{
					result[position++] = (sbyte)(oracleChar >> 8);
					result[position++] = (sbyte)oracleChar;
					continue;
				}
				result[position++] = (sbyte)oracleChar;
			}
			if (position < result.Length)
			{
				sbyte[] trimmed = new sbyte[position];
				java.lang.System.arraycopy(result, 0, trimmed, 0, position);
				return trimmed;
			}
			return result;
		}

		/// <summary>
		/// Translate a Unicode character array to a database character string
		/// </summary>
		/// <returns>
		/// A string of database characters
		/// </returns>
		/// <param name="text">
		/// The string to be converted
		/// </param>
		public override sbyte[] toOracleStringWithReplacement(string text)
		{
			int length = StringImpl.length(text);
			if (length == 0)
			{
				return new sbyte[0];
			}
			char[] chars = new char[length];
			StringImpl.getChars(text, 0x0, length, chars, 0x0);
			sbyte[] result = new sbyte[length * 0x4];
			int oracleChar = 65535;
			int position = 0x0;
			for (int index = 0x0; index < length; ++index)
			{
				if (chars[index] >= 0xd800u && chars[index] < 0xdc00u)
				{
					if (index + 0x1 < length && chars[index + 0x1] >= 0xdc00u && chars[index + 0x1] <= 0xdfffu)
					{
						oracleChar = this.toOracleCharacterWithReplacement(chars[index], chars[index + 0x1]);
						++index;
					}
					else
					{
						// An unpaired high surrogate is written straight out as the two-byte
						// replacement, without a table lookup.
						result[position++] = (sbyte)(this.m_2ByteOraCharReplacement >> 8);
						result[position++] = (sbyte)this.m_2ByteOraCharReplacement;
						continue;
					}
				}
				else
				{
					oracleChar = this.toOracleCharacterWithReplacement(chars[index], '\0');
				}
				if (oracleChar >> 0x8 != 0)
				{
					result[position++] = (sbyte)(oracleChar >> 8);
					result[position++] = (sbyte)oracleChar;
					continue;
				}
				result[position++] = (sbyte)oracleChar;
			}
			if (position < result.Length)
			{
				sbyte[] trimmed = new sbyte[position];
				java.lang.System.arraycopy(result, 0, trimmed, 0, position);
				return trimmed;
			}
			return result;
		}

		public override void buildUnicodeToOracleMapping()
		{
			this.m_oraCharLevel1 = new int[256];
			this.m_oraCharSurrogateLevel = null;
			this.m_oraCharLevel2 = null;
			Vector mappings = new Vector(45055, BELOW_CJK);
			Hashtable surrogateRanges = new Hashtable();
			Hashtable level2Ranges = new Hashtable();
			int level2Offset = 0x0;
			int surrogateOffset = 0x0;
			for (int index = 0x0; index < 256; ++index)
			{
				this.m_oraCharLevel1[index] = -1;
			}
			// Every Oracle code from 0 to 65534 is tried. Codes that toUnicode rejects are skipped
			// through the caught exception. Pairs are stored as [unicode, oracle], in ascending
			// Oracle order.
			for (int oracleChar = 0x0; oracleChar < 65535; ++oracleChar)
			{
				try
				{
					int unicodeChar = this.toUnicode(oracleChar);
					int[] pair = new int[2];
					pair[0] = unicodeChar;
					pair[1] = oracleChar;
					mappings.addElement(pair);
					base.storeMappingRange(unicodeChar, surrogateRanges, level2Ranges);
				}
				catch (SQLException)
				{
				}
			}
			// Extra mappings are passed to storeMappingRange too, so that their table blocks are
			// counted before the arrays are allocated.
			if (this.extraUnicodeToOracleMapping != null)
			{
				int extraCount = this.extraUnicodeToOracleMapping.Length;
				for (int index = 0x0; index < extraCount; ++index)
				{
					int unicodeChar = this.extraUnicodeToOracleMapping[index][0x0];
					base.storeMappingRange(unicodeChar, surrogateRanges, level2Ranges);
				}
			}
			// Each non-null range entry stands for one 256-slot block. The two tables are sized
			// before allocation so that no array ever has to grow while it is filled.
			Enumeration keys = surrogateRanges.keys();
			int surrogateSize = 0x0;
			int level2Size = 0x0;
			while (keys.hasMoreElements())
			{
				object key = keys.nextElement();
				char[] range = (char[])surrogateRanges.get(key);
				if (range != null)
				{
					surrogateSize = 256 + surrogateSize;
				}
			}
			keys = level2Ranges.keys();
			while (keys.hasMoreElements())
			{
				object key = keys.nextElement();
				char[] range = (char[])level2Ranges.get(key);
				if (range != null)
				{
					level2Size = 256 + level2Size;
				}
			}
			if (surrogateSize != 0)
			{
				this.m_oraCharSurrogateLevel = new int[surrogateSize];
			}
			if (level2Size != 0)
			{
				this.m_oraCharLevel2 = new char[level2Size];
			}
			for (int index = 0x0; index < surrogateSize; ++index)
			{
				this.m_oraCharSurrogateLevel[index] = -1;
			}
			for (int index = 0x0; index < level2Size; ++index)
			{
				this.m_oraCharLevel2[index] = '\uffff';
			}
			for (int index = 0x0; index < mappings.size(); ++index)
			{
				int[] pair = (int[])mappings.elementAt(index);
				int byte1 = pair[0x0] >> 0x18 & 255;
				int byte2 = (pair[0x0] >> 0x10 & 255);
				int byte3 = (pair[0x0] >> 0x8 & 255);
				int byte4 = (pair[0x0] & 255);
				// A top byte from 0xD8 to 0xDB means the value packs a high surrogate in its upper
				// 16 bits, so it goes through the surrogate levels. Other values use only their
				// low 16 bits.
				if (byte1 >= 0xd8 && byte1 < 0xdc)
				{
					if (this.m_oraCharLevel1[byte1] == -1)
					{
						this.m_oraCharLevel1[byte1] = surrogateOffset;
						surrogateOffset = 256 + surrogateOffset;
					}
					if (this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] == -1)
					{
						this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] = surrogateOffset;
						surrogateOffset = 256 + surrogateOffset;
					}
					if (this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] + byte3] == -1)
					{
						// The third surrogate hop hands out m_oraCharLevel2 blocks, so
						// level2Offset is shared by surrogate and BMP entries.
						this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] + byte3] = level2Offset;
						level2Offset = 256 + level2Offset;
					}
					// Only an empty slot is filled. When several Oracle codes map to the same
					// Unicode value, the first one seen wins, which is the lowest Oracle code.
					if (this.m_oraCharLevel2[this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] + byte3] + byte4] == 65535U)
					{
						this.m_oraCharLevel2[this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] + byte3] + byte4] = (char)((pair[0x1] & 65535));
						continue;
					}
					continue;
				}
				if (this.m_oraCharLevel1[byte3] == -1)
				{
					this.m_oraCharLevel1[byte3] = level2Offset;
					level2Offset = 256 + level2Offset;
				}
				if (this.m_oraCharLevel2[this.m_oraCharLevel1[byte3] + byte4] == 65535U)
				{
					this.m_oraCharLevel2[this.m_oraCharLevel1[byte3] + byte4] = (char)((pair[0x1] & 65535));
				}
			}
			if (this.extraUnicodeToOracleMapping != null)
			{
				int extraCount = this.extraUnicodeToOracleMapping.Length;
				for (int index = 0x0; index < extraCount; ++index)
				{
					int unicodeChar = this.extraUnicodeToOracleMapping[index][0x0];
					int byte1 = (int)((uint)unicodeChar >> 0x18 & 255U);
					int byte2 = (int)((uint)unicodeChar >> 0x10 & 255U);
					int byte3 = (int)((uint)unicodeChar >> 0x8 & 255U);
					int byte4 = (unicodeChar & 255);
					if (byte1 >= 0xd8 && byte1 < 0xdc)
					{
						if (this.m_oraCharLevel1[byte1] == -1)
						{
							this.m_oraCharLevel1[byte1] = surrogateOffset;
							surrogateOffset = 256 + surrogateOffset;
						}
						if (this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] == -1)
						{
							this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] = surrogateOffset;
							surrogateOffset = 256 + surrogateOffset;
						}
						if (this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] + byte3] == -1)
						{
							this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] + byte3] = level2Offset;
							level2Offset = 256 + level2Offset;
						}
						// Extra mappings are written without checking the slot, so they override
						// any generated mapping for the same Unicode value.
						this.m_oraCharLevel2[this.m_oraCharSurrogateLevel[this.m_oraCharSurrogateLevel[this.m_oraCharLevel1[byte1] + byte2] + byte3] + byte4] = (char)((this.extraUnicodeToOracleMapping[index][0x1] & 65535));
						continue;
					}
					if (this.m_oraCharLevel1[byte3] == -1)
					{
						this.m_oraCharLevel1[byte3] = level2Offset;
						level2Offset = 256 + level2Offset;
					}
					this.m_oraCharLevel2[this.m_oraCharLevel1[byte3] + byte4] = (char)((this.extraUnicodeToOracleMapping[index][0x1] & 65535));
				}
			}
			return ;
		}

		/// <summary>
		/// Find all of the oracle characters in the database character set and
		/// add each with its Unicode character to the given vector.
		/// </summary>
		/// <param name="codepoints">
		/// The array to put the results in
		/// </param>
		public override void extractCodepoints(Vector codepoints)
		{
			// This scan includes 65535. Each pair is stored as [oracle, unicode], the reverse
			// order of the internal list in buildUnicodeToOracleMapping.
			for (int oracleChar = 0x0; oracleChar <= 65535; ++oracleChar)
			{
				try
				{
					int[] pair = new int[2];
					pair[0x0] = oracleChar;
					pair[0x1] = this.toUnicode(oracleChar);
					codepoints.addElement(pair);
				}
				catch (SQLException)
				{
				}
			}
			return ;
		}

		/// <summary>
		/// If there are special mappings apart from the ones that are generated here,
		/// they should be added here. In case of AL32UTF8 a few mappings are generated
		/// automatically - whereas some have been added by Oracle. Hence the need to
		/// add extra mappings for this character set.
		/// </summary>
		/// <param name="mappings">
		/// The vector to hold the extra mappings.
		/// </param>
		public override void extractExtraMappings(Vector mappings)
		{
			if (this.extraUnicodeToOracleMapping == null)
			{
				return ;
			}
			for (int index = 0x0; index < this.extraUnicodeToOracleMapping.Length; ++index)
			{
				// Each pair is copied as [unicode, oracle] into a new array, so callers do not
				// share the rows of extraUnicodeToOracleMapping.
				int[] pair = new int[2];
				pair[0x0] = this.extraUnicodeToOracleMapping[index][0x0];
				pair[0x1] = this.extraUnicodeToOracleMapping[index][0x1];
				mappings.addElement(pair);
			}
			return ;
		}

		public override bool hasExtraMappings()
		{
			if (this.extraUnicodeToOracleMapping == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Get the one byte replacement character
		/// </summary>
		/// <returns>
		/// The replacement character
		/// </returns>
		public override char getOraChar1ByteRep()
		{
			return this.m_1ByteOraCharReplacement;
		}

		/// <summary>
		/// Get the two byte replacement character
		/// </summary>
		/// <returns>
		/// The replacement character
		/// </returns>
		public override char getOraChar2ByteRep()
		{
			return this.m_2ByteOraCharReplacement;
		}

		/// <summary>
		/// Get the UCS2 replacement character
		/// </summary>
		/// <returns>
		/// The replacement character
		/// </returns>
		public override int getUCS2CharRep()
		{
			return this.m_ucsCharReplacement;
		}

		/// <summary>
		/// Indexed by the high byte of an Oracle code. Each entry is a block offset into
		/// m_ucsCharLevel2, or 65535 when there is no block.
		/// </summary>
		public char[] m_ucsCharLevel1;
		/// <summary>
		/// Entries are Unicode values, possibly packed surrogate pairs, or -1 when the code is
		/// unmapped.
		/// </summary>
		public int[] m_ucsCharLevel2;
		public int m_ucsCharReplacement;
		/// <summary>
		/// 256 entries. Each is an offset into m_oraCharLevel2 for BMP values, or into
		/// m_oraCharSurrogateLevel for high bytes 0xD8 to 0xDB, or -1.
		/// </summary>
		public int[] m_oraCharLevel1;
		public int[] m_oraCharSurrogateLevel;
		public char[] m_oraCharLevel2;
		public char m_1ByteOraCharReplacement;
		public char m_2ByteOraCharReplacement;
		[JavaFlags(0x18)] public const int ORACHARMASK = 0xff;
		[JavaFlags(0x18)] public const int UCSCHARWIDTH = 0x10;
		[JavaFlags(0x18)] public const int ORACHARWIDTH = 0x10;
		[JavaFlags(0x18)] public const int BYTEWIDTH = 0x8;
		[JavaFlags(0x18)] public const int BELOW_CJK = 0x2fff;
		[JavaFlags(0x18)] public const short MAX_7BIT = 0x7f;
		// Value lost; no caller determines it.
		[JavaFlags(0xC)] public static int MAXLIMIT;
	}
}
