/*
 * Maps a page point (x, y) to an editable place: a table border crossing or vertical line, a grid
 * column line, a whole chart, a chart element or a grid column sign, with a caret as the fallback.
 * Each public static entry builds a PlaceLocator that holds the point and the header/footer flag.
 * It asks ContentRegionLocator for a starting region at the point, walks that region tree depth
 * first and returns the first hit. Border, edge and chart hits allow the MAX_D tolerance, while
 * grid column signs are tested against exact rectangles.
 */
namespace elmevio.sybelia.caret.place
{
	using java.lang;
	using elmevio.sybelia.chart.locator;
	using elmevio.sybelia.common;
	using elmevio.sybelia.sybelia_doc;
	using elmevio.sybelia.ldom.intf;
	using static elmevio.sybelia.ldom.intf.LDOM;
	using elmevio.reportschema.document;
	using elmevio.reportschema.selAndPtrs;
	
	/// <summary> класс проверки курсора (с проверкой границ и т.п.)</summary>
	public class PlaceLocator
	{
		/// <summary> максимальное расстояние до корректной позиции</summary>
		private static readonly long MAX_D = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(2)); // nothing sets the hit tolerance: a plain 2pt, as ColumnLocator
		/// <summary>
		/// The point being located, compared directly against region rects; it is fixed for the
		/// whole search.
		/// </summary>
		private readonly long x;
		private readonly long y;
		/// <summary>
		/// Passed unchanged to ContentRegionLocator and CaretPtrLocator.
		/// </summary>
		private readonly bool editHeaderFooter;
		
		/// <summary>
		/// Border, line and chart hits win over the caret. The caret is searched only when
		/// tryFindTabularPlace finds nothing, so a point within MAX_D of a table edge selects the
		/// edge instead. Returns null when neither search finds anything.
		/// </summary>
		public static RSPlace tryFindPlace(LPageObj obj, long x, long y, bool editHeaderFooter, TextMetrics tm)
		{
			RSPlace RSPlace = tryFindTabularPlace(obj, x, y, editHeaderFooter);
			if (RSPlace != null)
			{
				return RSPlace;
			}
			RSCaret caret = elmevio.sybelia.caret.locator.CaretPtrLocator.tryFindCaret(obj, x, y, false, editHeaderFooter, tm);
			
			if (caret != null)
			{
				return RSPlace.createCaret(caret);
			}
			return null;
		}
		
		/// <summary>
		/// Unlike the other entries, this one starts from
		/// ContentRegionLocator.tryFindGridPlaceRegion and reports only grid column signs.
		/// </summary>
		public static RSGridPlace tryFindGridColPlace(LPageObj obj, long x, long y, bool editHeaderFooter)
		{
			PlaceLocator searcher = new PlaceLocator(obj, x, y, editHeaderFooter);
			return searcher.tryFindGridCol(obj);
		}
		
		private static RSPlace tryFindTabularPlace(LPageObj layt, long x, long y, bool editHeaderFooter)
		{
			PlaceLocator searcher = new PlaceLocator(layt, x, y, editHeaderFooter);
			return searcher.trySearch(layt);
		}
		
		private PlaceLocator(LPageObj layt, long x, long y, bool editHeaderFooter)
		{
			this.x = x;
			this.y = y;
			this.editHeaderFooter = editHeaderFooter;
		}
		
		private RSPlace trySearch(LPageObj page)
		{
			elmevio.sybelia.ldom.intf.LDOM.ContentRegion r = elmevio.sybelia.caret.locator.ContentRegionLocator.tryFindTopContentRegion(page, x, y, editHeaderFooter);
			return trySearchRegion(r);
		}
		
		public static RSChartElemPlace tryFindChartElemPlace(LPageObj layt, long x, long y, bool editHeaderFooter)
		{
			PlaceLocator searcher = new PlaceLocator(layt, x, y, editHeaderFooter);
			return searcher.trySearchChartElem(layt);
		}
		
		/// <summary>
		/// A paragraph ends its branch with null. A grid cell, table cell or chart is tested itself
		/// first, and on a miss its children are still searched in index order, so the first hit in
		/// tree order wins.
		/// </summary>
		private RSPlace trySearchRegion(elmevio.sybelia.ldom.intf.Region regionOrNull)
		{
			if (regionOrNull == null)
			{
				return null;
			}
			elmevio.sybelia.ldom.intf.LDOM.RegionVariant v = regionOrNull.asVariant();
			if (v.isPar())
			{
				return null;
			}
			if (v.isGCell())
			{
				RSPlace RSPlace = trySearchGCell(v.asGCell());
				if (RSPlace != null)
				{
					return RSPlace;
				}
			}
			if (v.isTCell())
			{
				RSPlace RSPlace = trySearchTCell(v.asTCell());
				if (RSPlace != null)
				{
					return RSPlace;
				}
			}
			if (v.isChart())
			{
				RSPlace RSPlace = trySearchChart(v.asChart());
				if (RSPlace != null)
				{
					return RSPlace;
				}
			}
			for (int i = 0; i < regionOrNull.size(); ++i)
			{
				RSPlace RSPlace = trySearchRegion(regionOrNull.tryGetChild(i));
				if (RSPlace != null)
				{
					return RSPlace;
				}
			}
			return null;
		}
		
		private RSPlace trySearchChart(ChartRegion region)
		{
			Rect rect = region.getRect();
			long x0 = rect.getX();
			long y0 = rect.getY();
			long h = rect.getH();
			long w = rect.getW();
			// The chart rect is grown by MAX_D on each side, so a point just outside the chart
			// still selects it.
			if (isInside(x0, y0, w, h))
			{
				return RSPlace.mkChart(getPtr(region.getParent()));
			}
			return null;
		}
		
		/// <summary>
		/// Uses strict comparisons on the rect grown by MAX_D. For example, with x0 = 100 and w =
		/// 50, x must lie strictly between 100 - MAX_D and 150 + MAX_D.
		/// </summary>
		private bool isInside(long x0, long y0, long w, long h)
		{
			return (x > x0 - MAX_D) && (x < x0 + w + MAX_D) && (y > y0 - MAX_D) && (y < y0 + h + MAX_D);
		}
		
		private RSPlace trySearchTCell(TCellRegion cell)
		{
			int col = cell.getRgn().getCol();
			int row = cell.getRgn().getRow();
			Rect rect = cell.getRect();
			long x0 = rect.getX();
			long y0 = rect.getY();
			long h = rect.getH();
			long w = rect.getW();
			// Corners are tried before edges, in the order top-left, bottom-left, top-right,
			// bottom-right, so near a corner a cross beats a vertical line. A lower or right
			// corner belongs to the next row or column: for a cell at col 2, row 3, a point at its
			// bottom-right corner yields a cross at col 3, row 4.
			if (isNear(x0, y0))
			{
				return mkTableCross(cell, col, row);
			}
			if (isNear(x0, y0 + h))
			{
				return mkTableCross(cell, col, row + 1);
			}
			if (isNear(x0 + w, y0))
			{
				return mkTableCross(cell, col + 1, row);
			}
			if (isNear(x0 + w, y0 + h))
			{
				return mkTableCross(cell, col + 1, row + 1);
			}
			// Only vertical edges are checked here; the right edge is recorded as the left line of
			// column col + 1.
			if (isNearVLine(x0, y0, h))
			{
				return mkTableVLine(cell, col, row);
			}
			if (isNearVLine(x0 + w, y0, h))
			{
				return mkTableVLine(cell, col + 1, row);
			}
			return null;
		}
		
		private bool isNearVLine(long x0, long y0, long h)
		{
			// The x tolerance is inclusive, but y must fall in the half-open span [y0, y0 + h)
			// with no tolerance, so points beyond the line's ends do not match.
			return global::System.Math.Abs(x0 - x) <= MAX_D && (y >= y0) && (y < y0 + h);
		}
		
		private bool isNear(long x0, long y0)
		{
			return Math.abs(x0 - x) <= MAX_D && Math.abs(y0 - y) <= MAX_D;
		}
		
		private static RSPlace mkTableCross(TCellRegion cell, int col, int row)
		{
			// The pointer names the cell's grandparent content element region, not the cell
			// itself.
			return RSPlace.createTableCross(RSTablePlace.create(getPtr(cell.getParent().getParent()), col, row));
		}
		
		private RSPlace mkTableVLine(TCellRegion cell, int col, int row)
		{
			return RSPlace.createTableVLine(RSTablePlace.create(getPtr(cell.getParent().getParent()), col, row));
		}
		
		private static RSContentElemPtr getPtr(elmevio.sybelia.ldom.intf.LDOM.ContentElemRegion region)
		{
			// Built from the pointer of the region's parent plus the element's content position
			// inside that parent.
			return RSContentElemPtr.create(region.getParent().getRgn().getPtr(), region.getContentPos());
		}
		
		private RSPlace trySearchGCell(GCellRegion cell)
		{
			int col = cell.getRgn().getCol();
			Rect rect = cell.getRect();
			long x0 = rect.getX();
			long y0 = rect.getY();
			long h = rect.getH();
			long w = rect.getW();
			// Grid cells yield only column lines; as with tables, the right edge maps to col + 1.
			if (isNearVLine(x0, y0, h))
			{
				return mkGridVLine(cell, col);
			}
			if (isNearVLine(x0 + w, y0, h))
			{
				return mkGridVLine(cell, col + 1);
			}
			return null;
		}
		
		private RSPlace mkGridVLine(GCellRegion cell, int col)
		{
			return RSPlace.createGridVLine(RSGridPlace.create(getPtr(cell.getParent().getParent()), col));
		}
		
		private RSGridPlace tryFindGridCol(LPageObj page)
		{
			ContentRegion r = elmevio.sybelia.caret.locator.ContentRegionLocator.tryFindGridPlaceRegion(page, x, y, editHeaderFooter);
			return trySearchGridColRegion(r);
		}
		
		/// <summary>
		/// Follows the same walk as trySearchRegion, but only grid regions are tested, and
		/// paragraphs still cut off their branch.
		/// </summary>
		private RSGridPlace trySearchGridColRegion(elmevio.sybelia.ldom.intf.Region regionOrNull)
		{
			if (regionOrNull == null)
			{
				return null;
			}
			elmevio.sybelia.ldom.intf.LDOM.RegionVariant v = regionOrNull.asVariant();
			if (v.isPar())
			{
				return null;
			}
			if (v.isGrid())
			{
				// Overload resolution picks the private GridRegion overload here, not the public
				// static entry.
				RSGridPlace p = tryFindGridColPlace(v.asGrid());
				if (p != null)
				{
					return p;
				}
			}
			for (int i = 0; i < regionOrNull.size(); ++i)
			{
				RSGridPlace p = trySearchGridColRegion(regionOrNull.tryGetChild(i));
				if (p != null)
				{
					return p;
				}
			}
			return null;
		}
		
		private RSChartElemPlace trySearchChartElem(LPageObj page)
		{
			elmevio.sybelia.ldom.intf.LDOM.ContentRegion r = elmevio.sybelia.caret.locator.ContentRegionLocator.tryFindTopContentRegion(page, x, y, editHeaderFooter);
			return trySearchElem(r);
		}
		
		/// <summary>
		/// Unlike the other walks, this one does not skip paragraphs, so every branch is searched
		/// for chart regions.
		/// </summary>
		private RSChartElemPlace trySearchElem(elmevio.sybelia.ldom.intf.Region regionOrNull)
		{
			if (regionOrNull == null)
			{
				return null;
			}
			elmevio.sybelia.ldom.intf.LDOM.RegionVariant v = regionOrNull.asVariant();
			if (v.isChart())
			{
				RSChartElemPlace res = trySearchVChart(v.asChart());
				if (res != null)
				{
					return res;
				}
			}
			for (int i = 0; i < regionOrNull.size(); ++i)
			{
				RSChartElemPlace p = trySearchElem(regionOrNull.tryGetChild(i));
				if (p != null)
				{
					return p;
				}
			}
			return null;
		}
		
		private RSGridPlace tryFindGridColPlace(GridRegion region)
		{
			Rect regionRect = region.getRect();
			GridColSigns cs = region.getRgn().getGridColSigns();
			// Column sign rects are relative to the grid region, so each is shifted by the
			// region's origin before the exact half-open hit test. The index of the first sign hit
			// becomes the column.
			for (int i = 0; i < cs.size(); ++i)
			{
				Rect rect = cs.get(i).getRect();
				rect = shiftRect(rect, regionRect);
				if (isInside(rect, x, y))
				{
					return RSGridPlace.create(getPtr(region.getParent()), i);
				}
			}
			return null;
		}
		
		private RSChartElemPlace trySearchVChart(elmevio.sybelia.ldom.intf.LDOM.ChartRegion region)
		{
			Rect rect = region.getRect();
			// Local copies of the stored point, passed on to ChartElemLocator.
			long x = this.x;
			long y = this.y;
			long x0 = rect.getX();
			long y0 = rect.getY();
			long h = rect.getH();
			long w = rect.getW();
			// The chart must be hit within MAX_D and also be a chart variant. A null element
			// pointer gives null, and trySearchElem then goes on into the region's children.
			if (isInside(x0, y0, w, h) && region.isChart())
			{
				ChartElemPtr ptr = ChartElemLocator.tryGiveChartElemPtr(region.asChart().getVChartRgn(), x, y);
				if (ptr == null)
				{
					return null;
				}
				return RSChartElemPlace.create(getPtr(region.getParent()), ptr);
			}
			return null;
		}
		
		private static bool isInside(Rect rect, long x, long y)
		{
			// The test is half-open and has no tolerance, so a point on the right or bottom edge
			// counts as outside.
			return (x >= rect.getX()) && (x < rect.getX() + rect.getW()) && (y >= rect.getY()) && (y < rect.getY() + rect.getH());
		}
		
		private Rect shiftRect(Rect rect, Rect @base)
		{
			// setX and setY return a rect, and the code keeps that returned rect; only x and y are
			// offset by the base origin.
			rect = rect.setX(rect.getX() + @base.getX());
			rect = rect.setY(rect.getY() + @base.getY());
			return rect;
		}
	}
}
