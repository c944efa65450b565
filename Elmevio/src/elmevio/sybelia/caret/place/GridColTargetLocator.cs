/*
 * Maps a click's x coordinate to a column boundary index inside a grid on the page, using column x
 * positions computed from the grid node and the width of the grid's rectangle.
 */
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.sybelia_doc;
using static elmevio.sybelia.ldom.intf.LDOM;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
using java.lang;

namespace elmevio.sybelia.caret.place
{
	public class GridColTargetLocator
	{
		/// <summary>
		/// Returns -1 when no element region is found at pos. x is made relative to the grid's left
		/// edge before it is compared with the column positions from calcX.
		/// </summary>
		public static int findGridColTarget(LPageObj layt, RSReportContPtr repPtr,
				int pos, long x, long y) {
            ContentElemRegion elem = ContentRegionFinder.tryFindContentElemRegion(layt, repPtr, pos);
			if (elem == null) {
				return -1;
			}
			elmevio.sybelia.ldom.intf.LDOM.GridRegion grid = elem.asGrid();
			Rect rect = grid.getRect();
			GridNode node = grid.getNode();
            LengthArray widths = elmevio.sybelia.layout.@base.ColumnWidths.calcColWidths(node.getRS(), rect.getW());
            long[] x2 = elmevio.sybelia.layout.@base.ColumnWidths.calcX(widths);
			return findTargetIx(x -rect.getX(), x2);
		}

		/// <summary>
		/// Keeps the index with the smallest distance seen, starting from x[0] and replacing only
		/// on a strictly smaller value, so ties keep the earlier index. With x = {0, 100, 250} and
		/// x0 = 180, the distances 80 and then 70 win, giving 2.
		/// </summary>
		private static int findTargetIx(long x0, long[] x) {
			int res = 0;
			long delta = x0 -x[0];

		    for (int i = 0; i < x.Length; i++)
		    {
                long n = Math.abs(x0 - x[i]);
		        if (n < delta) {
		            delta = n;
		            res = i;
		        }
            }
			return res;
		}
	}
}
