/*
 * Finds the table or grid column border nearest a point on a page. The top content region under
 * the point comes from ContentRegionLocator, and trySearch then walks regions depth first,
 * entering only those whose slightly widened rectangle holds the point. In a table or grid cell, a
 * point within MAX_D of the left edge yields the cell's column index, and a point near the right
 * edge yields the next index. The first hit wins.
 */
using System;
using elmevio.sybelia.ldom.intf;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.caret.locator;

using Math = java.lang.Math;
using zalvoza.ocean.util;

namespace elmevio.sybelia.caret.column {
	
	public class ColumnLocator {
        /// <summary>
        /// In logical pixels this is round(2 × 65536 / 72) = 1820.
        /// </summary>
        private static readonly long MAX_D = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(2)); // nothing sets the hit tolerance: a plain 2pt

        public static ColumnPtr tryFindColumnBorder(LDOM.LPageObj obj, long x, long y, bool editHeaderFooter)
        {
            return tryFind(obj, x, y, editHeaderFooter);
        }

        private static ColumnPtr tryFind(LDOM.LPageObj obj, long x, long y, bool editHeaderFooter)
        {
            LDOM.ContentRegion regionOrNull = ContentRegionLocator.tryFindTopContentRegion(obj, x, y, editHeaderFooter);
            ColumnPtr res = trySearch(regionOrNull, x, y);
            return res;
        }

        private static ColumnPtr trySearch(Region regionOrNull, long x, long y)
        {
            if (regionOrNull == null) return null;
            // The width is widened by MAX_D on the right only, so a point just past a cell's right
            // border still counts. A miss here skips the whole subtree.
            if (!isInsideRect(regionOrNull.getRect(), x, y, MAX_D)) return null;

            // A table cell is tried before a grid cell; when neither edge is close, the search
            // goes on into the region's children.
            if (regionOrNull.asVariant().isTCell())
            {
                ColumnPtr cp = tryFindInTCell(regionOrNull.asVariant().asTCell(), x, y);
                if (cp != null) return cp;
            }

            if (regionOrNull.asVariant().isGCell())
            {
                ColumnPtr cp = tryFindInGCell(regionOrNull.asVariant().asGCell(), x, y);
                if (cp != null) return cp;
            }

            // Children are tried in index order, and the first that yields a pointer wins.
            for (int i = 0; i < regionOrNull.size(); i++)
            {
                ColumnPtr cp = trySearch(regionOrNull.tryGetChild(i), x, y);
                if (cp != null) return cp;
            }
            return null;
        }

	    private static bool isInsideRect(Rect rect, long x, long y, long d)
	    {
            return isInsideSeg(x, rect.getX(), rect.getW() + d) &&
                   isInsideSeg(y, rect.getY(), rect.getH());
	    }

	    private static bool isInsideSeg(long x, long x0, long w)
	    {
            // Both ends are inclusive.
            return !(x < x0 || x > x0 + w);
	    }

        private static ColumnPtr tryFindInGCell(LDOM.GCellRegion cell, long x, long y)
        {
            LDOM.GridRegion matrix = cell.getParent();
            ColumnPtr cp = tryFindInCell(cell.getRect(), matrix.getParent(), cell.getRgn().getCol(), matrix.getNode().getNumCols(), x, y);
            return cp;
        }

        private static ColumnPtr tryFindInCell(Rect rect, LDOM.ContentElemRegion region, int colIx, int numCols, long x, long y)
        {
            // The left edge is tested first, so in a cell narrower than 2 × MAX_D a point near
            // both edges gets colIx. For a cell at x 1000 with width 5000, x 6500 is 500 from the
            // right edge and gives colIx + 1.
            if (Math.abs(x - rect.getX()) <= MAX_D)
            {
                return mkPtr(region, colIx);
            }
            else if (Math.abs(x - rect.getX() - rect.getW()) <= MAX_D)
            {
                return mkPtr(region, colIx + 1);
            }
            else
            {
                return null;
            }
        }

        private static ColumnPtr mkPtr(LDOM.ContentElemRegion region, int colIx)
        {
            // The pointer combines the rgn pointer of the content element region's parent, that
            // region's content position and the column index.
            return ColumnPtr.create(region.getParent().getRgn().getPtr(), region.getContentPos(), colIx);
        }

        private static ColumnPtr tryFindInTCell(LDOM.TCellRegion cell, long x, long y)
        {
            LDOM.TableRegion table = cell.getParent();
            ColumnPtr cp = tryFindInCell(cell.getRect(), table.getParent(), cell.getRgn().getCol(), table.getNode().getNumCols(), x, y);
            return cp;
        }

	}
}
