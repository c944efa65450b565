/*
 * Converts between a single-byte character set and UTF-16 text. Strict methods throw
 * java.sql.SQLException on an unmapped character, and lenient methods substitute a replacement.
 * Decoding looks each byte up directly in m_ucsChar. Encoding walks multi-level tables that
 * buildUnicodeToOracleMapping derives from m_ucsChar plus the inherited
 * extraUnicodeToOracleMapping, so those tables must be built before any toOracle method runs. The
 * string encoders call the per-character lookups and trim an oversized output buffer, while
 * extractCodepoints and extractExtraMappings export the mappings as two-element int arrays.
 */
using System;

namespace oracle.sql.converter
{
    public class CharacterConverter1Byte : oracle.sql.converter.CharacterConverter
    {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int ORACHARMASK = 0xff;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int UCSCHARWIDTH = 0x10;
        /// <summary>
        /// Unicode value used in place of a byte whose m_ucsChar entry is -1; it is also what
        /// getUCS2CharRep returns.
        /// </summary>
        public int m_ucsReplacement;
        /// <summary>
        /// Decode table indexed by byte value, so it needs at least 256 entries. Each entry is a
        /// UTF-16 unit, a surrogate pair packed as high unit &lt;&lt; 16 | low unit, or -1 for no
        /// mapping; a packed pair has its top bit set and so is negative as an int.
        /// </summary>
        public int[] m_ucsChar;
        /// <summary>
        /// 256 entries indexed by the high byte of a BMP unit or of a high surrogate. Each holds
        /// the start of a 256-entry block, in m_oraCharLevel2 for BMP units or in
        /// m_oraCharSurrogateLevel for high bytes 0xD8 to 0xDB; 65535 marks an empty slot.
        /// </summary>
        public char[] m_oraCharLevel1;
        /// <summary>
        /// Blocks of 256 for the middle steps of a surrogate lookup: the first step is indexed by
        /// the high surrogate's low byte, the second by the low surrogate's high byte, whose values
        /// are block starts in m_oraCharLevel2. 65535 marks an empty slot.
        /// </summary>
        public char[] m_oraCharSurrogateLevel;
        /// <summary>
        /// Leaf blocks of 256, indexed by block start plus the last byte of the unit; each entry is
        /// the single-byte code, or -1 if none.
        /// </summary>
        public int[] m_oraCharLevel2;
        /// <summary>
        /// Byte written by the lenient encoders for any character the tables cannot map.
        /// </summary>
        public sbyte m_oraCharReplacement;
        public CharacterConverter1Byte()
        {
            m_groupId = 0;
        }

        /// <summary>
        /// Throws when the entry is -1; a packed surrogate pair comes back as one negative int.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual int toUnicode(sbyte oraChar)
        {
            // & 0xff turns a negative sbyte into its unsigned index, so (sbyte)-56 reads entry
            // 200.
            int ucsChar = m_ucsChar[(oraChar & 0xff)];
            if ((ucsChar == -1))
            {
                throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
            }
            return ucsChar;
        }

        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual int toUnicodeWithReplacement(sbyte oraChar)
        {
            int ucsChar = m_ucsChar[(oraChar & 0xff)];
            if ((ucsChar == -1))
            {
                return m_ucsReplacement;
            }
            return ucsChar;
        }

        /// <summary>
        /// Reads the tables that buildUnicodeToOracleMapping fills, so calling it before that build
        /// dereferences null arrays.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual sbyte toOracleCharacter(char highChar, char lowChar)
        {
            int oraChar = -1;
            int byte1;
            int byte2;
            // A non-zero lowChar means highChar and lowChar form a surrogate pair; zero means
            // highChar alone is a BMP unit, since a low surrogate is never zero.
            if ((lowChar != 0))
            {
                byte1 = ((highChar >> 8) & 0xff);
                byte2 = (highChar & 0xff);
                int byte3 = ((lowChar >> 8) & 0xff);
                int byte4 = (lowChar & 0xff);
                // Each step must find a filled slot: level1[byte1] gives the middle block, plus
                // byte2 gives the next block, plus byte3 gives the leaf block, plus byte4 gives
                // the code. Any miss leaves oraChar at -1 and reaches the throw below.
                if ((((((m_oraCharLevel1[byte1] != 65535) && (m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] != 65535)) && (m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] + byte3)] != 65535)) && (m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] + byte3)] + byte4)] != -1))))
                {
                    oraChar = m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] + byte3)] + byte4)];
                }
            }
            else
            {
                byte1 = ((highChar >> 8) & 0xff);
                byte2 = (highChar & 0xff);
                // BMP lookup takes two steps; for U+00E9 it reads m_oraCharLevel1[0x00], then
                // m_oraCharLevel2 at that block start plus 0xE9.
                if (((m_oraCharLevel1[byte1] != 65535) && (m_oraCharLevel2[(m_oraCharLevel1[byte1] + byte2)] != -1)))
                {
                    oraChar = m_oraCharLevel2[(m_oraCharLevel1[byte1] + byte2)];
                }
                else
                {
                    throw new java.sql.SQLException("Cannot map Unicode to Oracle character.");
                }
            }

            // Only the surrogate branch can get here with -1, since the BMP branch throws on its
            // own miss.
            if ((oraChar == -1))
            {
                throw new java.sql.SQLException("Cannot map Unicode to Oracle character.");
            }

            // Table entries are byte values from 0 to 255, so the cast keeps the stored byte.
            return ((sbyte)oraChar);
        }

        [com.ms.vjsharp.cor.JavaFlags(0)]
        public virtual sbyte toOracleCharacterWithReplacement(char highChar, char lowChar)
        {
            int oraChar = -1;
            int byte1;
            int byte2;
            // Same table walk as toOracleCharacter, but every miss returns m_oraCharReplacement
            // instead of throwing.
            if ((lowChar != 0))
            {
                byte1 = ((highChar >> 8) & 0xff);
                byte2 = (highChar & 0xff);
                int byte3 = ((lowChar >> 8) & 0xff);
                int byte4 = (lowChar & 0xff);
                if ((((((m_oraCharLevel1[byte1] != 65535) && (m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] != 65535)) && (m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] + byte3)] != 65535)) && (m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] + byte3)] + byte4)] != -1))))
                {
                    oraChar = m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[byte1] + byte2)] + byte3)] + byte4)];
                }
            }
            else
            {
                byte1 = ((highChar >> 8) & 0xff);
                byte2 = (highChar & 0xff);
                if (((m_oraCharLevel1[byte1] != 65535) && (m_oraCharLevel2[(m_oraCharLevel1[byte1] + byte2)] != -1)))
                {
                    oraChar = m_oraCharLevel2[(m_oraCharLevel1[byte1] + byte2)];
                }
                else
                {
                    return m_oraCharReplacement;
                }
            }

            if ((oraChar == -1))
            {
                return m_oraCharReplacement;
            }

            return ((sbyte)oraChar);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override string toUnicodeString(sbyte[] bytes, int offset, int count)
        {
            // bytes must hold at least offset + count entries; each byte adds one char, or two for
            // a packed pair.
            int end = (offset + count);
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(count);
            for (int i = offset; (i < end); i++)
            {
                int ucsChar = m_ucsChar[(bytes[i] & 0xff)];
                // A byte whose entry is -1 is rejected here, as in toUnicode.
                if ((ucsChar == -1))
                {
                    throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
                }

                // Widening to an unsigned long lets a packed pair, negative as an int, compare
                // above 0xFFFF; 0xD83DDE00 appends 0xD83D, then 0xDE00.
                if (((ucsChar & 0xffffffffL) > 0xffffL))
                {
                    buffer.Append(((char)(((uint)ucsChar) >> 16)));
                    buffer.Append(((char)(ucsChar & 0xffff)));
                }
                else
                {
                    buffer.Append(((char)ucsChar));
                }
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Lenient decode; no entry is rejected, and a -1 entry becomes m_ucsReplacement.
        /// </summary>
        public override string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
        {
            int end = (offset + count);
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(count);
            for (int i = offset; (i < end); i++)
            {
                int ucsChar = m_ucsChar[(bytes[i] & 0xff)];
                if ((ucsChar == -1))
                {
                    ucsChar = m_ucsReplacement;
                }
                // Same unpacking as toUnicodeString, applied after substitution, so a packed
                // replacement also yields two units.
                if (((ucsChar & 0xffffffffL) > 0xffffL))
                {
                    buffer.Append(((char)(((uint)ucsChar) >> 16)));
                    buffer.Append(((char)(ucsChar & 0xffff)));
                }
                else
                {
                    buffer.Append(((char)ucsChar));
                }
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Any unmapped character or unpaired high surrogate aborts the whole string with an
        /// exception.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte[] toOracleString(string text)
        {
            // Empty input returns an empty array before any table is read.
            int length = text.Length;
            if ((length == 0))
            {
                return new sbyte[0];
            }

            char[] chars = text.ToCharArray();
            // Sized at four bytes per char, though each char or pair writes only one, so the
            // result is trimmed below; "abc" fills 3 of 12 slots.
            sbyte[] buffer = new sbyte[(length * 4)];
            int position = 0;
            for (int i = 0; (i < length); i++)
            {
                int oraChar;
                // 55296 to 56319 is the high-surrogate range 0xD800 to 0xDBFF, and it must be
                // followed by a low surrogate (56320 to 57343) or the method throws. A lone low
                // surrogate falls through to the BMP lookup.
                if (((chars[i] >= 55296) && (chars[i] < 56320)))
                {
                    if ((((i + 1) < length) && ((chars[(i + 1)] >= 56320) && (chars[(i + 1)] <= 57343))))
                    {
                        // Surrogate pairs go through the strict lookup here, so an unmapped pair
                        // throws.
                        oraChar = toOracleCharacter(chars[i], chars[(i + 1)]);
                        // Skips the low surrogate already consumed with the pair.
                        i++;
                    }
                    else
                    {
                        throw new java.sql.SQLException("Cannot map Unicode to Oracle character.");
                    }
                }
                else
                {
                    oraChar = toOracleCharacter(chars[i], ((char)0));
                }

                // Keeps the low 8 bits of the returned code.
                buffer[position++] = ((sbyte)oraChar);
            }

            // True for any non-empty input, since at most length bytes go into length * 4 slots.
            if ((position < buffer.Length))
            {
                sbyte[] result = new sbyte[position];
                System.Array.Copy(buffer, 0, result, 0, position);
                return result;
            }

            return buffer;
        }

        public override sbyte[] toOracleStringWithReplacement(string text)
        {
            int length = text.Length;
            if ((length == 0))
            {
                return new sbyte[0];
            }

            char[] chars = text.ToCharArray();
            sbyte[] buffer = new sbyte[(length * 4)];
            // Overwritten on every iteration before use.
            int oraChar = m_oraCharReplacement;
            int position = 0;
            for (int i = 0; (i < length); i++)
            {
                if (((chars[i] >= 55296) && (chars[i] < 56320)))
                {
                    if ((((i + 1) < length) && ((chars[(i + 1)] >= 56320) && (chars[(i + 1)] <= 57343))))
                    {
                        oraChar = toOracleCharacterWithReplacement(chars[i], chars[(i + 1)]);
                        i++;
                    }
                    else
                    {
                        // An unpaired high surrogate becomes the replacement byte rather than an
                        // exception.
                        oraChar = m_oraCharReplacement;
                    }
                }
                else
                {
                    oraChar = toOracleCharacterWithReplacement(chars[i], ((char)0));
                }

                buffer[position++] = ((sbyte)oraChar);
            }

            if ((position < buffer.Length))
            {
                sbyte[] result = new sbyte[position];
                System.Array.Copy(buffer, 0, result, 0, position);
                return result;
            }

            return buffer;
        }

        /// <summary>
        /// Rebuilds the encode tables in three passes: collect the mapped pairs while
        /// storeMappingRange records ranges, size and blank-fill the tables, then hand out
        /// 256-entry blocks in order of first use.
        /// </summary>
        public override void buildUnicodeToOracleMapping()
        {
            // The previous tables are dropped, so a repeated call starts from empty tables.
            m_oraCharLevel1 = new char[256];
            m_oraCharSurrogateLevel = null;
            m_oraCharLevel2 = null;
            java.util.Vector mappings = new java.util.Vector(45055, 12287);
            java.util.Hashtable surrogateRanges = new java.util.Hashtable();
            java.util.Hashtable level2Ranges = new java.util.Hashtable();
            int ucsCount = m_ucsChar.Length;
            int level2Next = 0;
            int surrogateNext = 0;
            for (int i = 0; (i < 256); i++)
            {
                m_oraCharLevel1[i] = ((char)65535);
            }

            // Pairs are collected in byte order, and the fill pass only writes slots still at -1,
            // so when several bytes decode to one Unicode value the lowest byte wins.
            for (int i = 0; (i < ucsCount); i++)
            {
                int ucsChar = m_ucsChar[i];
                if ((ucsChar != -1))
                {
                    int[] mapping = new int[2];
                    mapping[0] = ucsChar;
                    mapping[1] = i;
                    mappings.addElement(((object)mapping));
                    storeMappingRange(ucsChar, surrogateRanges, level2Ranges);
                }
            }

            // Extra mappings only register their ranges here; their values are written last.
            if ((extraUnicodeToOracleMapping != null))
            {
                int extraCount = extraUnicodeToOracleMapping.Length;
                for (int i = 0; (i < extraCount); i++)
                {
                    storeMappingRange(extraUnicodeToOracleMapping[i][0], surrogateRanges, level2Ranges);
                }
            }

            // Each non-null value in a hashtable adds one 256-entry block: surrogateRanges sizes
            // m_oraCharSurrogateLevel and level2Ranges sizes m_oraCharLevel2.
            int surrogateSize = 0;
            int level2Size = 0;
            java.util.Enumeration keys = surrogateRanges.keys();
            while (keys.hasMoreElements())
            {
                object key = keys.nextElement();
                char[] range = ((char[])surrogateRanges.get(key));
                if ((range != null))
                {
                    surrogateSize = (256 + surrogateSize);
                }
            }

            keys = level2Ranges.keys();
            while (keys.hasMoreElements())
            {
                object key = keys.nextElement();
                char[] range = ((char[])level2Ranges.get(key));
                if ((range != null))
                {
                    level2Size = (256 + level2Size);
                }
            }

            if ((surrogateSize != 0))
            {
                m_oraCharSurrogateLevel = new char[surrogateSize];
            }

            if ((level2Size != 0))
            {
                m_oraCharLevel2 = new int[level2Size];
            }

            // Blank fill with the empty markers the lookups test: 65535 for offset slots and -1
            // for leaf slots.
            for (int i = 0; (i < surrogateSize); i++)
            {
                m_oraCharSurrogateLevel[i] = ((char)65535);
            }

            for (int i = 0; (i < level2Size); i++)
            {
                m_oraCharLevel2[i] = -1;
            }

            for (int i = 0; (i < mappings.size()); i++)
            {
                int[] mapping = ((int[])mappings.elementAt(i));
                // Splits the value into four bytes; for a packed pair, byte1 and byte2 come from
                // the high surrogate and byte3 and byte4 from the low one.
                int byte1 = ((mapping[0] >> 24) & 0xff);
                int byte2 = ((mapping[0] >> 16) & 0xff);
                int byte3 = ((mapping[0] >> 8) & 0xff);
                int byte4 = (mapping[0] & 0xff);
                // 216 to 219 is 0xD8 to 0xDB, the high byte of a packed high surrogate; any other
                // value is a BMP unit and uses only byte3 and byte4.
                if (((byte1 >= 216) && (byte1 < 220)))
                {
                    // Blocks are allocated on first use: the slot takes the next free offset and
                    // the counter moves on by 256. The first high byte seen gets block 0, and the
                    // next new one gets block 256.
                    if ((m_oraCharLevel1[byte1] == 65535))
                    {
                        m_oraCharLevel1[byte1] = ((char)surrogateNext);
                        surrogateNext = ((ushort)(surrogateNext + 256));
                    }

                    int index1 = (m_oraCharLevel1[byte1] + byte2);
                    if ((m_oraCharSurrogateLevel[index1] == 65535))
                    {
                        m_oraCharSurrogateLevel[index1] = ((char)surrogateNext);
                        surrogateNext = ((ushort)(surrogateNext + 256));
                    }

                    int index2 = (m_oraCharSurrogateLevel[index1] + byte3);
                    if ((m_oraCharSurrogateLevel[index2] == 65535))
                    {
                        m_oraCharSurrogateLevel[index2] = ((char)level2Next);
                        level2Next = ((ushort)(level2Next + 256));
                    }

                    int index3 = (m_oraCharSurrogateLevel[index2] + byte4);
                    if ((m_oraCharLevel2[index3] == -1))
                    {
                        // Stores the m_ucsChar index that decoded to this value.
                        m_oraCharLevel2[index3] = (mapping[1] & 0xffff);
                    }
                }
                else
                {
                    // byte3 is the high byte of the 16-bit unit, matching the byte1 index used by
                    // the BMP lookup in toOracleCharacter.
                    if ((m_oraCharLevel1[byte3] == 65535))
                    {
                        m_oraCharLevel1[byte3] = ((char)level2Next);
                        level2Next = ((ushort)(level2Next + 256));
                    }

                    int index = (m_oraCharLevel1[byte3] + byte4);
                    if ((m_oraCharLevel2[index] == -1))
                    {
                        m_oraCharLevel2[index] = (mapping[1] & 0xffff);
                    }
                }
            }

            // Written without checking for -1, so extra mappings override entries already placed
            // from m_ucsChar.
            if ((extraUnicodeToOracleMapping != null))
            {
                int extraCount = extraUnicodeToOracleMapping.Length;
                for (int i = 0; (i < extraCount); i++)
                {
                    int ucsChar = extraUnicodeToOracleMapping[i][0];
                    int byte1 = ((ucsChar >> 24) & 0xff);
                    int byte2 = ((ucsChar >> 16) & 0xff);
                    int byte3 = ((ucsChar >> 8) & 0xff);
                    int byte4 = (ucsChar & 0xff);
                    if (((byte1 >= 216) && (byte1 < 220)))
                    {
                        if ((m_oraCharLevel1[byte1] == 65535))
                        {
                            m_oraCharLevel1[byte1] = ((char)surrogateNext);
                            surrogateNext = ((ushort)(surrogateNext + 256));
                        }

                        int index1 = (m_oraCharLevel1[byte1] + byte2);
                        if ((m_oraCharSurrogateLevel[index1] == 65535))
                        {
                            m_oraCharSurrogateLevel[index1] = ((char)surrogateNext);
                            surrogateNext = ((ushort)(surrogateNext + 256));
                        }

                        int index2 = (m_oraCharSurrogateLevel[index1] + byte3);
                        if ((m_oraCharSurrogateLevel[index2] == 65535))
                        {
                            m_oraCharSurrogateLevel[index2] = ((char)level2Next);
                            level2Next = ((ushort)(level2Next + 256));
                        }

                        m_oraCharLevel2[(m_oraCharSurrogateLevel[index2] + byte4)] = (extraUnicodeToOracleMapping[i][1] & 0xff);
                    }
                    else
                    {
                        if ((m_oraCharLevel1[byte3] == 65535))
                        {
                            m_oraCharLevel1[byte3] = ((char)level2Next);
                            level2Next = ((ushort)(level2Next + 256));
                        }

                        m_oraCharLevel2[(m_oraCharLevel1[byte3] + byte4)] = (extraUnicodeToOracleMapping[i][1] & 0xffff);
                    }
                }
            }
        }

        /// <summary>
        /// Appends {byte, Unicode value} for each byte 0 to 255 that decodes; bytes where toUnicode
        /// throws are left out.
        /// </summary>
        public override void extractCodepoints(java.util.Vector codepoints)
        {
            for (int i = 0; (i <= 255); i++)
            {
                try
                {
                    int[] mapping = new int[2];
                    mapping[0] = i;
                    // (sbyte)i is negative for 128 to 255, but toUnicode masks it back to the same
                    // index.
                    mapping[1] = toUnicode(((sbyte)i));
                    codepoints.addElement(((object)mapping));
                }
                catch (java.sql.SQLException)
                {
                    // Characters without a Unicode mapping are skipped.
                }
            }
        }

        /// <summary>
        /// Copies each extra pair into a new array; nothing is added when there are no extras.
        /// </summary>
        public override void extractExtraMappings(java.util.Vector mappings)
        {
            if ((extraUnicodeToOracleMapping == null))
            {
                return;
            }

            for (int i = 0; (i < extraUnicodeToOracleMapping.Length); i++)
            {
                int[] mapping = new int[2];
                mapping[0] = extraUnicodeToOracleMapping[i][0];
                mapping[1] = extraUnicodeToOracleMapping[i][1];
                mappings.addElement(((object)mapping));
            }
        }

        public override bool hasExtraMappings()
        {
            if ((extraUnicodeToOracleMapping == null))
            {
                return false;
            }

            return true;
        }

        public override char getOraChar1ByteRep()
        {
            return ((char)m_oraCharReplacement);
        }

        /// <summary>
        /// Fixed at 0, as nothing in this class produces two-byte codes.
        /// </summary>
        public override char getOraChar2ByteRep()
        {
            return ((char)0);
        }

        public override int getUCS2CharRep()
        {
            return m_ucsReplacement;
        }
    }
}
