/*
 * Splits a line of text into words separated by spaces and tabs, using a cursor, actInd, that
 * getToken moves past each word and getRest moves to the end. The static helpers turn one word
 * into a boxed Boolean, Integer or Double.
 */
using System;
namespace elmevio.pdfgenerator.utils {
    public class SimpleParser {
        /// <summary>
        /// Only space and horizontal tab separate tokens, so line breaks and other whitespace stay
        /// inside a token.
        /// </summary>
        private static char[] WHITE_SPACES = {'\u0020', '\u0009'};
        private readonly string baseText;
        private readonly int size;
        private int actInd;
        private static bool isWhiteSpace(char ch) {
            int i;
            for (i = 0; i < WHITE_SPACES.Length; i++) {
                if (ch == WHITE_SPACES[i]) {
                    return true;
                }
            }
            return false;
        }
        public SimpleParser(string baseText) {
            this.baseText = baseText;
            // A null text gives size 0, so getToken and getRest return null at once instead of
            // indexing it.
            this.size = baseText != null ? baseText.Length : 0;
        }
        public static java.lang.Boolean parseBoolean(string str) {
            // The match is case-insensitive, and null and every other text give FALSE, never null.
            if ((str != null) && str.ToLower().Equals("true")) {
                return java.lang.Boolean.TRUE;
            } else {
                return java.lang.Boolean.FALSE;
            }
        }
        /// <summary>
        /// A decimal integer token; null for null or any other text.
        /// </summary>
        public static java.lang.Integer parseInteger(string str) {
            try {
                return str != null ? new java.lang.Integer(java.lang.Integer.parseInt(str)) : null;
            } catch (java.lang.NumberFormatException) {
                return null;
            }
        }
        /// <summary>
        /// A number token such as "-12.5"; null for null or any other text.
        /// </summary>
        public static java.lang.Double parseDouble(string str) {
            try {
                return str != null ? new java.lang.Double(java.lang.Double.parseDouble(str)) : null;
            } catch (java.lang.NumberFormatException) {
                return null;
            }
        }
        public virtual string getToken() {
            if ((size == 0) || (actInd >= size)) {
                return null;
            }
            int startInd = actInd;
            while ((startInd < size) && isWhiteSpace(baseText[startInd])) {
                startInd++;
            }
            int endInd = startInd;
            while ((endInd < size) && (!isWhiteSpace(baseText[endInd]))) {
                endInd++;
            }
            // The cursor stops right after the token, on a separator or at the end. For "  ab\tc"
            // the calls give "ab", then "c", then null; trailing separators make the next call
            // return null and move the cursor to the end.
            actInd = endInd;
            if (endInd > startInd) {
                return baseText.Substring(startInd, (endInd) - (startInd));
            } else {
                return null;
            }
        }
        public virtual string getRest() {
            if ((size == 0) || (actInd >= size)) {
                return null;
            }
            int startInd = actInd;
            while ((startInd < size) && isWhiteSpace(baseText[startInd])) {
                startInd++;
            }
            // getRest exhausts the parser, and its result is the remainder after the cursor with
            // whitespace trimmed at both ends.
            actInd = size;
            if (startInd < size) {
                return baseText.Substring(startInd).Trim();
            } else {
                return null;
            }
        }
    }
}
