/*
 * Static helpers for building PDF output: escaping bytes for literal strings, hex and zero-padded
 * text, locale-free number formatting through hand-written digit loops, random upper-case names,
 * and writing strings or bytes either as they are or through an optional Encryptor.
 */
using System;
using System.Text;
namespace elmevio.pdfgenerator.utils {

    public partial class TextUtils {
        private static readonly char[] BYTES_HEX = "0123456789abcdef".ToCharArray();
        private static readonly sbyte[] SR = TextUtils.asciiSbytes("\\r");
        /// <summary>
        /// A line feed is written as a three-digit octal escape rather than as \n.
        /// </summary>
        private static readonly sbyte[] SN = TextUtils.asciiSbytes("\\012");
        private static readonly sbyte[] ST = TextUtils.asciiSbytes("\\t");
        private static readonly sbyte[] SB = TextUtils.asciiSbytes("\\b");
        private static readonly sbyte[] SF = TextUtils.asciiSbytes("\\f");
        private static readonly sbyte[] SLP = TextUtils.asciiSbytes("\\(");
        private static readonly sbyte[] SRP = TextUtils.asciiSbytes("\\)");
        private static readonly sbyte[] SS = TextUtils.asciiSbytes("\\\\");
        /// <summary>
        /// Only the control characters and the delimiters (, ) and \ are escaped, and every other
        /// code is appended as its low byte. Negative codes coming from sbyte values never match a
        /// case, so they pass through unchanged.
        /// </summary>
        public static void writeEscapedByte(int code, ByteBufferBuilder bb) {
            if (code == '\r') {
                bb.append(SR);
            } else if (code == '\n') {
                bb.append(SN);
            } else if (code == '\t') {
                bb.append(ST);
            } else if (code == '\b') {
                bb.append(SB);
            } else if (code == '\f') {
                bb.append(SF);
            } else if (code == '(') {
                bb.append(SLP);
            } else if (code == ')') {
                bb.append(SRP);
            } else if (code == '\\') {
                bb.append(SS);
            } else {
                bb.append((sbyte)code);
            }
        }
        /// <summary>
        /// The bytes of an ASCII text, one a char.
        /// </summary>
        public static sbyte[] asciiSbytes(string str) {
            sbyte[] result = new sbyte[str.Length];
            for (int i = 0; i < str.Length; i++) {
                result[i] = (sbyte)str[i];
            }
            return result;
        }
        /// <summary>
        /// A two-byte code (a glyph index of a TrueType font), high byte first, each byte escaped.
        /// </summary>
        public static void writeEscapedChar(int code, ByteBufferBuilder bb) {
            // Example: code 0x0128 gives the bytes 0x01 and 0x28. Since 0x28 is '(', the output is
            // byte 0x01 followed by \(.
            writeEscapedByte((sbyte)((code >> 8) & 0xFF), bb);
            writeEscapedByte((sbyte)(code & 0xFF), bb);
        }
        /// <summary>
        /// Two lower-case hex digits a byte, e.g. {0x0A, -1} gives "0aff".
        /// </summary>
        public static string printHex(sbyte[] bytes) {
            StringBuilder result = new StringBuilder(bytes.Length * 2);
            for (int i = 0; i < bytes.Length; i++) {
                // Shifting an sbyte right keeps its sign, so the mask is needed: -1 >> 4 is still
                // -1, and & 0xF makes it 15, which gives 'f'.
                result.Append(BYTES_HEX[(bytes[i] >> 4) & 0xF]);
                result.Append(BYTES_HEX[bytes[i] & 0xF]);
            }
            return result.ToString();
        }
        public static void writeEscapedBytes(sbyte[] bytes, ByteBufferBuilder bb) {
            int i;
            for (i = 0; i < bytes.Length; i++) {
                writeEscapedByte(bytes[i], bb);
            }
        }
        public static string prefaceNumber(int number, int length) {
            // prefaceString puts zeros on the left until the text reaches length, and returns
            // longer text as is. prefaceNumber(42, 5) gives "00042". A negative number gets its
            // zeros before the sign: -7 with length 4 gives "00-7".
            string result = "" + number;
            result = prefaceString(result, length);
            return result;
        }
        public static string prefaceString(string s, int length) {
            StringBuilder result = new StringBuilder(length);
            int j;
            for (j = 0; j < length - s.Length; j++) {
                result.Append('0');
            }
            result.Append(s);
            return result.ToString();
        }
        public static string roundNumber(double d) {
            StringBuilder result = new StringBuilder(20);
            if (d < 0) {
                d = -d;
                result.Append('-');
            }
            // The magnitude is rounded to thousandths and split into integer and fraction parts,
            // after the sign has already been written. Example -2.5: 2500 splits into 2 and 500,
            // which gives "-2.500". A value such as -0.0004 rounds to zero but keeps its "-".
            long roundedSrc = java.lang.Math.round(d * 1000);
            long beforeDelimeter = roundedSrc / 1000;
            long afterDelimeter = roundedSrc - beforeDelimeter * 1000;
            append(beforeDelimeter, result);
            result.Append('.');
            // Passing 1000 makes appendFractional start at the hundreds digit, so exactly three
            // digits are written with leading zeros: 5 becomes "005".
            appendFractional(afterDelimeter, result, 1000);
            return result.ToString();
        }
        public static string intRoundNumber(double d) {
            StringBuilder result = new StringBuilder(20);
            if (d < 0) {
                d = -d;
                result.Append('-');
            }
            // Rounds to the nearest whole number but still adds a trailing '.', e.g. 2.6 gives
            // "3.".
            long roundedSrc = java.lang.Math.round(d);
            append(roundedSrc, result);
            result.Append('.');
            return result.ToString();
        }
        private static readonly char[] digits = "0123456789".ToCharArray();
        private static readonly long[] longPows = {1000000000000000000L, 100000000000000000L, 10000000000000000L, 1000000000000000L, 100000000000000L, 10000000000000L, 1000000000000L, 100000000000L, 10000000000L, 1000000000L, 100000000L, 10000000L, 1000000L, 100000L, 10000L, 1000L, 100L, 10L, 1L};
        /// <summary>
        /// getIndex does a binary search over the descending longPows for the largest power not
        /// above arg, which is the place of arg's leading digit. Example: 2500 ends on 1000. Zero
        /// ends on the last entry, so append writes a single '0'.
        /// </summary>
        private static int getIndex(long arg) {
            int i = 0;
            int j = longPows.Length - 1;
            while (i + 1 < j) {
                int middle = (i + j) / 2;
                if ((arg - longPows[middle]) <= 0) {
                    i = middle;
                } else {
                    j = middle;
                }
            }
            return ((longPows[i] > arg) ? j : i);
        }
        private static void append(long v, StringBuilder b) {
            int i;
            for (i = TextUtils.getIndex(v); i < longPows.Length; i++) {
                long _base = longPows[i];
                // Starting at the power of the leading digit keeps each quotient between 0 and 9,
                // so it can index digits directly. Subtracting then removes that digit from v.
                long wdigit = v / _base;
                b.Append(digits[(int)((long)(wdigit))]);
                v -= (long)(wdigit * _base);
            }
        }
        private static void appendFractional(long v, StringBuilder b, long _base) {
            int i;
            for (i = TextUtils.getIndex(_base / 10); i < longPows.Length; i++) {
                long pow = longPows[i];
                long wdigit = v / pow;
                b.Append(digits[(int)((long)(wdigit))]);
                v -= (long)(wdigit * pow);
            }
        }
        public static string getRandomName(int length) {
            StringBuilder result = new StringBuilder();
            int j;
            char add;
            for (j = 0; j < length; j++) {
                // Math.random() is below 1, so each char falls in 'A'..'Z'.
                add = ((char)((int)('A' + java.lang.Math.random() * 26)));
                result.Append(add);
            }
            return result.ToString();
        }
        public static void writeEncString(string str, ByteBufferBuilder sb, Encryptor encrOrNull, int objNo, int objGen) {
            if (encrOrNull == null) {
                sb.append(str);
            } else {
                // Encrypted text can hold any byte value, so it is escaped byte by byte through
                // writeEscapedBytes. Plain text is appended without escaping.
                sbyte[] inBytes = encrOrNull.encrypt(objNo, objGen, str);
                TextUtils.writeEscapedBytes(inBytes, sb);
            }
        }
        public static void writeEncBytes(sbyte[] data, int dataLength, ByteBufferBuilder sb, Encryptor encrOrNull, int objNo, int objGen) {
            if (encrOrNull == null) {
                sb.append(data, dataLength);
            } else {
                sbyte[] inBytes = encrOrNull.encrypt(objNo, objGen, data, dataLength);
                // Encrypted stream bytes are appended unescaped, and countEncBytes gives the
                // matching length for the same Encryptor.
                sb.append(inBytes);
            }
        }
        /// <summary>
        /// The number of bytes writeEncBytes appends for dataLength bytes, as a stream's /Length.
        /// </summary>
        public static int countEncBytes(int dataLength, Encryptor encrOrNull) {
            return encrOrNull == null ? dataLength : encrOrNull.countEncryptedSize(dataLength);
        }
    }
}
