/*
 * Decodes raw bytes to a string by looking for a byte-order mark at the start, choosing the
 * matching charset, stripping the mark, and falling back to ISO-8859-1 when none is found.
 * Detection and stripping run the same checks in the same order, so the removed prefix always
 * belongs to the charset that was chosen.
 */
namespace elmevio.htmlparser.parser.css.textloader.chardecoder
{
    public class BOMCharDecoder
    {
        /// <summary>
        /// The first two entries of UTF_32LE equal UTF_16LE, which is why both check sequences test
        /// the 32-bit marks before the 16-bit ones; with that order reversed, UTF-32LE text would
        /// be read as UTF-16LE.
        /// </summary>
        private static readonly sbyte[] UTF_32BE = {0x00, 0x00, unchecked((sbyte)0xFE), unchecked((sbyte)0xFF)};
        private static readonly sbyte[] UTF_32LE = {unchecked((sbyte)0xFF), unchecked((sbyte)0xFE), 0x00, 0x00};
        private static readonly sbyte[] UTF_16BE = {unchecked((sbyte)0xFE), unchecked((sbyte)0xFF)};
        private static readonly sbyte[] UTF_16LE = {unchecked((sbyte)0xFF), unchecked((sbyte)0xFE)};
        private static readonly sbyte[] UTF_8 = {unchecked((sbyte)0xEF), unchecked((sbyte)0xBB), unchecked((sbyte)0xBF)};

        /// <summary>
        /// Used whenever no mark matches, including for an empty array.
        /// </summary>
        private const string defaultCharset = "ISO-8859-1";

        /// <summary>
        /// Returns null when the runtime rejects the charset name with an
        /// UnsupportedEncodingException. The mark is stripped first, so only the bytes after it are
        /// converted.
        /// </summary>
        public static string tryCreatingString(sbyte[] bytes)
        {
            string charset = getCharset(bytes);
            bytes = removeBOM(bytes);
            try
            {
                string result = com.ms.vjsharp.lang.StringImpl.createString(bytes, charset);
                return result;
            }
            catch (java.io.UnsupportedEncodingException)
            {
                return null;
            }
        }

        /// <summary>
        /// The first match wins in this order; input with no recognised mark falls through to the
        /// default.
        /// </summary>
        private static string getCharset(sbyte[] bytes)
        {
            if (isUTF32BECharset(bytes))
            {
                return "UTF-32BE";
            }

            if (isUTF32LECharset(bytes))
            {
                return "UTF-32LE";
            }

            if (isUTF16BECharset(bytes))
            {
                return "UTF-16BE";
            }

            if (isUTF16LECharset(bytes))
            {
                return "UTF-16LE";
            }

            if (isUTF8Charset(bytes))
            {
                return "UTF-8";
            }

            return defaultCharset;
        }

        /// <summary>
        /// Returns the input array itself when no mark is present, and a new, shorter array
        /// otherwise.
        /// </summary>
        private static sbyte[] removeBOM(sbyte[] bytes)
        {
            if (isUTF32BECharset(bytes))
            {
                return removeBytes(bytes, UTF_32BE.Length);
            }

            if (isUTF32LECharset(bytes))
            {
                return removeBytes(bytes, UTF_32LE.Length);
            }

            if (isUTF16BECharset(bytes))
            {
                return removeBytes(bytes, UTF_16BE.Length);
            }

            if (isUTF16LECharset(bytes))
            {
                return removeBytes(bytes, UTF_16LE.Length);
            }

            if (isUTF8Charset(bytes))
            {
                return removeBytes(bytes, UTF_8.Length);
            }

            return bytes;
        }

        /// <summary>
        /// Copies everything after the first count bytes; callers pass the length of a mark already
        /// found at the start, so count never exceeds the array length.
        /// </summary>
        private static sbyte[] removeBytes(sbyte[] bytes, int count)
        {
            sbyte[] result = new sbyte[bytes.Length - count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = bytes[i + count];
            }

            return result;
        }

        /// <summary>
        /// The length guard keeps short input from being indexed past its end, so a two-byte input
        /// never counts as UTF-32. The loop stops at the first differing byte and reports a match
        /// only on reaching the mark's last index with all bytes equal; the four other checks work
        /// the same way with their own mark.
        /// </summary>
        private static bool isUTF32BECharset(sbyte[] bytes)
        {
            if (UTF_32BE.Length > bytes.Length)
            {
                return false;
            }

            for (int i = 0; i < UTF_32BE.Length; i++)
            {
                if (UTF_32BE[i] != bytes[i])
                {
                    break;
                }

                if (i == UTF_32BE.Length - 1)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool isUTF32LECharset(sbyte[] bytes)
        {
            if (UTF_32LE.Length > bytes.Length)
            {
                return false;
            }

            for (int i = 0; i < UTF_32LE.Length; i++)
            {
                if (UTF_32LE[i] != bytes[i])
                {
                    break;
                }

                if (i == UTF_32LE.Length - 1)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool isUTF16BECharset(sbyte[] bytes)
        {
            if (UTF_16BE.Length > bytes.Length)
            {
                return false;
            }

            for (int i = 0; i < UTF_16BE.Length; i++)
            {
                if (UTF_16BE[i] != bytes[i])
                {
                    break;
                }

                if (i == UTF_16BE.Length - 1)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool isUTF16LECharset(sbyte[] bytes)
        {
            if (UTF_16LE.Length > bytes.Length)
            {
                return false;
            }

            for (int i = 0; i < UTF_16LE.Length; i++)
            {
                if (UTF_16LE[i] != bytes[i])
                {
                    break;
                }

                if (i == UTF_16LE.Length - 1)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool isUTF8Charset(sbyte[] bytes)
        {
            if (UTF_8.Length > bytes.Length)
            {
                return false;
            }

            for (int i = 0; i < UTF_8.Length; i++)
            {
                if (UTF_8[i] != bytes[i])
                {
                    break;
                }

                if (i == UTF_8.Length - 1)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
