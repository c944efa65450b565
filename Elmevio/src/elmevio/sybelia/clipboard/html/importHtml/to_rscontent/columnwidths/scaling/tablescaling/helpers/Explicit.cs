/*
 * Scales the columns that have explicit absolute widths so that together they fill a given width,
 * in proportion to their explicit widths, without letting any column drop below its minimum.
 * scaleExplicitWidths turns the input into an array of computed or none entries and runs scaleStep
 * repeatedly. When a scaled column would fall below its minimum, that column is pinned to its
 * minimum, the minimum is taken out of the remaining width, and the scaling is retried.
 * Content-width and percentage columns come out as 0.
 */
using ocean.common;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.helpers
{
	public class Explicit
	{
		public static ColWidthArray scaleExplicitWidths(ColWidth widthRemainingForExplicit, ColOptWidthOrPctArray optWidthsOrPcts, ColWidthArray minWidths)
		{
			// Holds the width still to share among the columns that are not yet pinned; it shrinks
			// by one minimum per retry.
			ColWidth widthRemaining = widthRemainingForExplicit;
			ColWidthOrMinArray colWidthOrMinArray = Explicit.convertToWidthOrMinArray(optWidthsOrPcts);
			ColWidthArrayOrInt scalingResult;
			ColWidthArray result = null;
			// Each retry turns one computed entry into a minimum entry, and scaleStep only reports
			// computed indexes, so the loop runs at most once per column plus a final pass.
			// Example: remaining 150, explicit widths 100 and 200 give factor 0.5, so 50 and 100;
			// a minimum of 80 on column 0 pins it to 80, leaving 70, and a factor of 70/200 gives
			// column 1 a width of 70, so the result is [80, 70].
			for (; ; )
			{
				scalingResult = Explicit.scaleStep(widthRemaining, colWidthOrMinArray, minWidths);
				if (scalingResult.isColWidthArray())
				{
					result = scalingResult.asColWidthArray();
					break;
				}
				else if (scalingResult.isIndex())
				{
					int minCausingIndex = scalingResult.asIndex();
					ColWidth minimum = minWidths.get(minCausingIndex);
					ColWidthOrMin cloned = ColWidthOrMin.createMinimum(minimum);
					colWidthOrMinArray = colWidthOrMinArray.put(minCausingIndex, cloned);
					// Subtracting the pinned minimum keeps the later pass from handing out the
					// same width twice.
					widthRemaining = Utils.substractWidths(widthRemaining, minimum);
				}
				else
				{
					throw Err.errM(scalingResult);
				}
			}
			return result;
		}
		private static ColWidthArrayOrInt scaleStep(ColWidth widthRemainingForExplicit, ColWidthOrMinArray colWidthOrMinArray, ColWidthArray minWidths)
		{
			ColWidthArray widths = ColWidthArray.EMPTY;
			ColWidth explSum = Explicit.summarizeComputed(colWidthOrMinArray);
			// A single factor for all unpinned explicit columns keeps their widths in the same
			// ratio to each other.
			double factor = Explicit.getFactor(widthRemainingForExplicit, explSum);
			for (int i = 0; i < colWidthOrMinArray.size(); i++)
			{
				ColWidthOrMin widthOrMin = colWidthOrMinArray.get(i);
				if (widthOrMin.isComputed())
				{
					ColWidth computedWidth = widthOrMin.asComputed();
					ColWidth calculatedWidth = Utils.multiplyWidth(computedWidth, factor);
					ColWidth minWidth = minWidths.get(i);
					// Returns as soon as it finds the first violating column, so only that one is
					// pinned per pass and the factor is computed again.
					if (Utils.lesser(calculatedWidth, minWidth))
					{
						return ColWidthArrayOrInt.createIndex(i);
					}
					widths = widths.add(calculatedWidth);
				}
				else if (widthOrMin.isMinimum())
				{
					widths = widths.add(widthOrMin.asMinimum());
				}
				else if (widthOrMin.isNone())
				{
					// Columns without an explicit width take no share here and are filled with 0
					// to keep the result aligned with the column indexes.
					widths = widths.add(ColWidth.create(0));
				}
				else
				{
					throw Err.errM(widthOrMin);
				}
			}
			return ColWidthArrayOrInt.createColWidthArray(widths);
		}
		private static double getFactor(ColWidth widthRemainingForExplicit, ColWidth explSum)
		{
			double result;
			// A factor of 0 applies when no unpinned explicit width is left, so there is no
			// division by a zero sum, or when the remaining width is negative. In the negative
			// case every unpinned column with a positive minimum ends up pinned, one per pass.
			if ((Utils.equalsZero(explSum)) || (Utils.lesser(widthRemainingForExplicit, ColWidth.create(0))))
			{
				result = 0.0;
			}
			else
			{
				result = Utils.divideWidths(widthRemainingForExplicit, explSum);
			}
			return result;
		}
		/// <summary>
		/// Only computed entries are summed, so pinned columns no longer count toward the ratio.
		/// </summary>
		private static ColWidth summarizeComputed(ColWidthOrMinArray c)
		{
			ColWidth sum = ColWidth.create(0);
			for (int i = 0; i < c.size(); i++)
			{
				ColWidthOrMin x = c.get(i);
				if (x.isComputed())
				{
					sum = Utils.addWidths(sum, x.asComputed());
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
		private static ColWidthOrMinArray convertToWidthOrMinArray(ColOptWidthOrPctArray o)
		{
			ColWidthOrMinArray array = ColWidthOrMinArray.EMPTY;
			for (int i = 0; i < o.size(); i++)
			{
				ColOptWidthOrPct widthOrPct = o.get(i);
				// Content-width and percentage columns are marked none so that they are neither
				// scaled nor summed.
				if (widthOrPct.isContentWidth())
				{
					array = array.add(ColWidthOrMin.createNone());
				}
				else if (widthOrPct.isExplicitWidth())
				{
					ColWidthOrMin value = ColWidthOrMin.createComputed(widthOrPct.asExplicitWidth());
					array = array.add(value);
				}
				else if (widthOrPct.isExplicitPct())
				{
					array = array.add(ColWidthOrMin.createNone());
				}
				else
				{
					throw Err.errM(widthOrPct);
				}
			}
			return array;
		}
		/// <summary>
		/// Returns the unscaled explicit widths, with 0 for every other column, using the same
		/// input order.
		/// </summary>
		public static ColWidthArray extractExplicit(ColOptWidthOrPctArray optWidthsOrPcts)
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
					array = array.add(widthOrPct.asExplicitWidth());
				}
				else if (widthOrPct.isExplicitPct())
				{
					array = array.add(ColWidth.create(0));
				}
				else
				{
					throw Err.errM(widthOrPct);
				}
			}
			return array;
		}
	}
}
