/*
 * Converts between .NET strings or char arrays and the byte forms used for character, national
 * character, number and date values. An instance is built from three charset ids: the database
 * charset, the access charset and the national charset. The constructor turns each id into an
 * oracle.sql.CharacterSet object. CHAR conversions then switch on m_charSet and NCHAR conversions
 * on m_dbNCharSet. When the access charset is DBCS_CHARSET, text goes through the database
 * CharacterSet objects; otherwise the static UCS-2, single-byte, UTF-8 and AL32UTF8 routines here
 * encode and decode by hand. Number, date and stream methods forward to oracle.sql.NUMBER,
 * oracle.sql.DATE and the driver's conversion stream classes.
 */
namespace oracle.jdbc.dbaccess {
    /// <summary>
    /// Holds the three charset ids and their CharacterSet objects. The static helpers work only on
    /// their arguments, so they can be called without an instance.
    /// </summary>
    public class DBConversion {
        public const char UTF16_REPLACEMENT_CHAR = 'ý';

        /// <summary>
        /// Charset id of the national character set. NCHAR conversions switch on it unless
        /// m_charSet is DBCS_CHARSET, and IsNCharFixedWith compares it with AL16UTF16_CHARSET.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public short m_dbNCharSet;

        /// <summary>
        /// Charset id of the database character set. getAccessCharSet returns it in place of the
        /// DBCS_CHARSET sentinel.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public short m_dbCharSet;

        /// <summary>
        /// Access charset id exactly as given to the constructor, so it may still be the
        /// DBCS_CHARSET sentinel. CHAR conversions and the size queries switch on this value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public short m_charSet;

        /// <summary>
        /// CharacterSet made from m_dbCharSet. DBCS conversions use it directly, and it is also
        /// m_accessCs when m_charSet is DBCS_CHARSET.
        /// </summary>
        private oracle.sql.CharacterSet m_databaseCs;
        /// <summary>
        /// CharacterSet made from m_dbNCharSet. getAccessNCharSetObj returns it, and NCHAR text
        /// uses it when m_charSet is DBCS_CHARSET.
        /// </summary>
        private oracle.sql.CharacterSet m_databaseNCs;
        /// <summary>
        /// Either the very same object as m_databaseCs (DBCS mode) or a separate one made from
        /// m_charSet.
        /// </summary>
        private oracle.sql.CharacterSet m_accessCs;
        /// <summary>
        /// ASCII CharacterSet that asciiBytesToCHARBytes creates on its first DBCS call and reuses
        /// afterwards; null until then.
        /// </summary>
        private oracle.sql.CharacterSet m_asciiCs;
        /// <summary>
        /// Sentinel for the access charset: with it, CHAR and NCHAR text conversions go through the
        /// CharacterSet objects instead of the hand-written encoders.
        /// </summary>
        public const short DBCS_CHARSET = -1;
        /// <summary>
        /// UCS-2 id. The class writes it as two big-endian bytes per UTF-16 code unit, the same
        /// layout it uses for AL16UTF16_CHARSET.
        /// </summary>
        public const short UCS2_CHARSET = -5;
        /// <summary>
        /// The ids below are the cases of the switch statements in this class. Any other id falls
        /// to a default branch: most report error 35, while asciiBytesToCHARBytes,
        /// isCharSetMultibyte and _getMaxCharbyteSize return a fallback value.
        /// </summary>
        public const short ASCII_CHARSET = 1;
        public const short ISO_LATIN_1_CHARSET = 31;
        /// <summary>
        /// AL24UTFFSS_CHARSET and UTF8_CHARSET share one encoder with at most three bytes per char.
        /// A surrogate pair is written as two 3-byte sequences.
        /// </summary>
        public const short AL24UTFFSS_CHARSET = 870;
        public const short UTF8_CHARSET = 871;
        /// <summary>
        /// AL32UTF8 has its own encoder and decoder. A surrogate pair becomes one 4-byte sequence,
        /// and 3-byte sequences that decode to a surrogate are rejected.
        /// </summary>
        public const short AL32UTF8_CHARSET = 873;
        /// <summary>
        /// The constructor rejects this id as the access charset. As a national id, the NCHAR paths
        /// encode and decode it exactly like UCS2.
        /// </summary>
        public const short AL16UTF16_CHARSET = 2000;

        /// <summary>
        /// Checks the access charset first, then stores the ids and builds the CharacterSet
        /// objects. dbCharSet and dbNCharSet are passed to CharacterSet.make without a check of
        /// their own.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public DBConversion(short dbCharSet, short charSet, short dbNCharSet) {
            int accessCharSet;
            accessCharSet = charSet;
            // Accepted access ids are UCS2, DBCS, ASCII, ISO_LATIN_1, AL24UTFFSS, UTF8 and
            // AL32UTF8. AL16UTF16_CHARSET and every other id go to unexpectedCharset, which
            // reports error 35.
            if (accessCharSet != UCS2_CHARSET && accessCharSet != DBCS_CHARSET
                && accessCharSet != ASCII_CHARSET
                && accessCharSet != ISO_LATIN_1_CHARSET
                && accessCharSet != AL24UTFFSS_CHARSET
                && accessCharSet != UTF8_CHARSET
                && accessCharSet != AL32UTF8_CHARSET) {
                unexpectedCharset(charSet);
            }
            this.m_dbCharSet = dbCharSet;
            this.m_charSet = charSet;
            this.m_databaseCs = oracle.sql.CharacterSet.make(this.m_dbCharSet);
            this.m_dbNCharSet = dbNCharSet;
            this.m_databaseNCs = oracle.sql.CharacterSet.make(
                this.m_dbNCharSet);
            // In DBCS mode the access CharacterSet is the database one, so getAccessCharSetObj and
            // getDbCharSetObj return the same object.
            if (charSet == DBCS_CHARSET) {
                this.m_accessCs = this.m_databaseCs;
            } else {
                this.m_accessCs = oracle.sql.CharacterSet.make(
                    this.m_charSet);
            }
        }

        public virtual short getDbCharSet() {
            return this.m_dbCharSet;
        }

        public virtual short getNCharSet() {
            return this.m_dbNCharSet;
        }

        /// <summary>
        /// True only when the national id is AL16UTF16_CHARSET. Every other id, UCS2_CHARSET
        /// included, gives false.
        /// </summary>
        public virtual bool IsNCharFixedWith() {
            if (this.m_dbNCharSet == AL16UTF16_CHARSET) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the DBCS sentinel with the real database id. With dbCharSet 871 and charSet -1
        /// it returns 871; with charSet 873 it returns 873.
        /// </summary>
        public virtual short getAccessCharSet() {
            if (this.m_charSet == DBCS_CHARSET) {
                return this.m_dbCharSet;
            }
            return this.m_charSet;
        }

        public virtual oracle.sql.CharacterSet getDbCharSetObj() {
            return this.m_databaseCs;
        }

        public virtual oracle.sql.CharacterSet getAccessCharSetObj() {
            return this.m_accessCs;
        }

        /// <summary>
        /// Returns the national CharacterSet, m_databaseNCs, whatever the access charset is.
        /// </summary>
        public virtual oracle.sql.CharacterSet getAccessNCharSetObj() {
            return this.m_databaseNCs;
        }

        /// <summary>
        /// Checks an id against a fixed list of six: UCS2, DBCS, ASCII, ISO_LATIN_1, AL24UTFFSS and
        /// UTF8. AL32UTF8_CHARSET, AL16UTF16_CHARSET and any other id are not in it and return
        /// false.
        /// </summary>
        public static bool isAccessCharSetSupported(short charSet) {
            int value;
            value = charSet;
            if (((value != UCS2_CHARSET) && (value != DBCS_CHARSET)
                 && (value != ASCII_CHARSET)
                 && (value != ISO_LATIN_1_CHARSET)
                 && (value != AL24UTFFSS_CHARSET)
                 && (value != UTF8_CHARSET))) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes a string with the fixed encoding that charSet selects and returns a new array of
        /// exactly the encoded length; null text gives null. DBCS_CHARSET has no case here and
        /// reaches the error default. A caller that may hold it must test for it first, as
        /// StringToCharBytes does.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static sbyte[] stringToAccessCharBytes(string text,
                                                      short charSet) {
            if (text == null) {
                return null;
            }
            sbyte[] bytes = null;
            switch (charSet) {
                // UCS2 and AL16UTF16 share the big-endian two-byte layout: "Aé" becomes 00 41 00
                // E9.
                case UCS2_CHARSET:
                    bytes = stringToUcs2Bytes(text);
                    break;

                // Both single-byte ids give one byte per char through stringToAsciiBytes.
                case ASCII_CHARSET:
                case ISO_LATIN_1_CHARSET:
                    bytes = stringToAsciiBytes(text);
                    break;

                // These ids use the encoder with at most three bytes per char, so a character
                // outside the BMP comes out as two 3-byte sequences, one for each surrogate half.
                case AL24UTFFSS_CHARSET:
                case UTF8_CHARSET:
                    bytes = stringToUtf8Bytes(text);
                    break;

                case AL16UTF16_CHARSET:
                    bytes = stringToUcs2Bytes(text);
                    break;

                // AL32UTF8 writes a surrogate pair as one 4-byte sequence; see
                // javaCharsToAL32UTF8Bytes.
                case AL32UTF8_CHARSET:
                    bytes = stringToAL32UTF8Bytes(text);
                    break;

                // Unknown ids, DBCS_CHARSET included, report error 35 through
                // DBError.throwSqlException.
                default:
                    DBError.throwSqlException(35, "DBConversion");
                    break;
            }
            return bytes;
        }

        /// <summary>
        /// In DBCS mode the database CharacterSet encodes the text with its replacement conversion.
        /// Otherwise the static switch in stringToAccessCharBytes encodes it using the access id.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual sbyte[] StringToCharBytes(string text) {
            if (this.m_charSet == DBCS_CHARSET) {
                return this.m_databaseCs.convertWithReplacement(text);
            }
            return stringToAccessCharBytes(text, this.m_charSet);
        }

        /// <summary>
        /// The DBCS test is on m_charSet, not on the national id. In DBCS mode the national
        /// CharacterSet encodes; otherwise m_dbNCharSet selects the static encoder, so it must be
        /// an id that stringToAccessCharBytes handles.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual sbyte[] StringToNCharBytes(string text) {
            if (this.m_charSet == DBCS_CHARSET) {
                return this.m_databaseNCs.convertWithReplacement(text);
            }
            return stringToAccessCharBytes(text, this.m_dbNCharSet);
        }

        /// <summary>
        /// Decodes the first length bytes using the access charset. Unlike the encoder side, the
        /// DBCS case sits inside this switch and uses the database CharacterSet with replacement.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual string CharBytesToString(sbyte[] bytes, int length) {
            string text = null;
            switch (this.m_charSet) {
                case UCS2_CHARSET:
                    text = ucs2BytesToString(bytes, length);
                    break;

                case ASCII_CHARSET:
                case ISO_LATIN_1_CHARSET:
                    // Single-byte data is handed to the library's createString with offset 0 and
                    // the given length; no CharacterSet object is involved.
                    text = com.ms.vjsharp.lang.StringImpl.createString(
                        bytes, 0, 0, length);
                    break;

                case AL24UTFFSS_CHARSET:
                case UTF8_CHARSET:
                    // The UTF-8 decoder accepts 3-byte surrogate halves and joins pairs. The
                    // AL32UTF8 decoder reads 4-byte sequences instead.
                    text = utf8BytesToString(bytes, length);
                    break;

                case AL32UTF8_CHARSET:
                    text = al32utf8BytesToString(bytes, length);
                    break;

                case DBCS_CHARSET:
                    text = this.m_databaseCs.toStringWithReplacement(bytes, 0,
                                                                     length);
                    break;

                default:
                    DBError.throwSqlException(35, "DBConversion");
                    break;
            }
            return text;
        }

        /// <summary>
        /// Same as CharBytesToString but for national data. DBCS mode uses the national
        /// CharacterSet; otherwise m_dbNCharSet selects the decoder.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual string NCharBytesToString(sbyte[] bytes, int length) {
            string text = null;
            if (this.m_charSet == DBCS_CHARSET) {
                text = this.m_databaseNCs.toStringWithReplacement(bytes,
                                                                  0,
                                                                  length);
            } else {
                switch (this.m_dbNCharSet) {
                    case UCS2_CHARSET:
                        text = ucs2BytesToString(bytes, length);
                        break;

                    case ASCII_CHARSET:
                    case ISO_LATIN_1_CHARSET:
                        text = com.ms.vjsharp.lang.StringImpl.createString(
                            bytes, 0, 0, length);
                        break;

                    case AL24UTFFSS_CHARSET:
                    case UTF8_CHARSET:
                        text = utf8BytesToString(bytes, length);
                        break;

                    // AL16UTF16 national data is decoded with the same big-endian two-byte routine
                    // as UCS2.
                    case AL16UTF16_CHARSET:
                        text = ucs2BytesToString(bytes, length);
                        break;

                    case AL32UTF8_CHARSET:
                        text = al32utf8BytesToString(bytes, length);
                        break;

                    // Reached only when the national id itself equals DBCS_CHARSET. In that case
                    // the database CharacterSet decodes, not the national one.
                    case DBCS_CHARSET:
                        text = this.m_databaseCs.toStringWithReplacement(bytes,
                                                                         0,
                                                                         length);
                        break;

                    default:
                        DBError.throwSqlException(35, "DBConversion");
                        break;
                }
            }
            return text;
        }

        /// <summary>
        /// Encodes charCount chars into the caller's buffer using the access charset and returns
        /// the number of bytes written.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int javaCharsToCHARBytes(char[] chars, int charCount,
                                                sbyte[] bytes) {
            return this.javaCharsToCHARBytes(chars, charCount, bytes,
                                             this.m_charSet);
        }

        /// <summary>
        /// Same as javaCharsToCHARBytes, but the encoding is chosen by the national id.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int javaCharsToNCHARBytes(char[] chars, int charCount,
                                                 sbyte[] bytes) {
            return this.javaCharsToCHARBytes(chars, charCount, bytes,
                                             this.m_dbNCharSet);
        }

        /// <summary>
        /// Unlike stringToAccessCharBytes, this switch handles DBCS_CHARSET through
        /// javaCharsToDbCsBytes. The branch helpers do their own bounds checks: error 39 from most
        /// of them, error 55 from the AL32UTF8 encoder.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private int javaCharsToCHARBytes(char[] chars, int charCount,
                                         sbyte[] bytes, short charSet) {
            int byteCount = 0;
            switch (charSet) {
                case UCS2_CHARSET:
                    byteCount = javaCharsToUcs2Bytes(chars, charCount, bytes);
                    break;

                case ASCII_CHARSET:
                case ISO_LATIN_1_CHARSET:
                    byteCount = javaCharsToAsciiBytes(chars, charCount, bytes);
                    break;

                case AL24UTFFSS_CHARSET:
                case UTF8_CHARSET:
                    byteCount = javaCharsToUtf8Bytes(chars, charCount, bytes);
                    break;

                case AL16UTF16_CHARSET:
                    byteCount = javaCharsToUcs2Bytes(chars, charCount, bytes);
                    break;

                // The AL32UTF8 encoder takes offsets, and 0 for both encodes from the start of
                // each array. A charCount beyond chars.Length is cut down to the array length
                // rather than reported.
                case AL32UTF8_CHARSET:
                    byteCount = javaCharsToAL32UTF8Bytes(chars, 0, charCount,
                                                         bytes, 0);
                    break;

                case DBCS_CHARSET:
                    byteCount = javaCharsToDbCsBytes(chars, charCount, bytes);
                    break;

                default:
                    DBError.throwSqlException(35, "DBConversion");
                    break;
            }
            return byteCount;
        }

        /// <summary>
        /// Decodes byteCount bytes with the access charset and returns the char count. Any bytes
        /// left undecoded are not reported back to the caller.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int CHARBytesToJavaChars(sbyte[] bytes, int byteCount,
                                                char[] chars) {
            return this.charBytesToJavaChars(bytes, byteCount, chars,
                                             this.m_charSet);
        }

        /// <summary>
        /// National counterpart of CHARBytesToJavaChars, using m_dbNCharSet.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int NCHARBytesToJavaChars(sbyte[] bytes, int byteCount,
                                                 char[] chars) {
            return this.charBytesToJavaChars(bytes, byteCount, chars,
                                             this.m_dbNCharSet);
        }

        /// <summary>
        /// Decodes into chars and returns how many chars were written. The UTF-8 path drops the
        /// leftover byte count, while the AL32UTF8 path reports error 55 when any bytes are left
        /// over.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int charBytesToJavaChars(sbyte[] bytes, int byteCount,
                                                char[] chars, int charSet) {
            int charCount = 0;
            switch (charSet) {
                case UCS2_CHARSET:
                    charCount = ucs2BytesToJavaChars(bytes, byteCount, chars);
                    break;

                case ASCII_CHARSET:
                case ISO_LATIN_1_CHARSET:
                    charCount = asciiBytesToJavaChars(bytes, byteCount, chars);
                    break;

                case AL24UTFFSS_CHARSET:
                case UTF8_CHARSET:
                    charCount = utf8BytesToJavaChars(bytes, byteCount, chars);
                    break;

                case AL16UTF16_CHARSET:
                    charCount = ucs2BytesToJavaChars(bytes, byteCount, chars);
                    break;

                case AL32UTF8_CHARSET:
                    charCount = al32utf8BytesToJavaChars(bytes, byteCount,
                                                         chars);
                    break;

                case DBCS_CHARSET:
                    charCount = dbCsBytesToJavaChars(bytes, byteCount, chars);
                    break;

                default:
                    DBError.throwSqlException(35, "DBConversion");
                    break;
            }
            return charCount;
        }

        /// <summary>
        /// Variant with the byte count passed in and out. byteCount[0] comes back holding the
        /// number of trailing bytes that were not turned into chars.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int CHARBytesToJavaChars(sbyte[] bytes, int[] byteCount,
                                                char[] chars) {
            return this._CHARBytesToJavaChars(bytes, byteCount, chars,
                                              this.m_charSet);
        }

        /// <summary>
        /// National counterpart of the in/out variant above.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int NCHARBytesToJavaChars(sbyte[] bytes, int[] byteCount,
                                                 char[] chars) {
            return this._CHARBytesToJavaChars(bytes, byteCount, chars,
                                              this.m_dbNCharSet);
        }

        /// <summary>
        /// On entry byteCount[0] is the number of input bytes; on return it is the number left
        /// unconverted. Single-byte and DBCS conversions consume everything and set it to 0.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int _CHARBytesToJavaChars(sbyte[] bytes, int[] byteCount,
                                                 char[] chars, short charSet) {
            int charCount = 0;
            switch (charSet) {
                case UCS2_CHARSET:
                case AL16UTF16_CHARSET:
                    charCount = ucs2BytesToJavaChars(bytes, byteCount[0], chars);
                    // Only whole 2-byte units are read. With 7 bytes of BMP text, three chars are
                    // produced and byteCount[0] becomes 1.
                    byteCount[0] = byteCount[0] % 2;
                    break;

                case ASCII_CHARSET:
                case ISO_LATIN_1_CHARSET:
                    charCount = asciiBytesToJavaChars(bytes, byteCount[0],
                                                      chars);
                    byteCount[0] = 0;
                    break;

                case AL24UTFFSS_CHARSET:
                case UTF8_CHARSET:
                    // The UTF-8 and AL32UTF8 decoders write the leftover count into byteCount[0]
                    // themselves, so nothing is set here.
                    charCount = utf8BytesToJavaChars(bytes, byteCount, chars);
                    break;

                case AL32UTF8_CHARSET:
                    charCount = al32utf8BytesToJavaChars(bytes, byteCount,
                                                         chars);
                    break;

                case DBCS_CHARSET:
                    charCount = dbCsBytesToJavaChars(bytes, byteCount[0], chars);
                    byteCount[0] = 0;
                    break;

                default:
                    DBError.throwSqlException(35, "DBConversion");
                    break;
            }
            return charCount;
        }

        /// <summary>
        /// Re-encodes ASCII bytes in the access charset. Only UCS2 and DBCS change the data; for
        /// any other access charset the same array instance is returned.
        /// </summary>
        public virtual sbyte[] asciiBytesToCHARBytes(sbyte[] asciiBytes) {
            sbyte[] result = null;
            switch (this.m_charSet) {
                // Each byte gets a zero high byte in front of it, so 41 42 becomes 00 41 00 42 and
                // the result is twice as long.
                case UCS2_CHARSET: {
                    result = new sbyte[asciiBytes.Length * 2];
                    int pos = 0;
                    for (int i = 0; i < asciiBytes.Length; i = i + 1) {
                        result[pos++] = 0;
                        result[pos++] = asciiBytes[i];
                    }
                    break;
                }

                // Converts from a cached ASCII CharacterSet into the database CharacterSet. An
                // SQLException from convert is caught, and the method then returns null.
                case DBCS_CHARSET:
                    if (null == this.m_asciiCs) {
                        this.m_asciiCs = oracle.sql.CharacterSet.make(
                            ASCII_CHARSET);
                    }
                    try {
                        result = this.m_databaseCs.convert(this.m_asciiCs,
                                                           asciiBytes, 0,
                                                           asciiBytes.Length);
                    } catch (java.sql.SQLException) {
                    }
                    break;

                default:
                    result = asciiBytes;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds a string from the first charCount chars, encodes it with the database
        /// CharacterSet's replacement conversion and copies the result into bytes. A charCount
        /// above chars.Length reports error 39 before any conversion. A result longer than bytes
        /// reports error 39 before the copy loop. A null result gives 0.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int javaCharsToDbCsBytes(char[] chars, int charCount,
                                                sbyte[] bytes) {
            int byteCount = 0;
            if (charCount > chars.Length) {
                DBError.throwSqlException(39, "catchCharsLen");
            }
            string text = new string(chars, 0, charCount);
            sbyte[] converted = this.m_databaseCs.convertWithReplacement(text);
            if (null != converted) {
                byteCount = converted.Length;
                if (byteCount > bytes.Length) {
                    DBError.throwSqlException(39, "catchBytesLen");
                }
                for (int i = 0; i < byteCount; i = i + 1) {
                    bytes[i] = converted[i];
                }
            }
            return byteCount;
        }

        /// <summary>
        /// Mirror of javaCharsToDbCsBytes. The input length is checked against bytes first, and the
        /// decoded length against chars before the copy; both failures report error 39. A null
        /// string gives 0.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual int dbCsBytesToJavaChars(sbyte[] bytes, int byteCount,
                                                char[] chars) {
            int charCount = 0;
            if (byteCount > bytes.Length) {
                DBError.throwSqlException(39, "catchBytesLen");
            }
            string text = this.m_databaseCs.toStringWithReplacement(
                                                bytes, 0, byteCount);
            if (null != text) {
                charCount = text.Length;
                if (charCount > chars.Length) {
                    DBError.throwSqlException(39, "catchCharsLen");
                }
                text.CopyTo(0, chars, 0, charCount);
            }
            return charCount;
        }

        /// <summary>
        /// The output is always exactly twice the char count, so the bounds checks inside
        /// javaCharsToUcs2Bytes pass.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static sbyte[] stringToUcs2Bytes(string text) {
            char[] chars = text.ToCharArray();
            int charCount = chars.Length;
            sbyte[] bytes = new sbyte[2 * charCount];
            javaCharsToUcs2Bytes(chars, charCount, bytes);
            return bytes;
        }

        /// <summary>
        /// Allocates byteCount/2 chars. Each 2-byte unit yields exactly one char, so the array is
        /// filled exactly and an odd final byte is dropped: 5 bytes give 2 chars.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static string ucs2BytesToString(sbyte[] bytes, int byteCount) {
            char[] chars = new char[byteCount / 2];
            ucs2BytesToJavaChars(bytes, byteCount, chars);
            string text = new string(chars);
            return text;
        }

        /// <summary>
        /// Writes each char as its high byte then its low byte, so U+00E9 becomes 00 E9 and U+3042
        /// becomes 30 42. Surrogates are copied one unit at a time without any pairing check.
        /// Returns 2 * charCount.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static int javaCharsToUcs2Bytes(char[] chars, int charCount,
                                               sbyte[] bytes) {
            if (charCount > chars.Length) {
                DBError.throwSqlException(39, "catchCharsLen");
            }
            int byteCount = charCount * 2;
            if (byteCount > bytes.Length) {
                DBError.throwSqlException(39, "catchBytesLen");
            }
            int pos = 0;
            for (int i = 0; i < charCount; i = i + 1) {
                bytes[pos++] = ((sbyte) (chars[i] >> 8 & 255));
                bytes[pos++] = ((sbyte) (chars[i] & 255));
            }
            return pos;
        }

        /// <summary>
        /// Reads the big-endian unit at offset. The cast to char keeps 16 bits, which drops the
        /// sign extension from a negative high byte; for example 82 A0 gives U+82A0.
        /// </summary>
        public static char ucs2BytesToChar(sbyte[] bytes, int offset) {
            return ((char) (bytes[offset] << 8
                            | bytes[offset + 1] & 255));
        }

        /// <summary>
        /// Reads 2-byte units while at least two bytes remain, so an odd last byte is ignored. Each
        /// unit writes one char, and a lone low surrogate passes through unchanged.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static int ucs2BytesToJavaChars(sbyte[] bytes, int byteCount,
                                               char[] chars) {
            int charCount = 0;
            for (int pos = 0; pos + 1 < byteCount; pos = 2 + pos) {
                int value = (ushort) (bytes[pos] << 8
                                      | bytes[pos + 1] & 255);
                // Masking with 0xFC00 and comparing to 0xD800 detects a high surrogate (D800 to
                // DBFF). It is kept only when the next unit is a low surrogate (DC00 to DFFF).
                // Otherwise U+FFFD takes its place, and the following unit is still written as it
                // is.
                if ((ushort) (value & 64512) == 55296) {
                    pos = 2 + pos;
                    if (pos + 1 < byteCount) {
                        int low = (ushort) ((bytes[pos] << 8)
                                            + (bytes[pos + 1] & 255));
                        if ((ushort) (low & 64512) == 56320) {
                            chars[charCount++] = ((char) value);
                        } else {
                            chars[charCount++] = '\uFFFD';
                        }
                        chars[charCount++] = ((char) low);
                    } else {
                        // A high surrogate in the last complete unit becomes U+FFFD.
                        chars[charCount++] = '\uFFFD';
                    }
                } else {
                    chars[charCount++] = ((char) value);
                }
            }
            return charCount;
        }

        /// <summary>
        /// One byte per char, filled by the library's getBytes over the whole string.
        /// </summary>
        public static sbyte[] stringToAsciiBytes(string text) {
            sbyte[] bytes = new sbyte[text.Length];
            com.ms.vjsharp.lang.StringImpl.getBytes(text, 0, text.Length,
                                                    bytes, 0);
            return bytes;
        }

        /// <summary>
        /// The sbyte cast keeps only the low 8 bits of each char: U+00E9 becomes E9, and U+20AC
        /// becomes AC because its high byte is dropped rather than replaced.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static int javaCharsToAsciiBytes(char[] chars, int charCount,
                                                sbyte[] bytes) {
            if (charCount > chars.Length) {
                DBError.throwSqlException(39, "catchCharsLen");
            }
            if (charCount > bytes.Length) {
                DBError.throwSqlException(39, "catchBytesLen");
            }
            for (int i = 0; i < charCount; i = i + 1) {
                bytes[i] = ((sbyte) chars[i]);
            }
            return charCount;
        }

        /// <summary>
        /// Masks each byte with 255 to undo the sign, so E9 (-23) becomes U+00E9. Every byte maps
        /// to the char with the same value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static int asciiBytesToJavaChars(sbyte[] bytes, int byteCount,
                                                char[] chars) {
            if (byteCount > bytes.Length) {
                DBError.throwSqlException(39, "catchBytesLen");
            }
            if (byteCount > chars.Length) {
                DBError.throwSqlException(39, "catchCharsLen");
            }
            for (int i = 0; i < byteCount; i = i + 1) {
                int value = bytes[i];
                chars[i] = ((char) (255 & value));
            }
            return byteCount;
        }

        /// <summary>
        /// Same mapping for a single byte: -1 gives U+00FF.
        /// </summary>
        private static char byteToChar(sbyte value) {
            return ((char) (255 & value));
        }

        /// <summary>
        /// Encodes the whole string into an array sized exactly for it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static sbyte[] stringToUtf8Bytes(string text) {
            char[] chars = text.ToCharArray();
            return javaCharsToUtf8Bytes(chars);
        }

        /// <summary>
        /// Encodes into a fixed buffer and stops at the first char whose complete sequence does not
        /// fit. If any char is left over, error 39 is reported; otherwise the number of bytes
        /// written is returned.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static int javaCharsToUtf8Bytes(char[] chars, int charCount,
                                                sbyte[] bytes) {
            int capacity = bytes.Length;
            if (charCount > chars.Length) {
                DBError.throwSqlException(39, "catchCharsLen");
            }
            int i = 0;
            int pos = 0;
            for (; i < charCount; i = i + 1) {
                int value = chars[i];
                // A zero result with mask 0xFF80 means U+0000 to U+007F, one byte. A zero result
                // with mask 0xF800 means up to U+07FF, two bytes: U+00E9 gives C3 A9.
                if ((value & 65408) == 0) {
                    if (pos >= capacity) {
                        break;
                    }
                    bytes[pos++] = ((sbyte) value);
                } else if ((value & 63488) == 0) {
                    // Requires both bytes to fit: pos + 1 must still be inside the buffer.
                    if (pos + 1 >= capacity) {
                        break;
                    }
                    bytes[pos++] = ((sbyte) (192 | value >> 6 & 31));
                    bytes[pos++] = ((sbyte) (128 | value & 63));
                } else {
                    if (pos + 2 >= capacity) {
                        break;
                    }
                    bytes[pos++] = ((sbyte) (224 | value >> 12 & 15));
                    bytes[pos++] = ((sbyte) (128 | value >> 6 & 63));
                    bytes[pos++] = ((sbyte) (128 | value & 63));
                }
            }
            if (i < charCount) {
                DBError.throwSqlException(39, "javaCharsToUtf8Bytes");
            }
            return pos;
        }

        /// <summary>
        /// Sizes the array with stringUTF8Length, which uses the same 1/2/3-byte rule, so the loop
        /// fills it exactly and needs no bounds checks.
        /// </summary>
        private static sbyte[] javaCharsToUtf8Bytes(char[] chars) {
            int charCount = chars.Length;
            sbyte[] bytes = new sbyte[stringUTF8Length(chars)];
            int pos = 0;
            for (int i = 0; i < charCount; i = i + 1) {
                int value = chars[i];
                if ((value & 65408) == 0) {
                    bytes[pos++] = ((sbyte) value);
                } else if ((value & 63488) == 0) {
                    bytes[pos++] = ((sbyte) (192 | value >> 6 & 31));
                    bytes[pos++] = ((sbyte) (128 | value & 63));
                } else {
                    bytes[pos++] = ((sbyte) (224 | value >> 12 & 15));
                    bytes[pos++] = ((sbyte) (128 | value >> 6 & 63));
                    bytes[pos++] = ((sbyte) (128 | value & 63));
                }
            }
            return bytes;
        }

        /// <summary>
        /// byteCount chars are always enough. Each valid sequence of one to three bytes yields one
        /// char, a 6-byte surrogate pair yields two, and an invalid byte yields one U+FFFD.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static string utf8BytesToString(sbyte[] bytes, int byteCount) {
            char[] chars = new char[byteCount];
            int charCount = utf8BytesToJavaChars(bytes, byteCount, chars);
            string text = new string(chars, 0, charCount);
            return text;
        }

        /// <summary>
        /// Wraps the count in a one-element array for the in/out decoder. The leftover count it
        /// returns is not passed on, so bytes left undecoded at the end are not reported to the
        /// caller.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static int utf8BytesToJavaChars(sbyte[] bytes, int byteCount,
                                               char[] chars) {
            int[] remaining = new int[1];
            remaining[0] = byteCount;
            return utf8BytesToJavaChars(bytes, remaining, chars);
        }

        /// <summary>
        /// Decodes by the high nibble of each lead byte: 0 to 7 is one byte, 12 and 13 two bytes,
        /// 14 three bytes. Nibbles 8 to 11 and 15 are not valid leads, and each such byte becomes
        /// U+FFFD. When the input ends inside a sequence or chars is full, a nonzero leftover count
        /// goes into byteCount[0] and the chars decoded so far are returned.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static int utf8BytesToJavaChars(sbyte[] bytes, int[] byteCount,
                                                char[] chars) {
            int end = byteCount[0];
            // Cleared first, so a pass that consumes all input returns with byteCount[0] equal to
            // 0.
            byteCount[0] = 0;
            int pos = 0;
            int charCount = 0;
            int capacity = chars.Length;
            while (pos < end) {
                int lead = bytes[pos++];
                // lead is a sign-extended sbyte, but the mask keeps only bits 4 to 7: C3 (-61)
                // gives 192 / 16 = 12.
                switch ((lead & 240) / 16) {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        if (charCount < capacity) {
                            chars[charCount++] = ((char) lead);
                        } else {
                            byteCount[0] = end - pos + 2;
                            return charCount;
                        }
                        break;

                    case 12:
                    case 13: {
                        // The lead byte was the last input byte, so one byte is reported as left
                        // over.
                        if (pos >= end) {
                            byteCount[0] = 1;
                            return charCount;
                        }
                        // The trail byte is consumed even when the pair is invalid, and
                        // conv2ByteUTFtoUTF16 then returns U+FFFD.
                        int value = conv2ByteUTFtoUTF16(((sbyte) lead),
                                                        bytes[pos++]);
                        if (charCount < capacity) {
                            chars[charCount++] = ((char) value);
                        } else {
                            byteCount[0] = end - pos + 3;
                            return charCount;
                        }
                        break;
                    }

                    case 14: {
                        // Fewer than two bytes follow the lead. end - pos + 1 counts the lead and
                        // whatever follows it as left over.
                        if (pos + 1 >= end) {
                            byteCount[0] = end - pos + 1;
                            return charCount;
                        }
                        sbyte second = bytes[pos++];
                        sbyte third = bytes[pos++];
                        int high = conv3ByteUTFtoUTF16(((sbyte) lead), second,
                                                       third);
                        // A decoded high surrogate needs room for two chars and must be followed
                        // by another 3-byte sequence holding the low half. For example, ED A0 BD
                        // ED B8 80 yields D83D DE00.
                        if ((ushort) (high & 64512) == 55296) {
                            if (charCount > capacity - 2) {
                                byteCount[0] = end - pos + 4;
                                return charCount;
                            }
                            if (pos < end) {
                                int next = bytes[pos];
                                // The next byte is only peeked at. If its high nibble is not E,
                                // U+FFFD is written in place of the high surrogate, and that byte
                                // is decoded on the next pass.
                                if ((sbyte) (next & 240) != -32) {
                                    chars[charCount++] = '\uFFFD';
                                } else {
                                    pos = pos + 1;
                                    if (pos + 1 >= end) {
                                        byteCount[0] = end - pos + 1;
                                        return charCount;
                                    }
                                    sbyte nextSecond = bytes[pos++];
                                    sbyte nextThird = bytes[pos++];
                                    int low = conv3ByteUTFtoUTF16(
                                                  ((sbyte) next),
                                                  nextSecond,
                                                  nextThird);
                                    // The second sequence must decode to a low surrogate for the
                                    // high half to be kept. Otherwise U+FFFD replaces the high
                                    // half, and the decoded second value is still written.
                                    if ((ushort) (low & 64512) == 56320) {
                                        chars[charCount++] = ((char) high);
                                    } else {
                                        chars[charCount++] = '\uFFFD';
                                    }
                                    chars[charCount++] = ((char) low);
                                }
                            }
                        } else if (charCount < capacity) {
                            chars[charCount++] = ((char) high);
                        } else {
                            byteCount[0] = end - pos + 4;
                            return charCount;
                        }
                        break;
                    }

                    // Continuation bytes used as leads (nibbles 8 to 11) and 4-byte leads (nibble
                    // 15) each become one U+FFFD.
                    default:
                        if (charCount < capacity) {
                            chars[charCount++] = '\uFFFD';
                        } else {
                            byteCount[0] = end - pos + 2;
                            return charCount;
                        }
                        break;
                }
            }
            return charCount;
        }

        /// <summary>
        /// Counts bytes with the same 1/2/3 rule as the UTF-8 encoder: "é€" counts 2 + 3 = 5.
        /// </summary>
        private static int stringUTF8Length(char[] chars) {
            int length = 0;
            for (int count = chars.Length, i = 0; i < count; i = i + 1) {
                int value = chars[i];
                if (value >= 0 && value <= 127) {
                    length = 1 + length;
                } else if (value >= 128 && value <= 2047) {
                    length = 2 + length;
                } else {
                    length = 3 + length;
                }
            }
            return length;
        }

        /// <summary>
        /// Reports error 37 through DBError.throwSqlException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static void failUTF8Conv() {
            DBError.throwSqlException(37, "failUTF8Conv");
        }

        /// <summary>
        /// Counts AL32UTF8 bytes: 1 up to U+007F, 2 up to U+07FF, 3 for other BMP chars, 4 for a
        /// high surrogate followed by a low one. A high surrogate followed by anything else counts
        /// nothing and also skips the char after it. A lone low surrogate counts nothing.
        /// </summary>
        private static int stringAL32Length(char[] chars) {
            int length = 0;
            for (int count = chars.Length, i = 0; i < count; i = i + 1) {
                int value = chars[i];
                if (value >= 0 && value <= 127) {
                    length = 1 + length;
                } else if (value >= 128 && value <= 2047) {
                    length = 2 + length;
                } else if (value >= 55296 && value <= 56319) {
                    i = i + 1;
                    if (i < count) {
                        int low = chars[i];
                        if (low >= 56320 && low <= 57343) {
                            length = 4 + length;
                        }
                    }
                } else if (value < 56320 || value > 57343) {
                    length = 3 + length;
                }
            }
            return length;
        }

        /// <summary>
        /// Same in/out decode as the private overload, but any leftover bytes, from a truncated
        /// sequence or a full chars array, are reported as error 55.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static int al32utf8BytesToJavaChars(sbyte[] bytes, int byteCount,
                                                   char[] chars) {
            int[] remaining = new int[1];
            remaining[0] = byteCount;
            int charCount = al32utf8BytesToJavaChars(bytes, remaining, chars);
            if (remaining[0] > 0) {
                DBError.throwSqlException(55, "failAL32UTF8Conv");
            }
            return charCount;
        }

        /// <summary>
        /// Uses the same nibble dispatch as utf8BytesToJavaChars, plus nibble 15 for 4-byte
        /// sequences. 3-byte sequences go through conv3ByteAL32UTF8toUTF16, which rejects encoded
        /// surrogates, so there is no pairing step here.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static int al32utf8BytesToJavaChars(sbyte[] bytes,
                                                    int[] byteCount,
                                                    char[] chars) {
            int end = byteCount[0];
            byteCount[0] = 0;
            int pos = 0;
            int charCount = 0;
            int capacity = chars.Length;
            while (pos < end) {
                int lead = bytes[pos++];
                switch ((lead & 240) / 16) {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        if (charCount < capacity) {
                            chars[charCount++] = ((char) lead);
                        } else {
                            byteCount[0] = end - pos + 2;
                            return charCount;
                        }
                        break;

                    case 12:
                    case 13: {
                        // As in the UTF-8 decoder, a 2-byte lead in the final position reports one
                        // leftover byte.
                        if (pos >= end) {
                            byteCount[0] = 1;
                            return charCount;
                        }
                        int value = conv2ByteUTFtoUTF16(((sbyte) lead),
                                                        bytes[pos++]);
                        if (charCount < capacity) {
                            chars[charCount++] = ((char) value);
                        } else {
                            byteCount[0] = end - pos + 3;
                            return charCount;
                        }
                        break;
                    }

                    case 14: {
                        if (pos + 1 >= end) {
                            byteCount[0] = end - pos + 1;
                            return charCount;
                        }
                        sbyte second = bytes[pos++];
                        sbyte third = bytes[pos++];
                        // ED A0 to ED BF, the encoded surrogate range, decode to U+FFFD here.
                        int value = conv3ByteAL32UTF8toUTF16(((sbyte) lead),
                                                             second, third);
                        if (charCount < capacity) {
                            chars[charCount++] = ((char) value);
                        } else {
                            byteCount[0] = end - pos + 4;
                            return charCount;
                        }
                        break;
                    }

                    case 15: {
                        // Needs three bytes after the lead before anything is consumed. Otherwise
                        // end - pos + 1 bytes, the lead included, are reported as left over.
                        if (pos + 2 >= end) {
                            byteCount[0] = end - pos + 1;
                            return charCount;
                        }
                        // Room for two chars is checked before the bytes are read, because a valid
                        // sequence always produces a surrogate pair.
                        if (charCount > capacity - 2) {
                            byteCount[0] = end - pos + 2;
                            return charCount;
                        }
                        sbyte second = bytes[pos++];
                        sbyte third = bytes[pos++];
                        sbyte fourth = bytes[pos++];
                        int written = conv4ByteAL32UTF8toUTF16(
                                          ((sbyte) lead), second, third,
                                          fourth, chars, charCount);
                        // conv4ByteAL32UTF8toUTF16 writes either U+FFFD alone (returns 1) or two
                        // surrogate halves (returns 2) at charCount, and charCount advances to
                        // match.
                        if (written == 1) {
                            charCount = charCount + 1;
                        } else {
                            charCount = 2 + charCount;
                        }
                        break;
                    }

                    default:
                        if (charCount < capacity) {
                            chars[charCount++] = '\uFFFD';
                        } else {
                            byteCount[0] = end - pos + 2;
                            return charCount;
                        }
                        break;
                }
            }
            return charCount;
        }

        /// <summary>
        /// byteCount chars are enough: 1 to 3 bytes give one char, 4 bytes give two, and an invalid
        /// byte gives one U+FFFD. Leftover bytes cause error 55 through the public overload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static string al32utf8BytesToString(sbyte[] bytes,
                                                    int byteCount) {
            char[] chars = new char[byteCount];
            int charCount = al32utf8BytesToJavaChars(bytes, byteCount,
                                                     chars);
            string text = new string(chars, 0, charCount);
            return text;
        }

        /// <summary>
        /// Encodes into a scratch buffer of 4 bytes per char, more than any char needs, then copies
        /// the used part into an array of exact size. An SQLException from the encoder is caught
        /// and leaves byteCount at 0, so an empty array is returned. An empty string ends the same
        /// way, because a zero-length buffer fails the byteOffset check.
        /// </summary>
        private static sbyte[] stringToAL32UTF8Bytes(string text) {
            int charCount = text.Length;
            char[] chars = text.ToCharArray();
            sbyte[] buffer = new sbyte[4 * charCount];
            int byteCount = 0;
            try {
                byteCount = javaCharsToAL32UTF8Bytes(chars, 0, charCount,
                                                     buffer, 0);
            } catch (java.sql.SQLException) {
            }
            sbyte[] bytes = new sbyte[byteCount];
            System.Array.Copy(buffer, 0, bytes, 0, byteCount);
            return bytes;
        }

        /// <summary>
        /// Encodes chars from offset up to offset + count, starting at bytes[byteOffset], and
        /// returns the end position in bytes. That equals the byte count only when byteOffset is 0.
        /// A negative offset or byteOffset is raised to 0, and an end past chars.Length is lowered
        /// to it. The byte bounds checks report error 55.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static int javaCharsToAL32UTF8Bytes(char[] chars,
                                                    int offset, int count,
                                                    sbyte[] bytes,
                                                    int byteOffset) {
            int start = offset;
            int end = offset + count;
            if (start < 0) {
                start = 0;
            }
            if (end > chars.Length) {
                end = chars.Length;
            }
            if (byteOffset < 0) {
                byteOffset = 0;
            }
            if (byteOffset >= bytes.Length) {
                DBError.throwSqlException(55, "failAL32UTF8Conv");
            }
            int pos = byteOffset;
            for (int i = start; i < end; i = i + 1) {
                int value = chars[i];
                if (value >= 0 && value <= 127) {
                    bytes[pos++] = ((sbyte) value);
                    if (pos >= bytes.Length) {
                        DBError.throwSqlException(55, "failAL32UTF8Conv");
                    }
                } else if (value >= 55296 && value <= 56319) {
                    if (i + 1 < end) {
                        int low = chars[i + 1];
                        if (low >= 56320 && low <= 57343) {
                            // Worked for U+1F600 (D83D DE00): plane = ((D83D >> 6) & 15) + 1 = 1,
                            // so the bytes are F0, 10 | F | 80 = 9F, 10 | 8 | 80 = 98, and 80.
                            int plane = (value >> 6 & 15) + 1;
                            if (pos + 3 >= bytes.Length) {
                                DBError.throwSqlException(55,
                                                          "failAL32UTF8Conv");
                            }
                            bytes[pos++] = ((sbyte) (plane >> 2 & 7 | 240));
                            bytes[pos++] = ((sbyte) ((plane & 3) << 4
                                                     | value >> 2 & 15
                                                     | 128));
                            bytes[pos++] = ((sbyte) ((value & 3) << 4
                                                     | low >> 6 & 15
                                                     | 128));
                            bytes[pos++] = ((sbyte) (low & 63 | 128));
                            i = i + 1;
                        }
                    }
                } else if (value > 2047) {
                    if (pos + 2 >= bytes.Length) {
                        DBError.throwSqlException(55, "failAL32UTF8Conv");
                    }
                    bytes[pos++] = ((sbyte) (224 | value >> 12 & 15));
                    bytes[pos++] = ((sbyte) (128 | value >> 6 & 63));
                    bytes[pos++] = ((sbyte) (128 | value & 63));
                } else {
                    if (pos + 1 >= bytes.Length) {
                        DBError.throwSqlException(55, "failAL32UTF8Conv");
                    }
                    bytes[pos++] = ((sbyte) (192 | value >> 6 & 31));
                    bytes[pos++] = ((sbyte) (128 | value & 63));
                }
            }
            return pos;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        private static void failAL32UTF8Conv() {
            DBError.throwSqlException(55, "failAL32UTF8Conv");
        }

        /// <summary>
        /// A null value gives null; otherwise oracle.sql.NUMBER produces the bytes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static sbyte[] BigDecimalToNumberBytes(
            java.math.BigDecimal value) {
            if (value == null) {
                return null;
            }
            return oracle.sql.NUMBER.toBytes(value);
        }

        /// <summary>
        /// The NumberBytesTo* and *ToNumberBytes methods forward to the matching oracle.sql.NUMBER
        /// conversion. Only BigDecimalToNumberBytes adds a check of its own, for null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static java.math.BigDecimal NumberBytesToBigDecimal(
            sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toBigDecimal(bytes);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static sbyte NumberBytesToByte(sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toByte(bytes);
        }

        public static sbyte[] ByteToNumberBytes(sbyte value) {
            return oracle.sql.NUMBER.toBytes(value);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static short NumberBytesToShort(sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toShort(bytes);
        }

        public static sbyte[] ShortToNumberBytes(short value) {
            return oracle.sql.NUMBER.toBytes(value);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static int NumberBytesToInt(sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toInt(bytes);
        }

        public static sbyte[] IntToNumberBytes(int value) {
            return oracle.sql.NUMBER.toBytes(value);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static long NumberBytesToLong(sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toLong(bytes);
        }

        public static sbyte[] LongToNumberBytes(long value) {
            return oracle.sql.NUMBER.toBytes(value);
        }

        public static float NumberBytesToFloat(sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toFloat(bytes);
        }

        public static sbyte[] FloatToNumberBytes(float value) {
            return oracle.sql.NUMBER.toBytes(value);
        }

        public static double NumberBytesToDouble(sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toDouble(bytes);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static sbyte[] DoubleToNumberBytes(double value) {
            return oracle.sql.NUMBER.toBytes(value);
        }

        public static sbyte[] BooleanToNumberBytes(bool value) {
            return oracle.sql.NUMBER.toBytes(value);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static bool NumberBytesToBoolean(sbyte[] bytes, int length) {
            return oracle.sql.NUMBER.toBoolean(bytes);
        }

        /// <summary>
        /// The Date, Time and Timestamp conversions forward to oracle.sql.DATE. They are instance
        /// methods but read no instance state.
        /// </summary>
        public virtual java.sql.Date DateBytesToDate(sbyte[] bytes,
                                                     int length) {
            return oracle.sql.DATE.toDate(bytes);
        }

        public virtual sbyte[] DateToDateBytes(java.sql.Date value) {
            return oracle.sql.DATE.toBytes(value);
        }

        public virtual java.sql.Time DateBytesToTime(sbyte[] bytes,
                                                     int length) {
            return oracle.sql.DATE.toTime(bytes);
        }

        public virtual sbyte[] TimeToDateBytes(java.sql.Time value) {
            return oracle.sql.DATE.toBytes(value);
        }

        public virtual java.sql.Timestamp DateBytesToTimestamp(sbyte[] bytes,
                                                               int length) {
            return oracle.sql.DATE.toTimestamp(bytes);
        }

        public virtual sbyte[] TimestampToDateBytes(
            java.sql.Timestamp value) {
            return oracle.sql.DATE.toBytes(value);
        }

        /// <summary>
        /// True for UCS2, DBCS, AL24UTFFSS, UTF8 and AL32UTF8. False for the two single-byte ids
        /// and for every other id, AL16UTF16_CHARSET included.
        /// </summary>
        public static bool isCharSetMultibyte(short charSet) {
            switch (charSet) {
                case UCS2_CHARSET:
                case DBCS_CHARSET:
                case AL24UTFFSS_CHARSET:
                case UTF8_CHARSET:
                case AL32UTF8_CHARSET:
                    return true;

                case ASCII_CHARSET:
                case ISO_LATIN_1_CHARSET:
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Scales a length by a factor chosen by the conversion code: 1 and 2 halve it, 3 divides
        /// it by four, 4 doubles it, and 0, 5, 8 and any other code leave it unchanged. Integer
        /// division truncates, so length 7 with code 3 gives 1.
        /// </summary>
        public static int requestLength(int length, int conversion) {
            switch (conversion) {
                case 0:
                    return length;

                case 1:
                    return length / 2;

                case 5:
                    return length;

                case 4:
                    return length * 2;

                case 2:
                    return length / 2;

                case 3:
                    return length / 4;

                case 8:
                default:
                    return length;
            }
        }

        /// <summary>
        /// Largest byte size of one char in the access charset.
        /// </summary>
        public virtual int getMaxCharbyteSize() {
            return this._getMaxCharbyteSize(this.m_charSet);
        }

        /// <summary>
        /// Largest byte size of one char in the national charset.
        /// </summary>
        public virtual int getMaxNCharbyteSize() {
            return this._getMaxCharbyteSize(this.m_dbNCharSet);
        }

        /// <summary>
        /// Gives 2 for UCS2 and AL16UTF16, 3 for the two 3-byte UTF-8 ids, 4 for AL32UTF8 and DBCS,
        /// and 1 for the single-byte ids and for any id not listed.
        /// </summary>
        public virtual int _getMaxCharbyteSize(short charSet) {
            switch (charSet) {
                case UCS2_CHARSET:
                    return 2;

                case DBCS_CHARSET:
                    return 4;

                case AL32UTF8_CHARSET:
                    return 4;

                case AL16UTF16_CHARSET:
                    return 2;

                case ASCII_CHARSET:
                    return 1;

                case ISO_LATIN_1_CHARSET:
                    return 1;

                case AL24UTFFSS_CHARSET:
                case UTF8_CHARSET:
                    return 3;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Tests the access id as given, so DBCS mode returns false even when the database charset
        /// is UCS2.
        /// </summary>
        public virtual bool isUcs2CharSet() {
            if (this.m_charSet != UCS2_CHARSET) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, high nibble first, and returns 2 * byteCount,
        /// so chars must hold that many. For AB (-85): -85 &gt;&gt; 4 is -6, masked to 10, giving
        /// 'A'; the low nibble 11 gives 'B'.
        /// </summary>
        public static int RAWBytesToHexChars(sbyte[] bytes, int byteCount,
                                             char[] chars) {
            int pos = 0;
            for (int i = 0; i < byteCount; i = i + 1) {
                int nibble = bytes[i] >> 4 & 15;
                chars[pos++] = ((char) (nibble >= 10
                                            ? nibble - 10 + 65
                                            : nibble + 48));
                nibble = bytes[i] & 15;
                chars[pos++] = ((char) (nibble >= 10
                                            ? nibble - 10 + 65
                                            : nibble + 48));
            }
            return pos;
        }

        /// <summary>
        /// Wraps the byte stream in an OracleConversionInputStream that receives this instance and
        /// the conversion code.
        /// </summary>
        public virtual java.io.InputStream ConvertStream(
            java.io.InputStream stream, int conversion) {
            oracle.jdbc.driver.OracleConversionInputStream converted
                = new oracle.jdbc.driver.OracleConversionInputStream(this,
                                                                     stream,
                                                                     conversion);
            return converted;
        }

        /// <summary>
        /// Same wrapper, also given a length.
        /// </summary>
        public virtual java.io.InputStream ConvertStream(
            java.io.InputStream stream, int conversion, int length) {
            oracle.jdbc.driver.OracleConversionInputStream converted = new
                                                                         oracle.jdbc.driver.OracleConversionInputStream(
                                                                         this,
                                                                         stream,
                                                                         conversion,
                                                                         length);
            return converted;
        }

        /// <summary>
        /// Wraps a character Reader instead of a byte stream, with the conversion code and length.
        /// </summary>
        public virtual java.io.InputStream ConvertStream(java.io.Reader reader,
                                                         int conversion,
                                                         int length) {
            oracle.jdbc.driver.OracleConversionInputStream converted = new
                                                                         oracle.jdbc.driver.OracleConversionInputStream(
                                                                         this,
                                                                         reader,
                                                                         conversion,
                                                                         length);
            return converted;
        }

        /// <summary>
        /// Sets the form of use on the stream after it is built and before it is returned.
        /// </summary>
        public virtual java.io.InputStream ConvertStream(java.io.Reader reader,
                                                         int conversion,
                                                         int length,
                                                         short formOfUse) {
            oracle.jdbc.driver.OracleConversionInputStream converted = new
                                                                         oracle.jdbc.driver.OracleConversionInputStream(
                                                                         this,
                                                                         reader,
                                                                         conversion,
                                                                         length);
            converted.setFormOfUse(formOfUse);
            return converted;
        }

        /// <summary>
        /// Wraps a byte stream in an OracleConversionReader that receives this instance and the
        /// conversion code.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual java.io.Reader ConvertCharacterStream(
            java.io.InputStream stream, int conversion) {
            oracle.jdbc.driver.OracleConversionReader reader = new
                                                                 oracle.jdbc.driver.OracleConversionReader(
                                                                 this,
                                                                 stream,
                                                                 conversion);
            return reader;
        }

        /// <summary>
        /// Same reader wrapper, with the form of use set after it is built.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public virtual java.io.Reader ConvertCharacterStream(
            java.io.InputStream stream, int conversion, short formOfUse) {
            oracle.jdbc.driver.OracleConversionReader reader = new
                                                                 oracle.jdbc.driver.OracleConversionReader(
                                                                 this,
                                                                 stream,
                                                                 conversion);
            reader.setFormOfUse(formOfUse);
            return reader;
        }

        /// <summary>
        /// Reports error 35, the same code the conversion switches report for an id they do not
        /// handle.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(12)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static void unexpectedCharset(short charSet) {
            DBError.throwSqlException(35, "DBConversion");
        }

        /// <summary>
        /// Reports error 39 when length exceeds the array; an equal length passes. The conversion
        /// helpers repeat this check inline and pass the same tag.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(12)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        public static void catchBytesLen(sbyte[] bytes, int length) {
            if (length > bytes.Length) {
                DBError.throwSqlException(39, "catchBytesLen");
            }
        }

        /// <summary>
        /// Same check as catchBytesLen for char arrays, with the catchCharsLen tag.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(12)]
        public static void catchCharsLen(char[] chars, int length) {
            if (length > chars.Length) {
                DBError.throwSqlException(39, "catchCharsLen");
            }
        }

        /// <summary>
        /// Same 1/2/3 rule as the 3-byte UTF-8 encoder: 'A' gives 1, 'é' gives 2, and U+20AC or
        /// either surrogate half gives 3.
        /// </summary>
        public static int getUtfLen(char value) {
            int length = 0;
            if ((value & 65408) == 0) {
                length = 1;
            } else if ((value & 63488) == 0) {
                length = 2;
            } else {
                length = 3;
            }
            return length;
        }

        /// <summary>
        /// True for U+D800 to U+DBFF: the top six bits equal 110110.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static bool isHiSurrogate(char value) {
            if ((ushort) (value & 64512) != 55296) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for U+DC00 to U+DFFF: the top six bits equal 110111.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static bool isLoSurrogate(char value) {
            if ((ushort) (value & 64512) != 56320) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The sbyte is sign-extended before masking, but the mask keeps only the top two bits, so
        /// this is true exactly for bytes 80 to BF.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static bool check80toBF(sbyte value) {
            if ((value & 192) != 128) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the top four bits: true for 80 to 8F only.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static bool check80to8F(sbyte value) {
            if ((value & 240) != 128) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the top three bits: true for 80 to 9F.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static bool check80to9F(sbyte value) {
            if ((value & 224) != 128) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Top three bits equal 101: true for A0 to BF.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static bool checkA0toBF(sbyte value) {
            if ((value & 224) != 160) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A continuation byte whose bits 4 and 5 are not both zero: true for 90 to BF.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static bool check90toBF(sbyte value) {
            if ((value & 192) != 128 || (value & 48) == 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valid only for leads C2 to DF (-62 to -33) with a trail in 80 to BF; anything else,
        /// including the C0 and C1 leads, gives U+FFFD. C3 A9 gives (3 &lt;&lt; 6) | 29 = U+00E9.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static char conv2ByteUTFtoUTF16(sbyte lead, sbyte trail) {
            if (lead < -62 || lead > -33 || (trail & -64) != -128) {
                return '\uFFFD';
            }
            return ((char) ((lead & 31) << 6
                            | trail & 63));
        }

        /// <summary>
        /// Accepts E0 with a second byte in A0 to BF, or E1 to EF with any continuation second
        /// byte, so encoded surrogates (ED A0 to ED BF) are allowed. E2 82 AC gives U+20AC.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static char conv3ByteUTFtoUTF16(sbyte lead, sbyte second,
                                               sbyte third) {
            if (lead != -32 || (second & -32) != -96
                || (third & -64) != -128) {
                if (lead < -31 || lead > -17 || (second & -64) != -128
                    || (third & -64) != -128) {
                    return '\uFFFD';
                }
            }
            return ((char) ((lead & 15) << 12
                            | (second & 63) << 6
                            | third & 63));
        }

        /// <summary>
        /// Narrower than conv3ByteUTFtoUTF16: ED is accepted only with a second byte in 80 to 9F.
        /// Encoded surrogate halves therefore give U+FFFD, while E0 with A0 to BF, E1 to EC, and EE
        /// to EF are allowed.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static char conv3ByteAL32UTF8toUTF16(sbyte lead, sbyte second,
                                                    sbyte third) {
            if (lead != -32 || (second & -32) != -96
                || (third & -64) != -128) {
                if (lead < -31 || lead > -20 || (second & -64) != -128
                    || (third & -64) != -128) {
                    if (lead != -19 || (second & -32) != -128
                        || (third & -64) != -128) {
                        if (lead < -18 || lead > -17
                            || (second & -64) != -128
                            || (third & -64) != -128) {
                            return '\uFFFD';
                        }
                    }
                }
            }
            return ((char) ((lead & 15) << 12
                            | (second & 63) << 6
                            | third & 63));
        }

        /// <summary>
        /// Accepts F0 with a second byte in 90 to BF, F1 to F3 with any continuation bytes, or F4
        /// with a second byte in 80 to 8F. Any other combination writes one U+FFFD and returns 1; a
        /// valid one writes two chars at offset and offset + 1 and returns 2.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static int conv4ByteAL32UTF8toUTF16(sbyte lead, sbyte second,
                                                   sbyte third, sbyte fourth,
                                                   char[] chars,
                                                   int offset) {
            if (lead != -16 || (second & -64) != -128 || (second & 48) == 0
                || (third & -64) != -128 || (fourth & -64) != -128) {
                if (lead < -15 || lead > -13 || (second & -64) != -128
                    || (third & -64) != -128 || (fourth & -64) != -128) {
                    if (lead != -12 || (second & -16) != -128
                        || (third & -64) != -128 || (fourth & -64) != -128) {
                        chars[offset] = '\uFFFD';
                        return 1;
                    }
                }
            }
            // Traced for F0 9F 98 80: the leading expression is 0, (9F & 15) << 2 gives 3C, and
            // (98 >> 4) & 3 gives 1, so the high half is D83D. For the low half, (98 & 15) << 6 |
            // (80 & 63) gives 200, which makes DE00.
            chars[offset]
                  = ((char) ((((lead & 7) << 2
                               | (second >> 4 & 3) - 1)
                              & 15)
                             << 6
                             | (second & 15) << 2
                             | third >> 4 & 3 | 55296));
            chars[offset + 1]
                  = ((char) ((third & 15) << 6
                             | fourth & 63 | 56320));
            return 2;
        }
    }
}
