/*
 * Decodes a fixed-width two-byte character set, where every character is a big-endian byte pair,
 * and encodes text back to such pairs. Strict methods throw java.sql.SQLException and lenient
 * methods substitute replacements. The per-code lookups toUnicode, toUnicodeWithReplacement and
 * the toOracleCharacter pair come from CharacterConverter12Byte; this class only sets how bytes
 * are grouped and written.
 */
using System;

namespace oracle.sql.converter
{
    public class CharacterConverter2ByteFixed : oracle.sql.converter.CharacterConverter12Byte
    {
        public CharacterConverter2ByteFixed()
        {
            m_groupId = 6;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override string toUnicodeString(sbyte[] bytes, int offset, int count)
        {
            int end = (offset + count);
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(count);
            for (int i = offset; (i < end); i++)
            {
                int oraChar;
                // Strict decoding needs a full pair, so an odd trailing byte throws; with count 3,
                // bytes 0 and 1 decode, then byte 2 throws.
                if ((i < (end - 1)))
                {
                    // The first byte is shifted to the high position and masked with HIBYTEMASK,
                    // and the second adds its low 8 bits; & 0xff stops a negative sbyte from
                    // setting high bits.
                    oraChar = (((bytes[i] << 8) & HIBYTEMASK) | (bytes[(i + 1)] & 0xff));
                    i++;
                }
                else
                {
                    throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
                }

                int ucsChar = toUnicode(oraChar);
                // Results above 0xFFFF are packed surrogate pairs, appended as two units.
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

        public override string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
        {
            int end = (offset + count);
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            for (int i = offset; (i < end); i++)
            {
                // A lone trailing byte is passed on by itself as a code from 0 to 255 instead of
                // throwing.
                int oraChar = (bytes[i] & 0xff);
                if ((i < (end - 1)))
                {
                    oraChar = (((bytes[i] << 8) & HIBYTEMASK) | (bytes[(i + 1)] & 0xff));
                    i++;
                }

                int ucsChar = toUnicodeWithReplacement(oraChar);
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

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte[] toOracleString(string text)
        {
            int length = text.Length;
            if ((length == 0))
            {
                return new sbyte[0];
            }

            char[] chars = text.ToCharArray();
            // Two bytes per char; a surrogate pair uses two chars but writes only two bytes, so
            // the array is trimmed below. 'a' plus one pair gives 6 slots with 4 written.
            sbyte[] buffer = new sbyte[(length * 2)];
            int position = 0;
            for (int i = 0; (i < length); i++)
            {
                int oraChar;
                if (((chars[i] >= 55296) && (chars[i] < 56320)))
                {
                    if ((((i + 1) < length) && ((chars[(i + 1)] >= 56320) && (chars[(i + 1)] <= 57343))))
                    {
                        // Surrogate pairs use the strict lookup, so an unmapped pair throws like
                        // any other unmapped character.
                        oraChar = toOracleCharacter(chars[i], chars[(i + 1)]);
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

                // High byte first, then low byte, matching the order the decoders read.
                buffer[position++] = ((sbyte)(oraChar >> 8));
                buffer[position++] = ((sbyte)oraChar);
            }

            // True only when the text held at least one surrogate pair.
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
            sbyte[] buffer = new sbyte[(length * 2)];
            int oraChar = 65535;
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
                        // An unpaired high surrogate becomes the inherited two-byte replacement
                        // rather than an exception.
                        oraChar = m_2ByteOraCharReplacement;
                    }
                }
                else
                {
                    oraChar = toOracleCharacterWithReplacement(chars[i], ((char)0));
                }

                buffer[position++] = ((sbyte)(oraChar >> 8));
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
    }
}
