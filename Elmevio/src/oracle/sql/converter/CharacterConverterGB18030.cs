/*
 * Converts between Unicode text and a GB18030-style database encoding of one, two and four bytes,
 * in a strict form that throws SQLException on unmappable input and a replacement form that
 * substitutes the inherited replacement characters. toUnicodeString and toOracleString walk the
 * text, split or join four-byte sequences and surrogate pairs, and hand each character to the
 * per-character converters. One- and two-byte codes go through the inherited two-level tables.
 * Four-byte codes become a linear index via bMPLinear and are either computed by formula
 * (supplementary planes) or looked up in the shared range table gbMapping. Both gbMapping and the
 * inherited tables must be filled before any conversion runs.
 */
#pragma warning disable 1591
namespace oracle.sql.converter
{
	using ArrayStoreException = java.lang.ArrayStoreException;
	using CloneNotSupportedException = java.lang.CloneNotSupportedException;
	using ClassCastException = java.lang.ClassCastException;
	using System;
	using DataTruncation = java.sql.DataTruncation;
	using NegativeArraySizeException = java.lang.NegativeArraySizeException;
	using SQLException = java.sql.SQLException;
	using StringIndexOutOfBoundsException = java.lang.StringIndexOutOfBoundsException;
	using StringBuffer = java.lang.StringBuffer;
	using Vector = java.util.Vector;

	public class CharacterConverterGB18030 : CharacterConverter12Byte
	{
			// Value lost; no caller determines it.
			public static int MAXLIMIT;

			public const int BMPSTART = -2127527632;

			public const int BMPEND = -2077121479;

			/// <summary>
			/// Raw bMPLinear values before subtraction; subtracting GBBMPSTART makes the first
			/// four-byte sequence index 0, and the span GBBMPEND - GBBMPSTART = 39419 fits in the
			/// char that searchgbMapping takes.
			/// </summary>
			public const int GBBMPSTART = 1687218;

			public const int GBBMPEND = 1726637;

			/// <summary>
			/// The Unicode supplementary range 0x10000..0x10FFFF; a surrogate pair always decodes
			/// into it because each half contributes 10 bits above 0x10000.
			/// </summary>
			public const int USURSTART = 65536;

			public const int USUREND = 1114111;

			/// <summary>
			/// GBSUREND - GBSURSTART = 1048575 equals USUREND - USURSTART, so supplementary code
			/// points map one to one onto consecutive linear values.
			/// </summary>
			public const int GBSURSTART = 1876218;

			public const int GBSUREND = 2924793;

			// Value lost; no caller determines it.
			public static char[][] gbMapping;


		public CharacterConverterGB18030()
		{
			// Only sets the inherited group identifier; no mapping table is built here.
			m_groupId = 9;
		}

		/// <summary>
		/// Takes a packed code (one, two, or four big-endian bytes in one int) and returns a BMP
		/// code point, or for supplementary characters a high surrogate in the upper 16 bits and a
		/// low surrogate in the lower 16; throws SQLException when no mapping exists.
		/// </summary>
		public override int toUnicode(int param0)
		{
				int ucsChar;

				// Linear indexes from 189000 (GBSURSTART - GBBMPSTART) up are computed by formula
				// rather than looked up.
				// Example: linear 189000 gives 1752754 + 189000 - 1876218 = 65536, which is packed
				// as 0xD800DC00.
				if (this.bMPLinear(param0) >= GBSURSTART - GBBMPSTART)
				{
					ucsChar = 1752754 + this.bMPLinear(param0) - GBSURSTART;
					// The high half is (ucs - 0x10000) >> 10 joined with 0xD800; the low half
					// keeps the bottom 10 bits joined with 0xDC00, which works because 0x10000 has
					// none of those bits set.
					return ((ucsChar - USURSTART >> 10 | 55296) << 16 | (ucsChar & 1023 | 56320));
				}
				SQLException ex;
				// A nonzero byte above the low 16 bits marks a four-byte code below the
				// supplementary start, which is resolved through gbMapping; 0 from that search
				// means unmapped.
				if (param0 >> 16 != 0)
				{
					ucsChar = this.bMPOracle2Unicode(param0);
					

					if (ucsChar == 0)
					{
						ex = new SQLException("Cannot map Oracle character to Unicode.");

						
						throw ex;
					}
					else
					{
						return ucsChar;
					}
				}
				else
				{
					// The high byte selects a block base in m_ucsCharLevel1 (65535 means no block)
					// and the low byte indexes that block in m_ucsCharLevel2, where -1 marks an
					// unmapped slot; a one-byte code has high byte 0.
					int j = param0 >> 8 & 255, k = param0 & 255, result;
					if (m_ucsCharLevel1[j] != 65535 && m_ucsCharLevel2[m_ucsCharLevel1[j] + k] != -1)
						result = m_ucsCharLevel2[m_ucsCharLevel1[j] + k];
					else
					{
						ex = new SQLException("Cannot map Oracle character to Unicode.");


                    throw ex;
                    
                    
                }
                
                return result;
            }
        }

        /// <summary>
        /// Same decoding as toUnicode, but unmappable codes return m_ucsCharReplacement instead of
        /// throwing.
        /// </summary>
        public override int toUnicodeWithReplacement(int param0)
        {
            if (this.bMPLinear(param0) >= GBSURSTART - GBBMPSTART)
            {
                int ucsChar = 1752754 + this.bMPLinear(param0) - GBSURSTART;
                
                // Surrogates
                return ((ucsChar - USURSTART >> 10 | 55296) << 16 | (ucsChar & 1023 | 56320));
            }
            else
            {
                if (param0 >> 16 != 0)
                {
                    int ucsChar = this.bMPOracle2Unicode(param0);
                    if (ucsChar == 0)
                    {
                        ucsChar = m_ucsCharReplacement;
                    }
                    return ucsChar;
                }
                else
                {
                    int j = param0 >> 8 & 255, k = param0 & 255, result;
                    if (m_ucsCharLevel1[j] != 65535 && m_ucsCharLevel2[m_ucsCharLevel1[j] + k] != -1)
                        result = m_ucsCharLevel2[m_ucsCharLevel1[j] + k];
                    else
                    {
                        result = m_ucsCharReplacement;
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Maps one UTF-16 unit (param1 == 0) or a surrogate pair (param0 high, param1 low) to a
        /// packed database code, throwing SQLException when nothing matches; a zero second argument
        /// is what selects the single-unit path.
        /// </summary>
        public virtual int toOracleCharacterGB(char param0, char param1)
        {
            if (param1 != 0)
            {
                // Example: D800 DC00 gives 65536, linear index 1876218 + 0 - 1687218 = 189000, and
                // bMPunLinear(189000) yields bytes 90 30 81 30 packed into one int.
                int ucsChar = ((1023 & param0) << 10 | param1 & 1023) + USURSTART, result;
                SQLException ex;
                if (ucsChar >= USURSTART && ucsChar <= USUREND)
                {
                    result = this.bMPunLinear(GBSURSTART + (ucsChar - USURSTART) - GBBMPSTART);
                    return result;
                }
                else
                {
                    ex = new SQLException("Cannot map Unicode to Oracle character.");
                    

                    throw ex;

                    
                }
            }
            else
            {
                int i = param0 >> 8 & 255, j = param0 & 255, result2;
                // Reverse tables: m_oraCharLevel1 uses -1 for no block and m_oraCharLevel2 uses
                // 65535 for an unmapped slot; & 65535 keeps only 16 bits. Characters missing from
                // the tables fall back to the four-byte range search.
                if (m_oraCharLevel1[i] != -1 && m_oraCharLevel2[m_oraCharLevel1[i] + j] != 65535)
                    result2 = m_oraCharLevel2[m_oraCharLevel1[i] + j] & 65535;
                else
                {
                    result2 = this.bMPUnicode2Oracle(param0);
					
					
                    if (result2 == 0)
                    {
                        SQLException ex2 = new SQLException("Cannot map Unicode to Oracle character.");


                        throw ex2;
	                }
				}
				return result2;
            }
		}

		/// <summary>
		/// Like toOracleCharacterGB but never throws: unmapped input yields the two-byte
		/// replacement, except single units at or below BELOW_CJK, which get the one-byte
		/// replacement.
		/// </summary>
		public virtual int toOracleCharacterWithReplacementGB(char param0, char param1)
		{
				if (param1 != 0)
				{
						int ucsChar = ((1023 & param0) << 10 | param1 & 1023) + USURSTART;
						if (ucsChar >= USURSTART && ucsChar <= USUREND)
						{
								int result2 = this.bMPunLinear(GBSURSTART + (ucsChar - USURSTART) - GBBMPSTART);
								return result2;
						}
						else
						{
								int result = m_2ByteOraCharReplacement;
								return result;
						}
				}
				else
				{
						int j = param0 >> 8 & 255, k = param0 & 255, result3;
						if (m_oraCharLevel1[j] != -1 && m_oraCharLevel2[m_oraCharLevel1[j] + k] != 65535)
								result3 = m_oraCharLevel2[m_oraCharLevel1[j] + k] & 65535;
						else
						{
								result3 = this.bMPUnicode2Oracle(param0);
								
								if (result3 == 0)
								{
										if (param0 > BELOW_CJK)
										{
												int result2 = m_2ByteOraCharReplacement;
												return result2;
										}
										else
										{
												int result = m_1ByteOraCharReplacement;
												return result;
										}
								}
						}
						return result3;
				}
		}

		/// <summary>
		/// Decodes param2 bytes from offset param1. A byte up to 127 is one code; a lead byte
		/// followed by 48..57 starts a four-byte code whose next two bytes must be 129..254 and
		/// 48..57; any other lead byte pairs with the next byte. Truncated or malformed sequences
		/// throw SQLException.
		/// </summary>
		public override string toUnicodeString(sbyte[] param0, int param1, int param2)
		{
				int len = param1 + param2;
				// param2 bounds the UTF-16 units produced, because every branch consumes at least
				// as many bytes as it appends chars.
				StringBuffer buffer = new StringBuffer(param2);
				for (int i = param1; i < len; )
				{
						int curr = param0[i] & 255;
						if (curr > 127)
						{
								SQLException ex;
								if (i + 1 < len)
								{
										// Lead bytes 128 and 255 fail this test and fall to the
										// two-byte branch.
										if ((param0[i] & 255) >= 129 && (param0[i] & 255) <= 254 && (param0[i + 1] & 255) >= 48 && (param0[i + 1] & 255) <= 57)
										{
												if (i + 3 < len && (param0[i + 2] & 255) >= 129 && (param0[i + 2] & 255) <= 254 && (param0[i + 3] & 255) >= 48 && (param0[i + 3] & 255) <= 57)
												{
														// Example: bytes 81 30 82 32 pack to 0x81308232,
														// which bMPLinear turns into index 12.
														curr = (param0[i] & 255) << 24 | (param0[i + 1] & 255) << 16 | (param0[i + 2] & 255) << 8 | param0[i + 3] & 255;
														i += 4;
														int ucsChar = toUnicode(curr);
														if (ucsChar >> 16 == 0)
														{
																buffer.append((char) ucsChar);
														}
														else
														{
																// must be surrogates
																buffer.append((char) (ucsChar >> 16 & 65535));
																buffer.append((char) (ucsChar & 65535));
														}
												}
												else
												{
														ex = new SQLException("Cannot map Oracle character to Unicode.");
														throw ex;
												}
										}
										else
										{
												// Unlike the other reads, the lead byte is not
												// masked with 255 before shifting, so its
												// sign-extended bits are left to HIBYTEMASK.
												curr = param0[i] << 8 & HIBYTEMASK | param0[i + 1] & 255;
												buffer.append((char) toUnicode(curr));
												i += 2;
										}
								}
								else
								{
										ex = new SQLException("Cannot map Oracle character to Unicode.");
										throw ex;
								}
						}
						else
						{
								buffer.append((char) toUnicode(curr));
								i += 1;
						}
				}
				return buffer.ToString();
		}

		/// <summary>
		/// Same scan as toUnicodeString, but malformed input becomes m_ucsCharReplacement: a lead
		/// and digit byte without a valid second half skips four bytes (or to the end), and a final
		/// lone lead byte skips one.
		/// </summary>
		public override string toUnicodeStringWithReplacement(sbyte[] param0, int param1, int param2)
		{
				int len = param1 + param2;
				StringBuffer buffer = new StringBuffer(param2);
				for (int i = param1; i < len; )
				{
						int curr = param0[i] & 255;
						if (curr > 127)
						{
								if (i + 1 < len)
								{
										if ((param0[i] & 255) >= 129 && (param0[i] & 255) <= 254 && (param0[i + 1] & 255) >= 48 && (param0[i + 1] & 255) <= 57)
										{
												if (i + 3 < len && (param0[i + 2] & 255) >= 129 && (param0[i + 2] & 255) <= 254 && (param0[i + 3] & 255) >= 48 && (param0[i + 3] & 255) <= 57)
												{
														curr = (param0[i] & 255) << 24 | (param0[i + 1] & 255) << 16 | (param0[i + 2] & 255) << 8 | param0[i + 3] & 255;
														i += 4;
														int ucsChar = toUnicodeWithReplacement(curr);
														if (ucsChar >> 16 == 0)
														{
																buffer.append((char) ucsChar);
														}
														else
														{
																// must be surrogates
																buffer.append((char) (ucsChar >> 16 & 65535));
																buffer.append((char) (ucsChar & 65535));
														}
												}
												else
												{
														buffer.append((char) m_ucsCharReplacement);
														i += 4;
												}
										}
										else
										{
												curr = param0[i] << 8 & HIBYTEMASK | param0[i + 1] & 255;
												buffer.append((char) toUnicodeWithReplacement(curr));
												i += 2;
										}
								}
								else
								{
										buffer.append((char) m_ucsCharReplacement);
										i += 1;
								}
						}
						else
						{
								buffer.append((char) toUnicodeWithReplacement(curr));
								i += 1;
						}
				}
				return buffer.ToString();
		}

		/// <summary>
		/// Encodes a string, throwing SQLException on an unpaired high surrogate or an unmappable
		/// character; each code is written big-endian in 4, 2 or 1 bytes depending on which upper
		/// bytes are nonzero.
		/// </summary>
		public override sbyte[] toOracleString(string param0)
		{
			sbyte[] result;

				int len = (param0).Length;
				if (len == 0)
				{
						result = new sbyte[0];

						
						return result;
				}
				else
				{
						char[] inchars = new char[len];
						System.Array.Copy(param0.ToCharArray(), 0, inchars, 0, len);
						// Four bytes per UTF-16 unit is the most any unit or pair can produce, so
						// the buffer never needs to grow.
						sbyte[] buffer = new sbyte[len * 4];
						int bufLen = 0;
						int oraChar;
						for (int j = 0; j < len; j++)
						{
								if (inchars[j] >= 55296u && inchars[j] < 56320u)
								{
										if (j + 1 < (param0).Length && inchars[j + 1] >= 56320u && inchars[j + 1] <= 57343u)
										{
												// For a pair the replacement variant returns the
												// same code as the strict one, since the 10-bit
												// halves always put the code point inside
												// USURSTART..USUREND.
												oraChar = toOracleCharacterWithReplacementGB(inchars[j], inchars[j + 1]);
												j++;
										}
										else
										{
												SQLException ex = new SQLException("Cannot map Unicode to Oracle character.");
												throw ex;
										}
								}
								else
								{
										oraChar = toOracleCharacterGB(inchars[j], '\0');
								}
								if (oraChar >> 16 != 0)
								{
										buffer[bufLen++] = (sbyte) (oraChar >> 24);
										buffer[bufLen++] = (sbyte) (oraChar >> 16);
										buffer[bufLen++] = (sbyte) (oraChar >> 8);
										buffer[bufLen++] = (sbyte) oraChar;
								}
								else if (oraChar >> 8 != 0)
								{
										buffer[bufLen++] = (sbyte) (oraChar >> 8);
										buffer[bufLen++] = (sbyte) oraChar;
								}
								else
								{
										buffer[bufLen++] = (sbyte) oraChar;
								}
						}
						// Trims to the bytes actually written; an exact fill returns the work
						// buffer itself.
						if (bufLen < buffer.Length)
						{
								sbyte[] retVal = new sbyte[bufLen];
								java.lang.System.arraycopy(buffer, 0, retVal, 0, bufLen);
								result = retVal;
								
								
								return result;
						}
						else
						{
								result = buffer;
								
								
								return result;
						}
				}
		}

		/// <summary>
		/// Replacement counterpart of toOracleString: an unpaired high surrogate emits the two-byte
		/// replacement and every other unit goes through toOracleCharacterWithReplacementGB, so no
		/// mapping failure throws.
		/// </summary>
		public override sbyte[] toOracleStringWithReplacement(string param0)
		{
				sbyte[] result;
				int len = (param0).Length;
				if (len == 0)
				{
						result = new sbyte[0];
						return result;
				}
				else
				{
						char[] inchars = new char[len];
						System.Array.Copy(param0.ToCharArray(), 0, inchars, 0, len);
						sbyte[] buffer = new sbyte[len * 4];
						int bufLen = 0;
						for (int j = 0; j < len; j++)
						{
								int oraChar;
								if (inchars[j] >= 55296u && inchars[j] <= 56319u)
								{
										if (j + 1 < (param0).Length && inchars[j + 1] >= 56320u && inchars[j + 1] <= 57343u)
										{
												oraChar = toOracleCharacterWithReplacementGB(inchars[j], inchars[j + 1]);
												j++;
										}
										else
										{
												// The two replacement bytes are written directly, so
												// continue skips the width logic below.
												buffer[bufLen++] = (sbyte) (m_2ByteOraCharReplacement >> 8);
												buffer[bufLen++] = (sbyte) m_2ByteOraCharReplacement;
												continue;
										}
								}
								else
								{
										oraChar = toOracleCharacterWithReplacementGB(inchars[j], '\0');
								}
								if (oraChar >> 16 != 0)
								{
										buffer[bufLen++] = (sbyte) (oraChar >> 24);
										buffer[bufLen++] = (sbyte) (oraChar >> 16);
										buffer[bufLen++] = (sbyte) (oraChar >> 8);
										buffer[bufLen++] = (sbyte) oraChar;
								}
								else if (oraChar >> 8 != 0)
								{
										buffer[bufLen++] = (sbyte) (oraChar >> 8);
										buffer[bufLen++] = (sbyte) oraChar;
								}
								else
								{
										buffer[bufLen++] = (sbyte) oraChar;
								}
						}
						if (bufLen < buffer.Length)
						{
								sbyte[] retVal = new sbyte[bufLen];
								java.lang.System.arraycopy(buffer, 0, retVal, 0, bufLen);
								result = retVal;
								return result;
						}
						else
						{
								result = buffer;
								return result;
						}
				}
		}

		/// <summary>
		/// Joins a high and low surrogate into a code point, each supplying 10 bits above 0x10000.
		/// </summary>
		private int surrogateUtf16ToUcs4(char param0, char param1)
		{
				return ((1023 & param0) << 10 | param1 & 1023) + USURSTART;
		}

		/// <summary>
		/// Inverse of surrogateUtf16ToUcs4, packing the high surrogate in the upper 16 bits and the
		/// low one in the lower 16.
		/// </summary>
		private int surrogateUcs4ToUtf16(int param0)
		{
				return (param0 - USURSTART >> 10 | 55296) << 16 | (param0 & 1023 | 56320);
		}

		//Use last level mapping to get gb from unicode
		private int bMPUnicode2Oracle(char param0)
		{
				// searchgbMapping answers a linear index here, which bMPunLinear turns back into a
				// packed four-byte code; 0 means no range matched.
				int i = this.searchgbMapping(param0, true);
				if (i == -1)
				{
						return 0;
				}
				else
				{
						return this.bMPunLinear(i);
				}
		}

		//Use last level mapping to get unicode from gb
		private int bMPOracle2Unicode(int param0)
		{
				// The linear index is narrowed to char before the search; the result is a code
				// point, with 0 meaning no range matched.
				int i = this.searchgbMapping((char) this.bMPLinear(param0), false);
				if (i == -1)
				{
						return 0;
				}
				else
				{
						return i;
				}
		}

		/// <summary>
		/// Reads the four bytes as mixed-radix digits (radix 10, 126, 10 for the lower three) and
		/// subtracts GBBMPSTART; the byte offsets 129 and 48 are not removed per digit because they
		/// cancel inside GBBMPSTART.
		/// </summary>
		private int bMPLinear(int param0)
		{
				return (((param0 >> 24 & 255) * 10 + (param0 >> 16 & 255)) * 126 + (param0 >> 8 & 255)) * 10 + (param0 & 255) - GBBMPSTART;
		}

        /// <summary>
        /// Inverse of bMPLinear: peels digits off lowest first and adds back the offsets 48 and
        /// 129. Example: 0 gives bytes 81 30 81 30, and 12 gives 81 30 82 32.
        /// </summary>
        private int bMPunLinear(int param0)
        {
            int bmpChar = 0;
            bmpChar = (48 + param0 % 10 & 255);
            param0 /= 10;
            bmpChar += (129 + param0 % 126 & 255) << 8;
            param0 /= 126;
            bmpChar += (48 + param0 % 10 & 255) << 16;
            param0 /= 10;
            bmpChar += (129 + param0 & 255) << 24;
            return bmpChar;
        }

        /// <summary>
        /// Binary search over gbMapping rows holding a Unicode range in columns 0-1 and the
        /// matching linear range in columns 2-3; param1 true searches Unicode and answers linear,
        /// false does the reverse. The answer is the offset inside the matched range plus the other
        /// range's start, or -1 when no row covers the value. Rows must be sorted ascending in the
        /// searched columns.
        /// </summary>
        private int searchgbMapping(char param0, bool param1)
        {
            int offSetIn, offSetOut, result;
            if (param1)
            {
                offSetIn = 1;
                offSetOut = 0;
                result = 2;
            }
            else
            {
                offSetIn = 3;
                offSetOut = 2;
                result = 0;
            }
            for (int low = 0, high = gbMapping.Length; high >= low; )
            {
                int i = (high + low) / 2;
                if ((int)param0 >= (int)gbMapping[i][offSetOut] && (int)param0 <= (int)gbMapping[i][offSetIn])
                {
                    return (param0 - gbMapping[i][offSetOut] + gbMapping[i][result]);
                }

                if (param0 < gbMapping[i][offSetOut])
                    high = i - 1;
                else if (param0 > gbMapping[i][offSetIn])
                    low = i + 1;
            }
            return -1;
        }


        /// <summary>
        /// Collects [code, unicode] pairs for every code 0..65535 that toUnicode maps. These values
        /// always use the two-level tables, since their upper 16 bits are zero and bMPLinear gives
        /// them a negative index; unmappable codes are dropped through the caught SQLException.
        /// </summary>
        public override void extractCodepoints(Vector param0)
        {
            for (int i = 0; i <= 65535; i++)
            {
                try
                {
                    int[] pair = new int[2];
                    pair[0] = i;
                    pair[1] = (char)toUnicode(i);
					param0.addElement(pair);
                }
                catch (SQLException)
                {
					// Do not add result to output.
				}
			}
		}

		/// <summary>
		/// Copies the first two columns of each extraUnicodeToOracleMapping row into mappings as
		/// new arrays; a null table leaves mappings unchanged.
		/// </summary>
		public override void extractExtraMappings(Vector mappings)
		{
				if (extraUnicodeToOracleMapping == null)
				{
						return;
				}
				for (int i = 0; i < extraUnicodeToOracleMapping.Length; i++)
				{
						int[] pair = new int[2];
						pair[0] = extraUnicodeToOracleMapping[i][0];
						pair[1] = extraUnicodeToOracleMapping[i][1];
						mappings.addElement(pair);
				}
		}

		/// <summary>
		/// True for any non-null table, even one with no rows.
		/// </summary>
		public override bool hasExtraMappings()
		{
				if (extraUnicodeToOracleMapping == null)
				{
						return false;
				}
				else
				{
						return true;
				}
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

        #region For testing only
        /// <summary>
        /// Prints linear round trips and sample conversions to the console and asserts nothing; the
        /// surrogate lines call toOracleCharacter and toOracleCharacterWithReplacement rather than
        /// the GB-suffixed methods above.
        /// </summary>
        public static void main(string[] param0)
        {
            CharacterConverterGB18030 t = new CharacterConverterGB18030();
            CharacterConverterGB18030 LocalThis = t;


            System.Console.WriteLine(LocalThis.bMPLinear(BMPSTART));
            System.Console.WriteLine(LocalThis.bMPunLinear(LocalThis.bMPLinear(BMPSTART)));
            System.Console.WriteLine(LocalThis.bMPLinear(-1875869392));
            System.Console.WriteLine(LocalThis.bMPunLinear(LocalThis.bMPLinear(-1875869392)));

            System.Console.WriteLine(LocalThis.bMPUnicode2Oracle('\x0080'));
            System.Console.WriteLine(LocalThis.bMPOracle2Unicode(-2127525063));

            // Test surrogates
            System.Console.WriteLine((int)LocalThis.toOracleCharacterWithReplacement('\xD800', '\xDC00'));

            System.Console.WriteLine((int)LocalThis.toOracleCharacterWithReplacement('\xDBFF', '\xDFFF'));

            // JDBC versions
            System.Console.WriteLine((int)LocalThis.toOracleCharacter('\xD800', '\xDC00'));

            System.Console.WriteLine((int)LocalThis.toOracleCharacter('\xDBFF', '\xDFFF'));

            System.Console.WriteLine(LocalThis.toUnicode(-1875869392));
            System.Console.WriteLine(LocalThis.toUnicode(-483222987));


        }
        #endregion
    }
} // namespace oracle.sql.converter
#pragma warning restore 1591
