/*
 * Converts lengths into the column-width value types used when working out table column widths,
 * does the arithmetic those types need, and turns finished widths back into table column lengths.
 * A length becomes either a ColPct, when LengthHelper reports a percentage, or a ColWidth pixel
 * value, with lengthToColWidthOrPct choosing between the two. The arithmetic and comparison
 * helpers read the raw numbers held by ColWidth and ColPct and wrap any result in a new value. The
 * summarize methods walk a ColOptWidthOrPctArray and add up only the entry kinds each one counts,
 * throwing through Err.errM on an entry that is none of content width, explicit width or explicit
 * percentage.
 */
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip{
    public class Utils
    {
        /// <summary>
        /// Any length that is not a percentage is resolved to pixels by LengthHelper.calcPx, and
        /// that pixel count becomes the column width.
        /// </summary>
        public static ColWidth lengthToColWidth(Length len)
        {
            ColWidth a;

            if (LengthHelper.isPercentage(len))
            {
                // This case is only used to initialize, but the value of the column width
                // will be computed later.
                a = ColWidth.create(0);
            }
            else
            {
                a = ColWidth.create(LengthHelper.calcPx(len));
            }
            return a;
        }

        /// <summary>
        /// A null from tryLengthToColPct is the signal that the length is not a percentage, so both
        /// branches rest on the same LengthHelper.isPercentage test and exactly one variant is
        /// built.
        /// </summary>
        public static ColWidthOrPct lengthToColWidthOrPct(Length len)
        {
            ColPct a = tryLengthToColPct(len);
            ColWidthOrPct b;
            if (a != null)
            {
                b = ColWidthOrPct.createPct(a);
            }
            else
            {
                ColWidth c = lengthToColWidth(len);
                b = ColWidthOrPct.createWidth(c);
            }
            return b;
        }

        /// <summary>
        /// Returns null for any length that is not a percentage, which callers use as a type test.
        /// </summary>
        public static ColPct tryLengthToColPct(Length len)
        {
            ColPct a;
            if (!(LengthHelper.isPercentage(len)))
            {
                a = null;
            }
            else
            {
                // The percentage is resolved against a reference of 100, so the stored value is
                // expressed on a base of 100 rather than against any real table width.
                long b = LengthHelper.calcLogPxRelative(len, 100);
                a = ColPct.create(b);
            }
            return a;
        }

        /// <summary>
        /// A null length still yields a wrapper object holding null, so callers get a
        /// NonReqColWidthOrPct in both cases.
        /// </summary>
        public static NonReqColWidthOrPct lengthToNonReqColWidthOrPct(Length lenOrNull)
        {
            NonReqColWidthOrPct a;
            if (lenOrNull == null)
            {
                a = NonReqColWidthOrPct.create(null);
            }
            else
            {
                ColWidthOrPct b = lengthToColWidthOrPct(lenOrNull);
                a = NonReqColWidthOrPct.create(b);
            }
            return a;
        }

        /// <summary>
        /// The comparisons are strict: equal values give false for both lesser and greater.
        /// </summary>
        public static bool lesser(ColWidth a, ColWidth b)
        {
            bool c = (a.getLen() < b.getLen() ? true : false);
            return c;
        }

        public static bool lesser(ColPct a, ColPct b)
        {
            bool c = (a.getPct() < b.getPct() ? true : false);
            return c;
        }

        public static bool greater(ColPct a, ColPct b)
        {
            bool c = (a.getPct() > b.getPct() ? true : false);
            return c;
        }

        /// <summary>
        /// RSTableCols.add returns the collection to keep, so the result is reassigned each pass;
        /// columns keep array order and an empty array gives RSTableCols.EMPTY.
        /// </summary>
        public static RSTableCols colWidthsToRSTableCol(ColWidthArray w)
        {
            RSTableCols a = RSTableCols.EMPTY;

            int b;
            Length c;
            for (b = 0; b < w.size(); b++)
            {
                c = colWidthToLength(w.get(b));

                a = a.add(RSTableCol.create(c));
            }
            RSTableCols d = a;
            return d;
        }

        /// <summary>
        /// Reverses the pixel conversion by wrapping the stored length as a px Length.
        /// </summary>
        public static Length colWidthToLength(ColWidth colWidth)
        {
            Length a = LengthHelper.createPx(colWidth.getLen());
            return a;
        }

        public static ColWidth addWidths(ColWidth a, ColWidth b)
        {
            ColWidth c = ColWidth.create(a.getLen() + b.getLen());
            return c;

        }

        /// <summary>
        /// No clamping is done, so the result is negative when b is longer than a, for example 100
        /// minus 150 gives -50.
        /// </summary>
        public static ColWidth substractWidths(ColWidth a, ColWidth b)
        {
            ColWidth c = ColWidth.create(a.getLen() - b.getLen());
            return c;
        }

        public static ColPct addPcts(ColPct a, ColPct b)
        {
            ColPct c = ColPct.create(a.getPct() + b.getPct());
            return c;
        }

        public static ColPct substractPcts(ColPct a, ColPct b)
        {
            ColPct c = ColPct.create(a.getPct() - b.getPct());
            return c;
        }

        public static double dividePcts(ColPct a, ColPct b)
        {
            double c = a.getPct() / b.getPct();
            return c;
        }

        /// <summary>
        /// Both lengths are cast to double so the ratio keeps its fraction, for example 150 over
        /// 200 gives 0.75; a zero divisor follows double division and gives infinity or NaN instead
        /// of throwing.
        /// </summary>
        public static double divideWidths(ColWidth a, ColWidth b)
        {
            double c = ((double)a.getLen()) / ((double)b.getLen());
            return c;
        }

        /// <summary>
        /// The scaled length is rounded to the nearest whole number, halves going up: 101 times 0.5
        /// is 50.5, which becomes 51.
        /// </summary>
        public static ColWidth multiplyWidth(ColWidth a, double factor)
        {
            double b = a.getLen() * factor;
            ColWidth c = ColWidth.create(java.lang.Math.round(b));
            return c;
        }

        /// <summary>
        /// The flag c is set to 1 only when the length is exactly zero, and the result is true just
        /// in that case.
        /// </summary>
        public static bool equalsZero(ColWidth a)
        {
            int c;
            if (a.getLen() != 0)
            {
                c = 0;
            }
            else
            {
                c = 1;
            }
            bool b = (c != 0 ? true : false);
            return b;
        }

        public static bool equalsZero(ColPct a)
        {
            bool b = (a.getPct() == 0 ? true : false);
            return b;
        }

        public static bool colWidthsEqual(ColWidth a, ColWidth b)
        {
            bool c = (a.getLen() == b.getLen() ? true : false);
            return c;
        }

        public static ColPct substractColPcts(ColPct a, ColPct b)
        {
            ColPct c = ColPct.create(a.getPct() - b.getPct());
            return c;
        }

        /// <summary>
        /// All lengths are summed in a long, and an empty array gives a zero width.
        /// </summary>
        public static ColWidth summarizeWidths(ColWidthArray w)
        {
            long a = 0;
            int b;
            for (b = 0; b < w.size(); b++)
            {
                a += w.get(b).getLen();
            }
            ColWidth c = ColWidth.create(a);
            return c;
        }

        //Gives the logical column width that an image (of physical size) occupies in the XSL-FO output
        public static ColWidth imageWidthToColWidth(int imgWidth)
        {
            // The image width is taken as a px length and sent through lengthToColWidth, which
            // resolves it with calcPx.
            ColWidth a = lengthToColWidth(LengthHelper.createPx(imgWidth));
            return a;
        }

        /// <summary>
        /// The text-metrics value is read as logical pixels and then resolved to a column width by
        /// lengthToColWidth.
        /// </summary>
        public static ColWidth textMetricsToColWidth(long tmLen)
        {
            ColWidth a = lengthToColWidth(LengthHelper.createLogPx(tmLen));
            return a;
        }

        /// <summary>
        /// Takes the percentage of a context width and rounds it, for example 25 of a context of
        /// 800 gives 0.25 times 800, which is 200.
        /// </summary>
        public static ColWidth contextualizeColPct(ColWidth context, ColPct pct)
        {
            double a = (pct.getPct() / 100.0d) * context.getLen();
            ColWidth b = ColWidth.create(java.lang.Math.round(a));
            return b;
        }

        /// <summary>
        /// Inverse of contextualizeColPct: it finds the whole width a column would need for its
        /// share to equal spec, so a spec of 200 at 25 gives 200 divided by 0.25, which is 800.
        /// </summary>
        public static ColWidth decontextualizeColWidth(ColWidth spec, ColPct pct)
        {
            double a = spec.getLen() / (pct.getPct() / 100.0d);
            ColWidth b = ColWidth.create(java.lang.Math.round(a));
            return b;
        }

        /// <summary>
        /// Only explicit-percentage entries add to the total; content and explicit widths are
        /// skipped, so entries of 30, 20 and an explicit width of 400 sum to 50.
        /// </summary>
        public static ColPct summarizePcts(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            double a = 0;
            int b;
            ColOptWidthOrPct c;
            for (b = 0; b < colOptWidthsOrPcts.size(); b++)
            {
                c = colOptWidthsOrPcts.get(b);
                if (c.isContentWidth())
                {
                    continue;
                }
                if (c.isExplicitWidth())
                {
                    continue;
                }
                if (c.isExplicitPct())
                {
                    a += c.asExplicitPct().getPct().getPct();
                }
                else
                {
                    throw Err.errM(c);
                }
            }
            ColPct d = ColPct.create(a);
            return d;
        }

        /// <summary>
        /// Adds only explicit widths, skipping content widths and percentage entries.
        /// </summary>
        public static ColWidth summarizeExplicit(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long a = 0;
            int b;
            ColOptWidthOrPct c;
            for (b = 0; b < colOptWidthsOrPcts.size(); b++)
            {
                c = colOptWidthsOrPcts.get(b);
                if (c.isContentWidth())
                {
                    continue;
                }
                if (c.isExplicitWidth())
                {
                    a += c.asExplicitWidth().getLen();
                }
                else if (c.isExplicitPct())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(c);
                }
            }
            ColWidth d = ColWidth.create(a);
            return d;
        }

        /// <summary>
        /// Adds only content widths, skipping both kinds of explicit entry.
        /// </summary>
        public static ColWidth summarizeContent(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long a = 0;
            int b;
            ColOptWidthOrPct c;
            for (b = 0; b < colOptWidthsOrPcts.size(); b++)
            {
                c = colOptWidthsOrPcts.get(b);
                if (c.isContentWidth())
                {
                    a += c.asContentWidth().getLen();
                }
                else if (c.isExplicitWidth())
                {
                    continue;
                }
                else if (c.isExplicitPct())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(c);
                }
            }
            ColWidth d = ColWidth.create(a);
            return d;
        }

        /// <summary>
        /// Adds content and explicit widths together, leaving out every percentage entry.
        /// </summary>
        public static ColWidth summarizeNonPct(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long a = 0;
            int b;
            ColOptWidthOrPct c;
            for (b = 0; b < colOptWidthsOrPcts.size(); b++)
            {
                c = colOptWidthsOrPcts.get(b);
                if (c.isContentWidth())
                {
                    a += c.asContentWidth().getLen();
                }
                else if (c.isExplicitWidth())
                {
                    a += c.asExplicitWidth().getLen();
                }
                else if (c.isExplicitPct())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(c);
                }
            }
            ColWidth d = ColWidth.create(a);
            return d;
        }

        /// <summary>
        /// As summarizeNonPct, but a percentage entry whose value is zero also adds the width it
        /// carries, since it takes no share of the table; content 100, explicit 50, a 0 entry
        /// carrying 30 and a 25 entry carrying 40 sum to 180.
        /// </summary>
        public static ColWidth summarizeNonPctOrZeroPct(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long a = 0;
            int b;
            ColOptWidthOrPct c;
            for (b = 0; b < colOptWidthsOrPcts.size(); b++)
            {
                c = colOptWidthsOrPcts.get(b);
                if (c.isContentWidth())
                {
                    a += c.asContentWidth().getLen();
                }
                else if (c.isExplicitWidth())
                {
                    a += c.asExplicitWidth().getLen();
                }
                else if (c.isExplicitPct())
                {
                    if (equalsZero(c.asExplicitPct().getPct()))
                    {
                        a += c.asExplicitPct().getWidth().getLen();
                    }
                }
                else
                {
                    throw Err.errM(c);
                }
            }
            ColWidth d = ColWidth.create(a);
            return d;
        }

        /// <summary>
        /// Adds the width carried by each percentage entry whatever its percentage, leaving out
        /// content and explicit widths.
        /// </summary>
        public static ColWidth summarizeWidthsForPct(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long a = 0;
            int b;
            ColOptWidthOrPct c;
            for (b = 0; b < colOptWidthsOrPcts.size(); b++)
            {
                c = colOptWidthsOrPcts.get(b);
                if (c.isContentWidth())
                {
                    continue;
                }
                if (c.isExplicitWidth())
                {
                    continue;
                }
                if (c.isExplicitPct())
                {
                    a += c.asExplicitPct().getWidth().getLen();
                }
                else
                {
                    throw Err.errM(c);
                }
            }
            ColWidth d = ColWidth.create(a);
            return d;
        }

        /// <summary>
        /// Returns half of one px measured in logical pixels, using integer division, so an odd
        /// count drops its remainder: 15 would give 7.
        /// </summary>
        public static long textMetricsCorrection()
        {
            Length px1 = LengthHelper.createPx(1);
            long a1Px = LengthHelper.calcLogPx(px1);
            long b1 = (a1Px / 2);
            return b1;
        }
    }
}
