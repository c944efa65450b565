/*
 * Compares strings by numeric value when both parse as doubles, and falls back to String.Compare
 * otherwise; since the constructor is private, callers use the static INSTANCE.
 */
using System;

namespace BrateTec
{
        public class NumberStringComparer: StringComparer
        {
                public static StringComparer INSTANCE = new NumberStringComparer();
        
                private NumberStringComparer()
                {
                }

                public int compare(string x, string y)
                {
                        double x0, y0;
                        try
                        {
                                x0 = double.Parse(x);
                                y0 = double.Parse(y);
                        }
                        catch (Exception)
                        {
                                return String.Compare(x, y);
                        }
                
                        // Only the sign of the difference is returned, e.g. "2.5" and "10" give
                        // -7.5 and so -1; a NaN difference passes neither test and yields 0.
                        double ret = x0-y0;
                
                        if (ret < 0)
                                return -1;
                        else if (ret > 0)
                                return +1;
                        else
                                return 0;
                }
        }
}
