/*
 * Shares a table width among percentage columns in proportion to their percentages and enforces
 * each column's minimum, using the same pin-and-retry loop as the explicit-width scaling. The
 * percentages are normalised against their own sum, so 20% and 20% split the width in half.
 * contextualizePctsTakingMinIntoAccount instead applies each percentage directly to the table
 * width and raises it to the minimum, with no redistribution. Content-width and explicit-width
 * columns get 0 in both results.
 */
using ocean.common;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.helpers
{
	public class Pct
	{
		public static ColWidthArray scalePctsOnly(ColWidth finalTableWidth, ColOptWidthOrPctArray optWidthsOrPcts, ColWidthArray minWidths)
		{
			ColWidth widthRemaining = finalTableWidth;
			ColPctOrMinArray colPctOrMinArray = Pct.convertToPctOrMinArray(optWidthsOrPcts);
			ColWidthArrayOrInt scalingResult;
			ColWidthArray result = null;
			// Example: table width 400, percentages 25 and 75 give 100 and 300. A minimum of 150
			// on column 0 pins it, which leaves 250, and column 1, now 75 of a 75 sum, receives
			// all 250.
			for (; ; )
			{
				scalingResult = Pct.scaleStep(widthRemaining, colPctOrMinArray, minWidths);
				if (scalingResult.isColWidthArray())
				{
					result = scalingResult.asColWidthArray();
					break;
				}
				else if (scalingResult.isIndex())
				{
					int minCausingIndex = scalingResult.asIndex();
					ColWidth minimum = minWidths.get(minCausingIndex);
					ColPctOrMin cloned = ColPctOrMin.createMinimum(minimum);
					colPctOrMinArray = colPctOrMinArray.put(minCausingIndex, cloned);
					// The pinned minimum leaves the shared width, so the next pass divides only
					// what is left among the unpinned percentages.
					widthRemaining = Utils.substractWidths(widthRemaining, minimum);
				}
				else
				{
					throw Err.errM(scalingResult);
				}
			}
			return result;
		}
		private static ColWidthArrayOrInt scaleStep(ColWidth tableWidth, ColPctOrMinArray colPctOrMinArray, ColWidthArray minWidths)
		{
			// The sum is computed again on every pass and covers only unpinned percentages, so the
			// shares of the remaining columns always add up to the whole remaining width.
			ColPct summarizedComputed = Pct.summarizeComputed(colPctOrMinArray);
			ColWidthArray widths = ColWidthArray.EMPTY;
			for (int i = 0; i < colPctOrMinArray.size(); i++)
			{
				ColPctOrMin x = colPctOrMinArray.get(i);
				if (x.isComputed())
				{
					ColPct computedPct = x.asComputed();
					// Each column's share is its percentage relative to the sum, not relative to
					// 100.
					double percentageFactor = Utils.dividePcts(computedPct, summarizedComputed);
					ColWidth calculatedWidth = Utils.multiplyWidth(tableWidth, percentageFactor);
					ColWidth minWidth = minWidths.get(i);
					if (Utils.lesser(calculatedWidth, minWidth))
					{
						// Stops at the first column below its minimum so that the caller can pin
						// it and rescale the rest.
						return ColWidthArrayOrInt.createIndex(i);
					}
					widths = widths.add(calculatedWidth);
				}
				else if (x.isMinimum())
				{
					widths = widths.add(x.asMinimum());
				}
				else if (x.isNone())
				{
					// Non-percentage columns get 0 so that the indexes stay aligned with
					// minWidths.
					widths = widths.add(ColWidth.create(0));
				}
				else
				{
					throw Err.errM(x);
				}
			}
			return ColWidthArrayOrInt.createColWidthArray(widths);
		}
		private static ColPct summarizeComputed(ColPctOrMinArray c)
		{
			ColPct sum = ColPct.create(0.0);
			for (int i = 0; i < c.size(); i++)
			{
				ColPctOrMin x = c.get(i);
				if (x.isComputed())
				{
					sum = Utils.addPcts(sum, x.asComputed());
				}
				else if (x.isMinimum())
				{
				}
				else if (x.isNone())
				{
				}
				else
				{
					throw Err.errM(x);
				}
			}
			return sum;
		}
		private static ColPctOrMinArray convertToPctOrMinArray(ColOptWidthOrPctArray o)
		{
			ColPctOrMinArray array = ColPctOrMinArray.EMPTY;
			for (int i = 0; i < o.size(); i++)
			{
				ColOptWidthOrPct widthOrPct = o.get(i);
				// Only percentage columns are marked computed; every other column is none and
				// ignored by the scaling.
				if (widthOrPct.isContentWidth())
				{
					array = array.add(ColPctOrMin.createNone());
				}
				else if (widthOrPct.isExplicitWidth())
				{
					array = array.add(ColPctOrMin.createNone());
				}
				else if (widthOrPct.isExplicitPct())
				{
					ColPctOrMin cpom = ColPctOrMin.createComputed(widthOrPct.asExplicitPct().getPct());
					array = array.add(cpom);
				}
				else
				{
					throw Err.errM(widthOrPct);
				}
			}
			return array;
		}
		/// <summary>
		/// Unlike scalePctsOnly, each percentage is converted against finalTableWidth on its own
		/// and only raised to its minimum, so the total can exceed the table width when minimums
		/// apply.
		/// </summary>
		public static ColWidthArray contextualizePctsTakingMinIntoAccount(ColWidth finalTableWidth, ColOptWidthOrPctArray optWidthsOrPcts, ColWidthArray minWidths)
		{
			ColWidthArray array = ColWidthArray.EMPTY;
			for (int i = 0; i < optWidthsOrPcts.size(); i++)
			{
				ColOptWidthOrPct widthOrPct = optWidthsOrPcts.get(i);
				if (widthOrPct.isContentWidth())
				{
					array = array.add(ColWidth.create(0));
				}
				else if (widthOrPct.isExplicitWidth())
				{
					array = array.add(ColWidth.create(0));
				}
				else if (widthOrPct.isExplicitPct())
				{
					ColPct pct = widthOrPct.asExplicitPct().getPct();
					ColWidth minWidth = minWidths.get(i);
					ColWidth colWidth = Pct.contextualizePctTakingMinIntoAccount(finalTableWidth, pct, minWidth);
					array = array.add(colWidth);
				}
				else
				{
					throw Err.errM(widthOrPct);
				}
			}
			return array;
		}
		private static ColWidth contextualizePctTakingMinIntoAccount(ColWidth finalTableWidth, ColPct colPct, ColWidth minWidth)
		{
			ColWidth contextualizedColWidth = Utils.contextualizeColPct(finalTableWidth, colPct);
			ColWidth retVal;
			// The minimum wins when the converted width is smaller. Otherwise the converted width
			// is kept, which includes when the two are equal.
			if (Utils.lesser(contextualizedColWidth, minWidth))
			{
				retVal = minWidth;
			}
			else
			{
				retVal = contextualizedColWidth;
			}
			return retVal;
		}
	}
}
