/*
 * Computes a table's optimal content width from its per-column entries, where each percentage
 * column carries a width it must at least receive. With no percentages, the result is the plain
 * sum of the other columns. When percentages reach 100 while other columns still need space, the
 * result is marked potentially infinite. Otherwise a finite width is found by starting from an
 * estimate and widening it until every percentage column gets its width.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns.optimalsum {
	public class OptimalSum {
		public static ColOptTableContentWidth computeOptSum(ColOptWidthOrPctArray colOptWidthOrPctArray) {
			ColPct pctSum = Utils.summarizePcts(colOptWidthOrPctArray);
			ColWidth nonPctOrZeroPctSum = Utils.summarizeNonPctOrZeroPct(colOptWidthOrPctArray);
			ColOptTableContentWidth result;

			if (Utils.equalsZero(pctSum)) {
				// there are no explicit pct in the array
				result = ColOptTableContentWidth.createContentWidth(nonPctOrZeroPctSum);
			}
			else if (!Utils.equalsZero(nonPctOrZeroPctSum) && !Utils.lesser(pctSum, ColPct.create(100.0D))) {
				// the sum of the elements taking all the space is greater than zero
				// and there are no space for the other elements
				ColWidth infiniteWidth = computePotentiallyInfinite(colOptWidthOrPctArray);
				result = ColOptTableContentWidth.createContentWidthPotentiallyInfinite(infiniteWidth);
			}
			else {
				ColWidth finiteWidth = computeFinite(colOptWidthOrPctArray, nonPctOrZeroPctSum, pctSum);
				result = ColOptTableContentWidth.createContentWidth(finiteWidth);
			}

			return result;
		}

		/// <summary>
		/// Starts from computeTableWidth. While some percentage column would get less than its
		/// attached width, the shortfall is added to the table width and the check starts again
		/// from the first column.
		/// </summary>
		private static ColWidth computeFinite(
			ColOptWidthOrPctArray optWidthsOrPcts, ColWidth nonPctOrZeroPctSum, ColPct pctSum) {
			ColWidth widthForPctSum = Utils.summarizeWidthsForPct(optWidthsOrPcts);
			ColWidth tableWidth = computeTableWidth(nonPctOrZeroPctSum, pctSum, widthForPctSum);
			ColWidth difference;
			ColWidth result;

			while (true) {
				difference = tryFindingDiffOfAColumnTooNarrow(tableWidth, optWidthsOrPcts);
				if (difference == null) {
					result = tableWidth;
					break;
				}

				tableWidth = Utils.addWidths(tableWidth, difference);
			}

			return result;
		}

		/// <summary>
		/// Returns how much the first nonzero-percentage column that is too narrow at tableWidth
		/// falls short, or null if none does; zero-percentage and non-percentage columns are
		/// skipped.
		/// </summary>
		private static ColWidth tryFindingDiffOfAColumnTooNarrow(ColWidth tableWidth, ColOptWidthOrPctArray optWidthsOrPcts) {
			for (int i = 0; i < optWidthsOrPcts.size(); i++) {
				ColOptWidthOrPct colOptWidthOrPct = optWidthsOrPcts.get(i);

				if (colOptWidthOrPct.isContentWidth()) {
					continue;
				}
				else if (colOptWidthOrPct.isExplicitWidth()) {
					continue;
				}
				else if (colOptWidthOrPct.isExplicitPct()) {
					ColPct percentage = colOptWidthOrPct.asExplicitPct().getPct();

					if (!Utils.equalsZero(percentage)) {
						ColWidth calculatedWidth = Utils.contextualizeColPct(tableWidth, percentage);
						ColWidthAndPct byPercentageAndContext = colOptWidthOrPct.asExplicitPct();
						ColWidth minWidth = byPercentageAndContext.getWidth();

						if (Utils.lesser(calculatedWidth, minWidth)) {
							ColWidth difference = Utils.substractWidths(minWidth, calculatedWidth);
							return difference;
						}
					}

				}
				else throw Err.errM(colOptWidthOrPct);
			}

			return null;
		}

		/// <summary>
		/// If only percentage columns have width, the start is the sum of their attached widths.
		/// Otherwise the non-percentage sum is turned into a whole-table width using the share left
		/// for it; e.g. a pctSum of 40 leaves 60.
		/// </summary>
		private static ColWidth computeTableWidth(ColWidth nonPctOrZeroPctSum, ColPct pctSum, ColWidth widthForPctSum) {
			ColWidth tableWidth;
			if (Utils.equalsZero(nonPctOrZeroPctSum)) {
				tableWidth = widthForPctSum;
			}
			else {
				ColPct otherPct = Utils.substractColPcts(ColPct.create(100.0D), pctSum);
				ColWidth nopctWidth = Utils.decontextualizeColWidth(nonPctOrZeroPctSum, otherPct);
				tableWidth = nopctWidth;
			}

			return tableWidth;
		}

		/// <summary>
		/// Non-percentage widths plus the widths attached to percentage columns, kept as the known
		/// part of a potentially infinite width.
		/// </summary>
		private static ColWidth computePotentiallyInfinite(ColOptWidthOrPctArray colOptWidthOrPctArray) {
			ColWidth nonPctSum = Utils.summarizeNonPct(colOptWidthOrPctArray);
			ColWidth pctSum = Utils.summarizeWidthsForPct(colOptWidthOrPctArray);
			ColWidth result = Utils.addWidths(nonPctSum, pctSum);
			return result;
		}
	}
}
