/*
 * Distributes a final table width across columns in three tiers: percentage columns first, then
 * explicit-width columns, with content-sized columns taking what is left. Each lower tier is
 * fitted into the remainder of the tier above. When it cannot fill that remainder exactly, for
 * instance because minimums push it over, the higher tier is recomputed into the space the lower
 * tier actually left. The per-tier arrays are indexed by column and are recombined by mergeArrays
 * according to each column's kind.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling
{
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.helpers;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
    using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;

    public class TableScaling
    {
        public static ColWidthArray scale(ColWidth finalTableWidth, ColOptWidthOrPctArray optWidthsOrPcts, ColWidthArray minWidths)
        {
            ColWidthArray pctArray = Pct.contextualizePctsTakingMinIntoAccount(finalTableWidth, optWidthsOrPcts, minWidths);
            ColWidth pctSum = elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip.Utils.summarizeWidths(pctArray);
            // Example: a final width of 1000 with percentage columns summing to 300 leaves 700 for
            // the explicit and content columns.
            ColWidth widthRemainingForNonPct = Utils.substractWidths(finalTableWidth, pctSum);
            ColWidthArray nonPctArray = scaleNonPctWidths(widthRemainingForNonPct, optWidthsOrPcts, minWidths);
            ColWidth summarizeWidths = Utils.summarizeWidths(nonPctArray);
            // If the non-percentage columns did not land exactly on 700, for instance on 750
            // because of minimums, the percentage columns are rescaled into the 250 actually left.
            if (!Utils.colWidthsEqual(widthRemainingForNonPct, summarizeWidths))
            {
                ColWidth lastWidthRemainingForPctOnly = Utils.substractWidths(finalTableWidth, summarizeWidths);
                pctArray = Pct.scalePctsOnly(lastWidthRemainingForPctOnly, optWidthsOrPcts, minWidths);
            }
            ColWidthArray result = mergePctWithNonPctArrays(pctArray, nonPctArray, optWidthsOrPcts);
            ColWidthArray colWidthArray2 = result;
            return colWidthArray2;
        }

        /// <summary>
        /// Explicit widths are taken as given, and the content columns share the rest; the explicit
        /// columns are only rescaled when the content columns do not fit their share exactly.
        /// </summary>
        private static ColWidthArray scaleNonPctWidths(ColWidth widthRemainingForNonPct, ColOptWidthOrPctArray optWidthsOrPcts, ColWidthArray minWidths)
        {
            ColWidthArray explicitWidthArray = Explicit.extractExplicit(optWidthsOrPcts);
            ColWidth explicitWidthSum = Utils.summarizeWidths(explicitWidthArray);
            ColWidth widthRemainingForContent = Utils.substractWidths(widthRemainingForNonPct, explicitWidthSum);
            ColWidthArray contentArray = Content.scaleContentWidths(widthRemainingForContent, optWidthsOrPcts, minWidths);
            ColWidth contentSum = Utils.summarizeWidths(contentArray);
            if (!Utils.colWidthsEqual(contentSum, widthRemainingForContent))
            {
                // Explicit columns get whatever the content columns left of this tier's width.
                ColWidth lastWidthRemainingForExplicit = Utils.substractWidths(widthRemainingForNonPct, contentSum);
                explicitWidthArray = Explicit.scaleExplicitWidths(lastWidthRemainingForExplicit, optWidthsOrPcts, minWidths);
            }
            ColWidthArray result = mergeExplicitWithContentArrays(explicitWidthArray, contentArray, optWidthsOrPcts);
            ColWidthArray colWidthArray2 = result;
            return colWidthArray2;
        }

        private static ColWidthArray mergeExplicitWithContentArrays(ColWidthArray explicitArray, ColWidthArray contentArray, ColOptWidthOrPctArray optWidthsOrPcts)
        {
            // The explicit array fills both the percentage and the explicit slots, so percentage
            // columns take whatever the explicit array holds at their index. scale later
            // overwrites those columns from the percentage array.
            return mergeArrays(explicitArray, explicitArray, contentArray, optWidthsOrPcts);
        }

        private static ColWidthArray mergePctWithNonPctArrays(ColWidthArray pctArray, ColWidthArray nonPctArray, ColOptWidthOrPctArray optWidthsOrPcts)
        {
            // The non-percentage array already holds the merged explicit and content widths, so it
            // serves both slots.
            return mergeArrays(pctArray, nonPctArray, nonPctArray, optWidthsOrPcts);
        }

        /// <summary>
        /// Builds one width per column by taking index i from the array matching column i's kind,
        /// so every input array must have an entry for each column.
        /// </summary>
        private static ColWidthArray mergeArrays(ColWidthArray pctArray, ColWidthArray explicitArray, ColWidthArray contentArray, ColOptWidthOrPctArray optWidthsOrPcts)
        {
            ColWidthArray finalArray = ColWidthArray.EMPTY;
            for (int i = 0; i < optWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct optWidthOrPct = optWidthsOrPcts.get(i);
                if (optWidthOrPct.isContentWidth())
                {
                    finalArray = finalArray.add(contentArray.get(i));
                }
                else if (optWidthOrPct.isExplicitWidth())
                {
                    finalArray = finalArray.add(explicitArray.get(i));
                }
                else if (optWidthOrPct.isExplicitPct())
                {
                    finalArray = finalArray.add(pctArray.get(i));
                }
                else
                {
                    // A column of any other kind aborts the merge.
                    throw ocean.common.Err.errM(optWidthOrPct);
                }
            }
            return finalArray;
        }
    }
}
