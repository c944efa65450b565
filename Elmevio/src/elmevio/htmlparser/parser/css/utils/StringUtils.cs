/*
 * Splits a string on one separator character into a StringArray, keeping empty pieces.
 */
using StringArray = elmevio.odl.intf.types.datatypes.StringArray;
using elmevio.htmlparser.parser.css.types;

namespace elmevio.htmlparser.parser.css.utils
{

    public class StringUtils
    {
        /// <summary>
        /// Example: "a,,b" gives "a", "", "b", and "a," gives "a", ""; an empty input gives no
        /// pieces because the loop never runs.
        /// </summary>
        public static StringArray split(string s, char sep)
        {
            StringArray result = new StringArray();
            int i = 0;
            int start = 0;
            while (i < s.Length)
            {
                i = s.IndexOf(sep, start);
                if (i < 0)
                {
                    i = s.Length;
                }

                result = result.@add(s.Substring(start, i - start));
                start = i + 1;
            }

            return result;
        }
    }
}
