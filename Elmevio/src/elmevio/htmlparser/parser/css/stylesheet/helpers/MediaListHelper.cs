/*
 * Tests CSS media lists against a single accepted medium, parses comma-separated media attributes
 * into lists, and supplies "screen" as the default medium used by the extractor. All comparisons
 * ignore case.
 */
using StringArray = elmevio.odl.intf.types.datatypes.StringArray;
using System;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.types;
using elmevio.htmlparser.parser.css.utils;

namespace elmevio.htmlparser.parser.css.stylesheet.helpers
{
    public class MediaListHelper
    {
        private const string defaultMedia = "screen";

        public static string getDefaultMedia()
        {
            return defaultMedia;
        }

        /// <summary>
        /// The checks run in order: an accepted medium of "all", a list containing "all", or an
        /// empty list each match at once; otherwise the accepted name must appear in the list. With
        /// "screen" accepted, a list holding only "print" fails, while "print" plus "SCREEN"
        /// passes.
        /// </summary>
        public static bool match(string acceptedMedia, MediaList mediaList)
        {
            if (equalsIgnoreCase(acceptedMedia, "all"))
            {
                return true;
            }

            if (contains(mediaList, "all"))
            {
                return true;
            }

            if (mediaList.size() == 0)
            {
                return true;
            }

            if (contains(mediaList, acceptedMedia))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits on commas and trims each part, so "screen, print" gives "screen" and "print"; an
        /// empty string gives an empty list.
        /// </summary>
        public static MediaList create(string mediaListString)
        {
            StringArray array = StringUtils.split(mediaListString, ',');
            MediaList result = MediaList.EMPTY;
            for (int i = 0; i < array.size(); i++)
            {
                result = result.@add(array.@get(i).Trim());
            }

            return result;
        }

        private static bool contains(MediaList mediaList, string s)
        {
            for (int i = 0; i < mediaList.size(); i++)
            {
                if (equalsIgnoreCase(mediaList.@get(i), s))
                {
                    return true;
                }
            }

            return false;
        }

        private static bool equalsIgnoreCase(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
