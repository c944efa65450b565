/*
 * Works out how a chart changes while one of its borders is dragged, in two phases:
 * CalcCurrentChartPositionOrSize turns the pointer position into a PositionOrSizeOpt (a new left
 * x, a new corner rectangle, or none), and tryCalcNewChartPositionOrSize later turns that option
 * into a PositionOrSizeCmd, or null. Only border places are handled; the other known chart parts
 * give none or null, and unknown kinds throw. Each lookup finds the chart's layout region again
 * from the page layout, so a chart missing from the layout gives none instead of an error.
 */
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.ldom.intf;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.caret.locator;
using ocean.common;

namespace elmevio.sybelia.draw {
	/// <summary> Used to calculate changes in chart position/size (for now just chart width by left tab movement) when its width
	/// changes somehow. </summary>
	public class ChartUtils {
		
		/// <summary>
		/// Page layout and chart place that every region lookup in this instance is made against.
		/// </summary>
		private readonly LDOM.LPageObj layt;
		private readonly RSChartElemPlace ptr;
		
		private ChartUtils(LDOM.LPageObj layt, RSChartElemPlace ptr) {
			this.layt = layt;
			this.ptr = ptr;
		}
		
		/// <summary> Calculates the current position/size of given chart for the given point of a resize action. Throws
		/// exception if the given chart element is not supported. </summary>
		public static PositionOrSizeOpt CalcCurrentChartPositionOrSize(LDOM.LPageObj layt,
			RSChartElemPlace ptrChart, Point point) {
			// Only borders carry resize handles, so all the listed non-border chart parts yield
			// none rather than an error.
			ChartElemPtr chartElemPtr = ptrChart.getChartElemPtr();
			PositionOrSizeOpt positionOrSizeOpt;
			if (chartElemPtr.isTitle() || chartElemPtr.isSerie() || chartElemPtr.isXValueLabels() ||
				chartElemPtr.isYValueLabels() || chartElemPtr.isBackground() || chartElemPtr.isDataArea() ||
				chartElemPtr.isHGridStyle() || chartElemPtr.isVGridStyle() || chartElemPtr.isLegend() || chartElemPtr.isAxeX()
				|| chartElemPtr.isAxeY() || chartElemPtr.isValueRange() || chartElemPtr.isAxeXLabel() ||
				chartElemPtr.isAxeYLabel() || chartElemPtr.isHGridWall() || chartElemPtr.isVGridWall()) {
				positionOrSizeOpt = PositionOrSizeOpt.createNone();
			} else if (chartElemPtr.isBorder()) {
				BorderPlace bp = chartElemPtr.asBorder();
				// The left border moves the chart's x position; every other edge and corner
				// changes its rectangle.
				if (bp.isLeft()) {
					ChartUtils resizer = new ChartUtils(layt, ptrChart);
					positionOrSizeOpt = resizer.CalcCurrentLeftTab(point);
				} else if (bp.isRight() || bp.isTop() || bp.isBottom() || bp.isAngleTopLeft() || bp.isAngleTopRight() ||
					bp.isAngleBottomLeft() || bp.isAngleBottomRight()) {
					ChartUtils resizer = new ChartUtils(layt, ptrChart);
					positionOrSizeOpt = resizer.CalcCurrentWidths(chartElemPtr.asBorder(), point);
				} else {
					throw Err.errM(bp);
				}
			} else {
				throw Err.errM(ptrChart);
			}
			return positionOrSizeOpt;
		}
		
		/// <summary>
		/// Gives none if the chart region or the page bounds cannot be found; otherwise
		/// ResizeUtils.calcNewSize gets the dragged place, the current corners, the point and the
		/// page bounds.
		/// </summary>
		private PositionOrSizeOpt CalcCurrentWidths(BorderPlace place, Point point) {
			ObjectSize pageSize = tryGetPageSize();
			ObjectSize currSize = tryGetCurrentSize();
			PositionOrSizeOpt result;
			if (currSize == null) {
				result = PositionOrSizeOpt.createNone();
			} else if (pageSize == null) {
				result = PositionOrSizeOpt.createNone();
			} else {
				result = PositionOrSizeOpt.createObjectDesc(ResizeUtils.calcNewSize(place, currSize, point, pageSize));
			}
			return result;
		}
		
		/// <summary>
		/// Bounds span from the parent region's x and the top margin to the parent's right edge and
		/// the page height less the bottom margin; margins are converted to logical pixels first.
		/// </summary>
		private ObjectSize tryGetPageSize() {
			LDOM.ContentElemRegion region = tryFindElem(layt, ptr);
			ObjectSize result;
			if (region == null) {
				result = null;
			} else {
				RSMargin mgn = layt.getMargin();
				long leftMargin = region.getParent().getRect().getX();
				long topMargin = LengthHelper.calcLogPx(mgn.getTop());
				long bottomMargin = LengthHelper.calcLogPx(mgn.getBottom());
				// Example: parent at x 50 with width 500 gives a horizontal range of 50 to 550.
				result = ObjectSize.create(Point.create(leftMargin, topMargin),
					Point.create(region.getParent().getRect().getW() + leftMargin, layt.getPageHeight() - bottomMargin));
			}
			return result;
		}
		
		/// <summary>
		/// Turns the chart rectangle into two corners, e.g. x 40, y 100, w 200, h 150 gives
		/// (40,100) and (240,250).
		/// </summary>
		private ObjectSize tryGetCurrentSize() {
			Rect currSize = tryGetVChartRgn();
			ObjectSize result;
			if (currSize == null) {
				result = null;
			} else {
				result = ObjectSize.create(Point.create(currSize.getX(), currSize.getY()),
					Point.create(currSize.getX() + currSize.getW(), currSize.getY() + currSize.getH()));
			}
			return result;
		}
		
		/// <summary>
		/// Same null checks as CalcCurrentWidths, but only a new x is computed.
		/// </summary>
		private PositionOrSizeOpt CalcCurrentLeftTab(Point point) {
			ObjectSize pageSize = tryGetPageSize();
			ObjectSize currSize = tryGetCurrentSize();
			PositionOrSizeOpt result;
			if (currSize == null) {
				result = PositionOrSizeOpt.createNone();
			} else if (pageSize == null) {
				result = PositionOrSizeOpt.createNone();
			} else {
				result = PositionOrSizeOpt.createNewX(ResizeUtils.calcNewX(currSize, point, pageSize));
			}
			return result;
		}
		
		/// <summary>
		/// Non-border parts give null, meaning no command; only a border place goes on to build
		/// one.
		/// </summary>
		public static PositionOrSizeCmd tryCalcNewChartPositionOrSize(LDOM.LPageObj layt,
			RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize) {
			ChartElemPtr chartElemPtr = ptrChart.getChartElemPtr();
			PositionOrSizeCmd result;
			if (chartElemPtr.isTitle() || chartElemPtr.isSerie() || chartElemPtr.isXValueLabels() ||
				chartElemPtr.isYValueLabels() || chartElemPtr.isBackground() || chartElemPtr.isDataArea() ||
				chartElemPtr.isHGridStyle() || chartElemPtr.isVGridStyle() || chartElemPtr.isLegend() || chartElemPtr.isAxeX()
				|| chartElemPtr.isAxeY() || chartElemPtr.isValueRange() || chartElemPtr.isAxeXLabel() ||
				chartElemPtr.isAxeYLabel() || chartElemPtr.isHGridWall() || chartElemPtr.isVGridWall()) {
				result = null;
			} else if (chartElemPtr.isBorder()) {
				ChartUtils resizer = new ChartUtils(layt, ptrChart);
				result = resizer.tryCalcNewPositionOrSize(positionOrSize, chartElemPtr.asBorder(), ptrChart);
			} else {
				throw Err.errM(chartElemPtr);
			}
			return result;
		}
		
		/// <summary>
		/// The option must match the border kind chosen in the first phase; a mismatch is handled
		/// by the helpers below, which return null.
		/// </summary>
		private PositionOrSizeCmd tryCalcNewPositionOrSize(PositionOrSizeOpt positionOrSize, BorderPlace bp,
			RSChartElemPlace ptrChart) {
			PositionOrSizeCmd result;
			if (bp.isLeft()) {
				ChartUtils resizer = new ChartUtils(layt, ptrChart);
				result = resizer.tryCalcNewLeftTabCmd(positionOrSize);
			} else if (bp.isRight() || bp.isTop() || bp.isBottom() || bp.isAngleTopLeft() || bp.isAngleTopRight() ||
				bp.isAngleBottomLeft() || bp.isAngleBottomRight()) {
				ChartUtils resizer = new ChartUtils(layt, ptrChart);
				result = resizer.tryCalcNewWidthsCmd(positionOrSize);
			} else {
				throw Err.errM(bp);
			}
			return result;
		}
		
		private PositionOrSizeCmd tryCalcNewWidthsCmd(PositionOrSizeOpt positionOrSize) {
			PositionOrSizeCmd result;
			// Only a rectangle yields a size command; a new x or none from the first phase gives
			// null here.
			if (positionOrSize.isObjectDesc()) {
				result = CalcNewWidthsCmd(positionOrSize.asObjectDesc());
			} else if (positionOrSize.isNewX() || positionOrSize.isNone()) {
				result = null;
			} else {
				throw Err.errM(positionOrSize);
			}
			return result;
		}
		
		private PositionOrSizeCmd tryCalcNewLeftTabCmd(PositionOrSizeOpt positionOrSize) {
			PositionOrSizeCmd result;
			if (positionOrSize.isNewX()) {
				// Stored x is relative to the parent region: a new x of 150 with the parent at x
				// 40 gives 110.
				result = PositionOrSizeCmd.createNewX(LengthHelper.createLogPx(positionOrSize.asNewX() - getLeftMargin()));
			} else if (positionOrSize.isNone() || positionOrSize.isObjectDesc()) {
				result = null;
			} else {
				throw Err.errM(positionOrSize);
			}
			return result;
		}
		
		/// <summary>
		/// Width and height are the corner differences: corners (40,100) and (240,250) give 200 by
		/// 150 logical pixels.
		/// </summary>
		private PositionOrSizeCmd CalcNewWidthsCmd(ObjectSize objectSize) {
			PositionOrSizeCmd result = PositionOrSizeCmd.createSize(Size.create(
				LengthHelper.createLogPx(objectSize.getRightCorner().getX() - objectSize.getLeftCorner().getX()),
				LengthHelper.createLogPx(objectSize.getRightCorner().getY() - objectSize.getLeftCorner().getY())));
			return result;
		}
		
		private static LDOM.ContentElemRegion tryFindElem(LDOM.LPageObj layt, RSChartElemPlace chartPtr) {
			// Searches the layout by the chart's content and position; a null result means the
			// chart is not laid out on this page.
			LDOM.ContentElemRegion ret = ContentRegionFinder.tryFindContentElemRegion(layt, chartPtr.getChartPtr().getContent(),
				chartPtr.getChartPtr().getPos());
			return ret;
		}
		
		private Rect tryGetVChartRgn() {
			LDOM.ContentElemRegion region = tryFindElem(layt, ptr);
			Rect result;
			if (region == null) {
				result = null;
			} else if (region.isChart()) {
				result = region.asChart().getRect();
			} else {
				result = null;
			}
			return result;
		}
		
		private long getLeftMargin() {
			LDOM.ContentElemRegion region = tryFindElem(layt, ptr);
			long result;
			if (region == null) {
				// Falls back to 0 when the chart region is missing, so the new x is kept
				// unchanged.
				result = 0L;
			} else {
				result = region.getParent().getRect().getX();
			}
			return result;
		}
	}
}
