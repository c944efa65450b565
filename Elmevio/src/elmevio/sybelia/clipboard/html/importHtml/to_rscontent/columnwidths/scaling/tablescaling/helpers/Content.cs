/*
 * Scales content-sized columns proportionally into a given width while keeping each at least its
 * minimum. Content columns start as Computed, holding their optimal content width; explicit and
 * percentage columns start as None and contribute zero here. scaleContentWidths calls scaleStep
 * repeatedly. Each step either yields the full width array or reports a column that would fall
 * below its minimum. That column is then pinned as Minimum and its width is taken out of the
 * remaining budget before the next try.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.helpers
{
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
    using ocean.common;

    public class Content
    {
        public static ColWidthArray scaleContentWidths(ColWidth widthRemainingForContent, ColOptWidthOrPctArray optWidthsOrPcts, ColWidthArray minWidths)
        {
            ColWidth lastWidthRemainingForContent = widthRemainingForContent;
            ColWidthOrMinArray colWidthOrMinArray = convertToWidthOrMinArray(optWidthsOrPcts);
            ColWidthArray ret;
            // The loop ends: each index step turns one Computed entry into Minimum, and once none
            // are left the step always returns an array. This gives at most one more pass than
            // there are columns.
            while(true) {
                ColWidthArrayOrInt step = scaleStep(lastWidthRemainingForContent, colWidthOrMinArray, minWidths);
                if (step.isColWidthArray())
                {
                    ret = step.asColWidthArray();
                    break;
                }
                else if (step.isIndex())
                {
                    int index = step.asIndex();
                    ColWidth min = minWidths.get(index);
                    // Example: a budget of 600 with computed widths 200 and 400 and minimums 250
                    // and 100. The factor is 1.0, and 200 is below 250, so column 0 is pinned to
                    // 250 and 350 remains. The next factor is 350/400 = 0.875, giving [250, 350].
                    colWidthOrMinArray = colWidthOrMinArray.put(index, ColWidthOrMin.createMinimum(min));
                    lastWidthRemainingForContent = Utils.substractWidths(lastWidthRemainingForContent, min);
                }
                else
                {
                    throw Err.errM(step);
                }
            }
            return ret;
        }

        /// <summary>
        /// Scales every Computed entry by the same factor. It returns early with the index of the
        /// first column whose scaled width is below its minimum by Utils.lesser, and otherwise
        /// returns the finished widths.
        /// </summary>
        private static ColWidthArrayOrInt scaleStep(ColWidth widthRemainingForContent, ColWidthOrMinArray colWidthOrMinArray, ColWidthArray minWidths)
        {
            ColWidthArray finalArray = ColWidthArray.EMPTY;
            ColWidth contSum = summarizeComputed(colWidthOrMinArray);
            double factor = getFactor(widthRemainingForContent, contSum);
            for (int i = 0; i < colWidthOrMinArray.size(); i++)
            {
                ColWidthOrMin colWidthOrMin = colWidthOrMinArray.get(i);
                if (colWidthOrMin.isComputed())
                {
                    ColWidth computed = colWidthOrMin.asComputed();
                    ColWidth newComputed = Utils.multiplyWidth(computed, factor);
                    ColWidth min = minWidths.get(i);
                    if (Utils.lesser(newComputed, min))
                    {
                        return ColWidthArrayOrInt.createIndex(i);
                    }
                    else
                    {
                        finalArray = finalArray.add(newComputed);
                    }
                }
                else if (colWidthOrMin.isMinimum())
                {
                    finalArray = finalArray.add(colWidthOrMin.asMinimum());
                }
                else if (colWidthOrMin.isNone())
                {
                    // Explicit and percentage columns get zero here; TableScaling replaces them
                    // from its other arrays when it merges.
                    finalArray = finalArray.add(ColWidth.create(0L));
                }
                else
                {
                    throw Err.errM(colWidthOrMin);
                }
            }
            ColWidthArrayOrInt createColWidthArray = ColWidthArrayOrInt.createColWidthArray(finalArray);
            return createColWidthArray;
        }

        private static double getFactor(ColWidth widthRemainingForContent, ColWidth contSum)
        {
            double factor;
            // A zero factor avoids dividing by a zero sum and, when the budget has gone negative,
            // shrinks the remaining Computed columns to zero. Any of them with a positive minimum
            // is then pinned to that minimum.
            if (Utils.equalsZero(contSum) || Utils.lesser(widthRemainingForContent, ColWidth.create(0L)))
            {
                factor = 0;
            }
            else
            {
                factor = Utils.divideWidths(widthRemainingForContent, contSum);
            }
            double result = factor;
            return result;
        }

        /// <summary>
        /// Only Computed entries count, because the budget passed to scaleStep already has the
        /// pinned minimums subtracted.
        /// </summary>
        private static ColWidth summarizeComputed(ColWidthOrMinArray c)
        {
            ColWidth sum = ColWidth.create(0L);
            for (int i = 0; i < c.size(); i++)
            {
                ColWidthOrMin a = c.get(i);
                if (a.isComputed())
                {
                    sum = Utils.addWidths(sum, a.asComputed());
                }
                else if (a.isMinimum())
                {
                    continue;
                }
                else if (a.isNone())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(a);
                }
            }
            ColWidth result = sum;
            return result;
        }

        /// <summary>
        /// Only content-width columns become scalable Computed entries; any other column kind
        /// throws.
        /// </summary>
        private static ColWidthOrMinArray convertToWidthOrMinArray(ColOptWidthOrPctArray optWidthsOrPcts)
        {
            ColWidthOrMinArray optArray = ColWidthOrMinArray.EMPTY;
            for (int i = 0; i < optWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct widthOrPct = optWidthsOrPcts.get(i);
                if (widthOrPct.isContentWidth())
                {
                    ColWidthOrMin optValue = ColWidthOrMin.createComputed(widthOrPct.asContentWidth());
                    optArray = optArray.add(optValue);
                }
                else if (widthOrPct.isExplicitWidth())
                {
                    optArray = optArray.add(ColWidthOrMin.createNone());
                }
                else if (widthOrPct.isExplicitPct())
                {
                    optArray = optArray.add(ColWidthOrMin.createNone());
                }
                else
                {
                    throw Err.errM(widthOrPct);
                }
            }
            ColWidthOrMinArray result = optArray;
            return result;
        }

    }
}
