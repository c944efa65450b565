/*
 * Parses text into a Datetime when it starts with a date-time, a date or a time layout, and
 * returns null otherwise. tryParseDatetime tests the layouts longest first with matchesPattern,
 * which checks only a prefix of the string: a '0' in the layout stands for any ASCII digit and any
 * other character must match exactly. Fields are cut at fixed offsets and turned into numbers by
 * getInt; a date alone gets midnight, and a time alone is placed on 1 January 1900.
 */
using System;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.impl.common;
using ocean.common;


namespace elmevio.odl.impl.utils
{
    public partial class DatetimeHelpers
    {
        public static Datetime tryParseDatetime(String str)
        {
            Datetime res;
            // The full date-time layout is tried first because any such string also matches the
            // shorter date layout, which would drop its time.
            if (matchesPattern(str, "0000-00-00 00:00:00"))
            {
                int year = getInt(str.Substring(0, 4));
                int month = getInt(str.Substring(5, 2));
                int day = getInt(str.Substring(8, 2));
                int hour = getInt(str.Substring(11, 2));
                int minute = getInt(str.Substring(14, 2));
                int second = getInt(str.Substring(17, 2));
                // Everything from index 20 on is read as a fraction of a second, so "2001-02-03
                // 04:05:06.1" gives 100 ms. A string ending right after the seconds gives 0.
                int milisec = getFractionMillis(str, 20);
                res = Datetime.create(year, month, day, hour, minute, second, milisec);


            }
            else if (matchesPattern(str, "0000-00-00"))
            {
                int year = getInt(str.Substring(0, 4));
                int month = getInt(str.Substring(5, 2));
                int day = getInt(str.Substring(8, 2));

                res = Datetime.create(year, month, day, 0, 0, 0, 0);
            }
            else if (matchesPattern(str, "00:00:00"))
            {
                int hour = getInt(str.Substring(0, 2));
                int minute = getInt(str.Substring(3, 2));
                int second = getInt(str.Substring(6, 2));
                // The rest from index 9 is read as a whole number of milliseconds without scaling,
                // so "04:05:06.5" gives 5 and "04:05:06.500" gives 500.
                int milisec = getInt(str, 9);

                res = Datetime.create(1900, 1, 1, hour, minute, second, milisec);
            }
            else
            {
                res = null;
            }
            return res;

        }
        private static int getInt(String str)
        {
            // Integer.parseInt throws on text that is not a number, so trailing text such as
            // "04:05:06.ab" ends in an exception, not null.
            int res = java.lang.Integer.parseInt(str);
            return res;
        }

        private static int getFractionMillis(String str, int ix)
        {
            int res;
            if (ix >= str.Length)
            {
                res = 0;
            }
            else
            {
                String frac = str.Substring(ix);
                // Longer fractions are cut, not rounded: ".123456" gives 123.
                frac = frac.Length > 3 ? frac.Substring(0, 3) : frac.PadRight(3, '0');
                res = getInt(frac);
            }
            return res;
        }
        private static int getInt(String str, int ix)
        {
            int res;
            if (ix >= str.Length)
            {
                res = 0;
            }
            else
            {
                res = getInt(str.Substring(ix));
            }
            return res;
        }
        private static bool matchesPattern(String str, String pat)
        {
            bool res;
            if (str.Length < pat.Length)
            {
                res = false;
            }
            else
            {
                res = true;
                for (int i = 0; i < pat.Length; i++)
                {
                    char pc = pat[i];
                    char sc = str[i];
                    if (pc == '0')
                    {
                        // Only the digit range is checked, so month 13 or hour 99 still match.
                        if (sc < '0' || sc > '9')
                        {
                            res = false;
                            break;

                        }
                    }
                    else if (sc != pc)
                    {
                        res = false;
                        break;
                    }

                }
            }




            return res;

        }


    }
}
