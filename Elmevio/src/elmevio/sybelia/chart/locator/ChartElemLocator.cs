/*
 * Hit-tests a point against the laid-out regions of a chart and reports the element under it as a
 * ChartElemPtr, or null when the point misses both the chart rectangle and its border band. The
 * static entry point builds a locator that holds the chart and the point, and tryFindElem runs the
 * checks in a fixed priority. The border band comes first. Inside the chart it then tests the
 * axes, data series, grid lines, walls and data area, then the legend and title, and falls back to
 * background. Every check reads the same stored point through isInRect (strict edges),
 * isInQuadrangle (inclusive edges) or isInRect3D, which combines both. Depth offsets extend
 * regions toward larger X and smaller Y to cover the 3D faces.
 */
using elmevio.sybelia.chart.intf.types.doc;
using elmevio.sybelia.chart.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.sybelia.chart.locator {
	public class ChartElemLocator {
		/// <summary>
		/// Outer chart layout. Its inner chart region (getChartRgn) supplies the plot rectangle,
		/// the depths, the grid walls and the size used to scale grid-line bands.
		/// </summary>
		private readonly VChartRgn chart;

		/// <summary>
		/// Multiplied by the inner chart region's width and height to give the tolerances tr_x and
		/// tr_y in createQuadrangleFromLine2D.
		/// </summary>
		private readonly long SELECTION_TOLERANCE = 0;

		/// <summary>
		/// Query point, fixed at construction and read by every hit test, so one instance answers
		/// for exactly one point.
		/// </summary>
		private long mousex;

		private long mousey;

		/// <summary>
		/// Private, so instances come only from tryGiveChartElemPtr, which uses each one for a
		/// single lookup.
		/// </summary>
		private ChartElemLocator(VChartRgn chart, long x, long y) {
			this.chart = chart;
			mousex = x;
			mousey = y;
		}

		public static ChartElemPtr tryGiveChartElemPtr(VChartRgn chart, long x, long y) {
			var loc = new ChartElemLocator(chart, x, y);
			var elem = loc.tryFindElem();
			return elem;
		}

		/// <summary>
		/// Vertical middle of the X axis region. For example, y 4000 and h 200 give 4100 (integer
		/// division). Returns 0 when the chart has no X axis.
		/// </summary>
		private long tryGetAxeXH(VCChartRgn vcchartrgn) {
			var axesx = vcchartrgn.tryGetXAxisRgns();
			if (axesx != null) {
				var rgn = axesx.getAxisRgn();
				return rgn.getY() + rgn.getH() / 2;
			} else {
				return 0;
			}
		}

		/// <summary>
		/// Tests the X axis parts in the order axis line, value labels, axis label, and returns the
		/// first hit. Returns null when there is no X axis, no hit, or no label region.
		/// </summary>
		private ChartElemPtr tryCheckAxisX(VCChartRgn vcchartrgn) {
			var axesx = vcchartrgn.tryGetXAxisRgns();
			if (axesx != null) {
				var rgn = axesx.getAxisRgn();
				var r = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
				if (isInRect(r)) return ChartElemPtr.createAxeX();

				// Unlike the label region, the value-label region is dereferenced directly, so it
				// has to exist whenever the axis does.
				var axesvalues = axesx.getAxisValuesRgn();
				r = Rect.create(axesvalues.getX(), axesvalues.getY(), axesvalues.getW(), axesvalues.getH());
				if (isInRect(r)) return ChartElemPtr.createXValueLabels();

				var rgnLabels = axesx.tryGetAxisLabelRgn();
				if (rgnLabels != null) {
					r = Rect.create(rgnLabels.getX(), rgnLabels.getY(), rgnLabels.getW(), rgnLabels.getH());
					if (isInRect(r)) return ChartElemPtr.createAxeXLabel();
				} else if (rgnLabels == null) {
					return null;
				}
			} else if (axesx == null) {
				return null;
			}
			return null;
		}

		/// <summary>
		/// Same sequence as tryCheckAxisX, applied to the Y axis. The local is still named axesx
		/// but holds the Y axis regions.
		/// </summary>
		private ChartElemPtr tryCheckAxisY(VCChartRgn vcchartrgn) {
			var axesx = vcchartrgn.tryGetYAxisRgns();
			if (axesx != null) {
				var rgn = axesx.getAxisRgn();
				var r = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
				if (isInRect(r)) return ChartElemPtr.createAxeY();

				var axesvalues = axesx.getAxisValuesRgn();
				r = Rect.create(axesvalues.getX(), axesvalues.getY(), axesvalues.getW(), axesvalues.getH());
				if (isInRect(r)) return ChartElemPtr.createYValueLabels();

				var rgnLabels = axesx.tryGetAxisLabelRgn();
				if (rgnLabels != null) {
					r = Rect.create(rgnLabels.getX(), rgnLabels.getY(), rgnLabels.getW(), rgnLabels.getH());
					if (isInRect(r)) return ChartElemPtr.createAxeYLabel();
				} else if (rgnLabels == null) {
					return null;
				}
			} else if (axesx == null) {
				return null;
			}
			return null;
		}

		/// <summary>
		/// Tests thin bands around each grid line. X lines give horizontal-grid hits and Y lines
		/// give vertical-grid hits. X lines are checked first, and a missing X list still lets the
		/// Y lines be tested.
		/// </summary>
		private ChartElemPtr tryCheckGrid(VCChartRgn vcchartrgn) {
			Lines lines;
			if ((lines = vcchartrgn.getGrid().getGrid().tryGetXlines()) != null) {
				// An empty list skips the loop, so createRectFromLineX never divides by a size of
				// zero.
				for (var i = 0; i < lines.size(); i++) {
					if (isInRect(createRectFromLineX(lines.get(i), lines.size()))) return ChartElemPtr.createHGridStyle();
				}
			}
			if ((lines = vcchartrgn.getGrid().getGrid().tryGetYlines()) != null) {
				for (var i = 0; i < lines.size(); i++) {
					if (isInRect(createRectFromLineY(lines.get(i), lines.size()))) return ChartElemPtr.createVGridStyle();
				}
			} else {
				return null;
			}
			return null;
		}

		/// <summary>
		/// Bounding rectangle of the data region for the four supported chart kinds; any other kind
		/// throws through Err.errM.
		/// </summary>
		private Rect getDataRgnRect(VCDataRgn dr) {
			VCDataRgn d = dr;
			Rect r;
			if (d.isBar()) {
				BarChartRgn barRgn = d.asBar();
				r = Rect.create(barRgn.getX(), barRgn.getY(), barRgn.getW(), barRgn.getH());
			} else if (d.isLine()) {
				LineChartRgn lineRgn = d.asLine();
				r = Rect.create(lineRgn.getX(), lineRgn.getY(), lineRgn.getW(), lineRgn.getH());
			} else if (d.isStackedbar()) {
				StackedBarChartRgn stackedBar = d.asStackedbar();
				r = Rect.create(stackedBar.getX(), stackedBar.getY(), stackedBar.getW(), stackedBar.getH());
			} else if (d.isPie()) {
				PieChartRgn pieRgn = d.asPie();
				r = Rect.create(pieRgn.getX(), pieRgn.getY(), pieRgn.getW(), pieRgn.getH());
			} else {
				throw Err.errM(d);
			}
			r = Rect.create(r.getX(), r.getY(), r.getW(), r.getH());
			Rect rect = r;
			return rect;
		}

		/// <summary>
		/// Returns a new Rect with the same position and size; no offset is applied.
		/// </summary>
		private Rect moveRect(Rect rect) {
			var r = Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
			return r;
		}

		private Rect takeRectFromBar(Bar bar) {
			var r = moveRect(Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH()));
			return r;
		}

		/// <summary>
		/// Returns the hit bar's series number, -2 when the point is on the bottom grid wall, or -1
		/// for no hit; tryCheckData maps these codes to elements. Bars above the axis are tested
		/// before the wall, and bars under the axis after it.
		/// </summary>
		private int checkBarChartRgn(BarChartRgn barChartRgn) {
			SplitBars sbars = barChartRgn.getSplitBars();
			BarWithDepth bar;
			// Walks from the last index down, so where bars overlap, the one with the higher index
			// is reported.
			for (var ind = sbars.getBarsAboveAxe().size() - 1; ind >= 0; ind += -1) {
				bar = sbars.getBarsAboveAxe().get(ind);
				if (isInBar(bar)) {
					return sbars.getBarsAboveAxe().get(ind).getSerieNumber();
				}
			}
			// Finds the bottom wall through the whole chart's inner region, not through
			// barChartRgn.
			if (tryCheckHGrid(this.chart.getChartRgn()) != null) return -2;
			for (var ind = sbars.getBarsUnderAxe().size() - 1; ind >= 0; ind += -1) {
				bar = sbars.getBarsUnderAxe().get(ind);
				if (isInBar(bar)) {
					return sbars.getBarsUnderAxe().get(ind).getSerieNumber();
				}
			}
			return -1;
		}

		/// <summary>
		/// True when the point is inside the front rectangle or, for positive depths, on the right
		/// or top face made by shifting the rectangle by (+x, -y). For example, rect x 0, y 100, w
		/// 50, h 40 with depths 10 and 10 gives a top face with corners (10,90), (60,90), (50,100),
		/// (0,100).
		/// </summary>
		private bool isInRect3D(Rect rect, long x, long y) {
			if (isInRect(rect)) return true;

			// Both depths must be positive; a zero or negative depth on either axis leaves only
			// the front rectangle.
			if (x > 0 && y > 0) {
				// Right face, spanning from the front rectangle's right edge to that edge shifted
				// by the depth.
				var q = Quadrangle.create(rect.getX() + rect.getW(), rect.getY(), rect.getX() + rect.getW() + x, rect.getY() - y, rect.getX() + rect.getW() + x, rect.getY() + rect.getH() - y, rect.getX() + rect.getW(), rect.getY() + rect.getH());
				if (isInQuadrangle(q)) return true;
				q = Quadrangle.create(rect.getX() + x, rect.getY() - y, rect.getX() + rect.getW() + x, rect.getY() - y, rect.getX() + rect.getW(), rect.getY(), rect.getX(), rect.getY());
				if (isInQuadrangle(q)) return true;
			}
			return false;
		}

		/// <summary>
		/// Hit-tests one bar, including its depth faces, using the depth stored on that bar.
		/// </summary>
		private bool isInBar(BarWithDepth barW) {
			var bar = barW.getBar();
			var x_depth = barW.getX_depth();
			var y_depth = barW.getY_depth();
			var b = isInRect3D(takeRectFromBar(bar), x_depth, y_depth);
			return b;
		}

		/// <summary>
		/// Same codes and order as checkBarChartRgn, applied to the stacked layout's split bars.
		/// </summary>
		private int checkStackedBarChartRgn(StackedBarChartRgn barChartRgn) {
			SplitBars sbars = barChartRgn.getSplitBars();
			BarWithDepth bar;
			for (var ind = sbars.getBarsAboveAxe().size() - 1; ind >= 0; ind += -1) {
				bar = sbars.getBarsAboveAxe().get(ind);
				if (isInBar(bar)) {
					return sbars.getBarsAboveAxe().get(ind).getSerieNumber();
				}
			}
			if (tryCheckHGrid(this.chart.getChartRgn()) != null) return -2;
			for (var ind = sbars.getBarsUnderAxe().size() - 1; ind >= 0; ind += -1) {
				bar = sbars.getBarsUnderAxe().get(ind);
				if (isInBar(bar)) {
					return sbars.getBarsUnderAxe().get(ind).getSerieNumber();
				}
			}
			return -1;
		}

		/// <summary>
		/// Parallelogram swept by the line toward (+xDepth, -yDepth). The corners are the shifted
		/// start and end points followed by the original end and start, so the edges go around the
		/// shape in order, as isInQuadrangle needs.
		/// </summary>
		private Quadrangle createQuadrangleFromLine3D(LineWithDepth line3D) {
			var line = line3D.getLine();
			var xDepth = line3D.getX_depth();
			var yDepth = line3D.getY_depth();
			var quad = Quadrangle.create(line.getX1() + xDepth, line.getY1() - yDepth, line.getX2() + xDepth, line.getY2() - yDepth, line.getX2(), line.getY2(), line.getX1(), line.getY1());
			return quad;
		}

		/// <summary>
		/// Band around a horizontal grid line, centred on y1, whose height is a third of each
		/// line's share of the inner chart height. For example, height 9000 with 3 lines gives a
		/// margin of 1000, so the band runs from y1-500 to y1+500 (exclusive) across the line's X
		/// span.
		/// </summary>
		private Rect createRectFromLineX(Line line, int size) {
			var dh = this.chart.getChartRgn().getH();
			var margin = dh / size / 3;
			var r = Rect.create(line.getX1(), line.getY1() - margin / 2, line.getX2() - line.getX1(), margin);
			return r;
		}

		/// <summary>
		/// Vertical counterpart: its width is a third of each line's share of the inner width,
		/// centred on x2 and running from y1 to y2. The band is empty unless y2 &gt; y1, because
		/// isInRect needs a positive height.
		/// </summary>
		private Rect createRectFromLineY(Line line, int size) {
			var wd = this.chart.getChartRgn().getW();
			var margin = wd / size / 3;
			var r = Rect.create(line.getX2() - margin / 2, line.getY1(), margin, line.getY2() - line.getY1());
			return r;
		}

		/// <summary>
		/// True only when det is exactly 0, i.e. the point is collinear with both endpoints; the
		/// test is not limited to the segment between them.
		/// </summary>
		private bool isInLine(Line line) {
			if (det(line.getX1(), line.getY1(), line.getX2(), line.getY2(), mousex, mousey) == 0) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Hit area for a flat line. When the ends lie within tr_x horizontally, the band is
		/// widened sideways by tr_x. When they lie within tr_y vertically, it is widened up and
		/// down by tr_y. Otherwise it is widened up and down by ten times the line thickness in
		/// logical pixels.
		/// </summary>
		private Quadrangle createQuadrangleFromLine2D(Line line) {
			var th = LengthHelper.calcLogPx(line.getLineStyle().getThickness());
			var tr_y = this.chart.getChartRgn().getH() * SELECTION_TOLERANCE;
			var tr_x = this.chart.getChartRgn().getW() * SELECTION_TOLERANCE;
			Quadrangle quad;
			if (line.getX2() < line.getX1() + tr_x && line.getX2() > line.getX1() - tr_x) {
				var q = Quadrangle.create(line.getX2() - tr_x, line.getY2(), line.getX2() + tr_x, line.getY2(), line.getX1() + tr_x, line.getY1(), line.getX1() - tr_x, line.getY1());
				quad = q;
			} else if (line.getX1() < line.getX2() + tr_x && line.getX1() > line.getX2() - tr_x) {
				var q = Quadrangle.create(line.getX2() - tr_x, line.getY2(), line.getX2() + tr_x, line.getY2(), line.getX1() + tr_x, line.getY1(), line.getX1() - tr_x, line.getY1());
				quad = q;
			} else if (line.getY1() < line.getY2() + tr_y && line.getY1() > line.getY2() - tr_y) {
				var q = Quadrangle.create(line.getX2(), line.getY2() - tr_y, line.getX1(), line.getY1() - tr_y, line.getX1(), line.getY1() + tr_y, line.getX2(), line.getY2() + tr_y);
				quad = q;
			} else if (line.getY2() < line.getY1() + tr_y && line.getY2() > line.getY1() - tr_y) {
				var q = Quadrangle.create(line.getX2(), line.getY2() - tr_y, line.getX1(), line.getY1() - tr_y, line.getX1(), line.getY1() + tr_y, line.getX2(), line.getY2() + tr_y);
				quad = q;
			} else {
				// For example, a thickness that converts to 4 gives tr 40, so the band reaches 40
				// units above and below the segment at every X.
				var tr = th * 10;
				var q = Quadrangle.create(line.getX1(), line.getY1() - tr, line.getX2(), line.getY2() - tr, line.getX2(), line.getY2() + tr, line.getX1(), line.getY1() + tr);
				quad = q;
			}
			return quad;
		}

		/// <summary>
		/// Returns the hit line's series number, -2 for the bottom grid wall, or -1 for none. It
		/// uses the same order as the bar checks: top lines, then the wall, then bottom lines.
		/// </summary>
		private int checkLineChartRgn(LineChartRgn lineChartRgn) {
			SplitLinesWithDepth slines = lineChartRgn.getSplitLines();
			LineWithDepth line;
			for (var ind = slines.getLinesTop().size() - 1; ind >= 0; ind += -1) {
				line = slines.getLinesTop().get(ind);
				// Lines with both depths positive are tested on their 3D ribbon, and lines with
				// both depths zero on the flat band or exact collinearity. Any other depth pair,
				// such as one zero and one positive, matches neither branch and is skipped.
				if (line.getX_depth() > 0 && line.getY_depth() > 0 && isInQuadrangle(createQuadrangleFromLine3D(line))) {
					return slines.getLinesTop().get(ind).getSerieNumber();
				}
				if (line.getX_depth() == 0 && line.getY_depth() == 0) {
					if (isInQuadrangle(createQuadrangleFromLine2D(line.getLine())) || isInLine(line.getLine())) {
						return slines.getLinesTop().get(ind).getSerieNumber();
					}
				}
			}
			if (tryCheckHGrid(this.chart.getChartRgn()) != null) return -2;
			for (var ind = slines.getLinesBottom().size() - 1; ind >= 0; ind += -1) {
				line = slines.getLinesBottom().get(ind);
				if (line.getX_depth() > 0 && line.getY_depth() > 0 && isInQuadrangle(createQuadrangleFromLine3D(line))) {
					return slines.getLinesBottom().get(ind).getSerieNumber();
				}
				if (line.getX_depth() == 0 && line.getY_depth() == 0) {
					if (isInQuadrangle(createQuadrangleFromLine2D(line.getLine())) || isInLine(line.getLine())) {
						return slines.getLinesBottom().get(ind).getSerieNumber();
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the index of the first pie whose bounding square contains the point, so corners
		/// outside the circle still count. That index, not a series number from the layout, is what
		/// goes to createSerie.
		/// </summary>
		private int checkPieChartRgn(PieChartRgn pieChartRgn) {
			Pies pies = pieChartRgn.getPies();
			Pie pie;
			int ind;
			for (ind = 0; ind < pies.size(); ind++) {
				pie = pies.get(ind);
				// A pie with no parts ends the search with -1, so pies after it are not tested.
				if (pie.getPieparts().size() == 0) {
					return -1;
				}
				// Only the first part's radius is used, and the pie's X/Y are added to the region
				// origin. For example, region x 1000, pie x 500 and r 200 give a square from 1300
				// to 1700.
				var r = pie.getPieparts().get(0).getPiepart().getRadius();
				if (isInRect(Rect.create(pieChartRgn.getX() + pie.getX() - r, pieChartRgn.getY() + pie.getY() - r, 2 * r, 2 * r))) {
					return ind;
				}
			}
			return -1;
		}

		/// <summary>
		/// A hit on the left wall quadrangle reports the vertical grid wall; returns null when the
		/// grid has no left wall.
		/// </summary>
		private ChartElemPtr tryCheckVGrid(VCChartRgn vcchartrgn) {
			VCGridWall wall = vcchartrgn.getGrid().tryGetLeftWall();
			if (wall != null) {
				Quadrangle rect = wall.getWall();
				if (isInQuadrangle(rect)) {
					return ChartElemPtr.createVGridWall();
				} else {
					return null;
				}
			} else {
				return null;
			}
		}

		/// <summary>
		/// Bottom-wall counterpart. The bar and line checks also use it to report a wall hit (-2)
		/// between their upper and lower series.
		/// </summary>
		private ChartElemPtr tryCheckHGrid(VCChartRgn vcchartrgn) {
			VCGridWall wall = vcchartrgn.getGrid().tryGetBottomWall();
			if (wall != null) {
				Quadrangle rect = wall.getWall();
				if (isInQuadrangle(rect)) {
					return ChartElemPtr.createHGridWall();
				} else {
					return null;
				}
			} else {
				return null;
			}
		}

		/// <summary>
		/// Walls take priority over the plot area. The data rectangle is then moved by the depth
		/// onto its back plane before testing. For example, x 2000 and y 3000 with depths 300 and
		/// 200 become x 2300 and y 2800.
		/// </summary>
		private ChartElemPtr tryCheckDataArea(VCChartRgn vcchartrgn) {
			var reg = getDataRgnRect(vcchartrgn.getDataRgn());
			var x_depth = vcchartrgn.getX_depth();
			var y_depth = vcchartrgn.getY_depth();
			ChartElemPtr elem;
			if ((elem = tryCheckVGrid(vcchartrgn)) != null) {
				return elem;
			} else if ((elem = tryCheckHGrid(vcchartrgn)) != null) {
				return elem;
			} else {
				// setX and setY return the adjusted Rect, which is stored back into reg.
				reg = reg.setX(reg.getX() + x_depth);
				reg = reg.setY(reg.getY() - y_depth);
				if (isInRect(reg)) {
					return ChartElemPtr.createDataArea();
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// Dispatches on the data region kind and turns the check's code into a series element, a
		/// bottom-wall element for -2, or null. Pies have no wall code, and unknown kinds throw.
		/// </summary>
		private ChartElemPtr tryCheckData(VCChartRgn vcchartrgn) {
			int serie = -1;
			VCDataRgn d = vcchartrgn.getDataRgn();
			if (d.isBar()) {
				BarChartRgn barRegion = d.asBar();
				serie = checkBarChartRgn(barRegion);
				if (serie >= 0) {
					return ChartElemPtr.createSerie(serie);
				} else if (serie == -2) {
					return ChartElemPtr.createHGridWall();
				}
			} else if (d.isStackedbar()) {
				StackedBarChartRgn stackedRegion = d.asStackedbar();
				serie = checkStackedBarChartRgn(stackedRegion);
				if (serie >= 0) {
					return ChartElemPtr.createSerie(serie);
				} else if (serie == -2) {
					return ChartElemPtr.createHGridWall();
				}
			} else if (d.isLine()) {
				LineChartRgn lineRegion = d.asLine();
				serie = checkLineChartRgn(lineRegion);
				if (serie >= 0) {
					return ChartElemPtr.createSerie(serie);
				} else if (serie == -2) {
					return ChartElemPtr.createHGridWall();
				}
			} else if (d.isPie()) {
				PieChartRgn pieRegion = d.asPie();
				serie = checkPieChartRgn(pieRegion);
				if (serie >= 0) {
					return ChartElemPtr.createSerie(serie);
				}
			} else {
				throw Err.errM(d);
			}
			return null;
		}

		/// <summary>
		/// Null when the chart has no title region or the point lies outside it.
		/// </summary>
		private ChartElemPtr tryCheckTitle(VChartRgn vchartrgn) {
			var titleRgn = vchartrgn.tryGetTitleRgn();
			Rect r;
			if (titleRgn != null) {
				r = Rect.create(titleRgn.getX(), titleRgn.getY(), titleRgn.getW(), titleRgn.getH());
				if (isInRect(r)) {
					return ChartElemPtr.createTitle();
				}
			} else if (titleRgn == null) {
				return null;
			}
			return null;
		}

		/// <summary>
		/// Null when the chart has no legend region or the point lies outside it.
		/// </summary>
		private ChartElemPtr tryCheckLegend(VChartRgn vchartrgn) {
			var legend = vchartrgn.tryGetLegendRgn();
			Rect r;
			if (legend != null) {
				r = Rect.create(legend.getX(), legend.getY(), legend.getW(), legend.getH());
				if (isInRect(r)) {
					return ChartElemPtr.createLegend();
				}
			} else if (legend == null) {
				return null;
			}
			return null;
		}

		/// <summary>
		/// Any point in the chart rectangle that no earlier check claims is reported as background.
		/// </summary>
		private ChartElemPtr tryFindElem() {
			var vchartrgn = chart;
			ChartElemPtr elem;
			// Runs before the containment test, so points up to 1500 units outside the chart can
			// still be a border hit.
			if ((elem = tryBorder(vchartrgn)) != null) return elem;

			var chartRgn = Rect.create(vchartrgn.getX(), vchartrgn.getY(), vchartrgn.getW(), vchartrgn.getH());
			if (isInRect(chartRgn)) {
				var vcchartrgn = vchartrgn.getChartRgn();
				var dataRgn = Rect.create(vcchartrgn.getX(), vcchartrgn.getY(), vcchartrgn.getW(), vcchartrgn.getH());
				// Inner checks run only when the point is on the inner region or its depth faces.
				// Axes come before data, so axis regions win where they overlap series.
				if (isInRect3D(dataRgn, vcchartrgn.getX_depth(), vcchartrgn.getY_depth())) {
					if ((elem = tryCheckAxisX(vcchartrgn)) != null) return elem;
					if ((elem = tryCheckAxisY(vcchartrgn)) != null) return elem;
					if ((elem = tryCheckData(vcchartrgn)) != null) return elem;
					if ((elem = tryCheckGrid(vcchartrgn)) != null) return elem;
					if ((elem = tryCheckDataArea(vcchartrgn)) != null) return elem;
				}
				// Legend and title are tested after the inner region, so an inner hit hides them
				// where they overlap.
				if ((elem = tryCheckLegend(vchartrgn)) != null) return elem;
				if ((elem = tryCheckTitle(vchartrgn)) != null) return elem;

				return ChartElemPtr.createBackground();
			} else {
				return null;
			}
		}

		/// <summary>
		/// Grows the chart rectangle by 1500 on every side and uses a band thickness of at least
		/// 3000, so each band spans at least 1500 either side of the chart edge. For example, chart
		/// x 10000 gives a left band from 8500 to 11500 (exclusive).
		/// </summary>
		private ChartElemPtr tryBorder(VChartRgn reg) {
			long reg_x = 1500;
			var th = getBorderThickness(reg, 2 * reg_x);
			var rect = Rect.create(reg.getX() - reg_x, reg.getY() - reg_x, reg.getW() + 2 * reg_x, reg.getH() + 2 * reg_x);
			var place = tryBorder(rect, th);
			return place;
		}

		/// <summary>
		/// Inner region line thickness in logical pixels, raised to min_size when thinner.
		/// </summary>
		private long getBorderThickness(VChartRgn vchartrgn, long min_size) {
			var thickness = LengthHelper.calcLogPx(vchartrgn.getChartRgn().getLineStyle().getThickness());
			if (thickness < min_size) thickness = min_size;
			return thickness;
		}

		/// <summary>
		/// Combines the side and top/bottom tests: one hit gives a plain side, two hits give a
		/// corner through checkAngle, and none gives null.
		/// </summary>
		private elmevio.reportschema.document.ChartElemPtr tryBorder(Rect rect, long borderThickness) {
			var p = this.tryCheckSide(borderThickness, rect);
			var p2 = this.tryCheckTop(borderThickness, rect);
			ChartElemPtr elem;
			if (p == null) {
				if (p2 == null) {
					elem = null;
				} else {
					elem = ChartElemPtr.createBorder(p2);
				}
			} else if (p2 == null) {
				elem = ChartElemPtr.createBorder(p);
			} else {
				elem = ChartElemPtr.createBorder(checkAngle(p2, p));
			}
			return elem;
		}

		/// <summary>
		/// The high-Y band (reported as bottom) is tested first and the low-Y band (reported as
		/// top) second, so when both match, bottom wins.
		/// </summary>
		private elmevio.reportschema.document.BorderPlace tryCheckTop(long borderThickness, Rect rect) {
			var place = this.tryIsTopBorder(rect, borderThickness);
			if (place == null) place = this.tryIsBottomBorder(rect, borderThickness);
			return place;
		}

		private elmevio.reportschema.document.BorderPlace tryCheckSide(long borderThickness, Rect rect) {
			var place = this.tryIsLeftBorder(rect, borderThickness);
			if (place == null) place = this.tryIsRightBorder(rect, borderThickness);
			return place;
		}

		/// <summary>
		/// Band along the rectangle's low-Y edge, which this method reports as BorderPlace top.
		/// </summary>
		private elmevio.reportschema.document.BorderPlace tryIsBottomBorder(Rect rect, long borderThickness) {
			BorderPlace place;
			if (this.isInRect(Rect.create(rect.getX(), rect.getY(), rect.getW(), borderThickness))) {
				place = BorderPlace.createTop();
			} else {
				place = null;
			}
			return place;
		}

		/// <summary>
		/// Band along the high-Y edge, reported as BorderPlace bottom.
		/// </summary>
		private elmevio.reportschema.document.BorderPlace tryIsTopBorder(Rect reg, long borderThickness) {
			BorderPlace place;
			if (this.isInRect(Rect.create(reg.getX(), reg.getY() + reg.getH() - borderThickness, reg.getW(), borderThickness))) {
				place = BorderPlace.createBottom();
			} else {
				place = null;
			}
			return place;
		}

		/// <summary>
		/// Band along the right edge, lying inside the rectangle.
		/// </summary>
		private elmevio.reportschema.document.BorderPlace tryIsRightBorder(Rect reg, long borderThickness) {
			BorderPlace place;
			if (this.isInRect(Rect.create(reg.getX() + reg.getW() - borderThickness, reg.getY(), borderThickness, reg.getH()))) {
				place = BorderPlace.createRight();
			} else {
				place = null;
			}
			return place;
		}

		private elmevio.reportschema.document.BorderPlace tryIsLeftBorder(Rect reg, long borderThickness) {
			BorderPlace place;
			if (this.isInRect(Rect.create(reg.getX(), reg.getY(), borderThickness, reg.getH()))) {
				place = BorderPlace.createLeft();
			} else {
				place = null;
			}
			return place;
		}

		/// <summary>
		/// Merges a top/bottom hit with a left/right hit into a corner place; a side that is
		/// neither left nor right keeps top. A first argument that is neither top nor bottom passes
		/// through if it is already a corner, left or right, and throws otherwise.
		/// </summary>
		private elmevio.reportschema.document.BorderPlace checkAngle(BorderPlace top, BorderPlace side) {
			BorderPlace angle;
			if (top.isTop()) {
				if (side.isLeft()) {
					angle = BorderPlace.createAngleTopLeft();
				} else if (side.isRight()) {
					angle = BorderPlace.createAngleTopRight();
				} else {
					angle = top;
				}
			} else if (top.isBottom()) {
				if (side.isLeft()) {
					angle = BorderPlace.createAngleBottomLeft();
				} else if (side.isRight()) {
					angle = BorderPlace.createAngleBottomRight();
				} else {
					angle = top;
				}
			} else {
				if (!(top.isAngleTopLeft() || top.isAngleTopRight() || top.isAngleBottomLeft() || top.isAngleBottomRight() || top.isRight() || top.isLeft())) {
					throw Err.errM(top);
				} else {
					angle = top;
				}
			}
			return angle;
		}

		/// <summary>
		/// Twice the signed area of the triangle (x1,y1), (x2,y2), (x3,y3). Its sign tells which
		/// side of the line through the first two points the third lies on, and 0 means collinear.
		/// For example, (0,0), (10,0), (5,5) gives 50, (5,-5) gives -50, and (5,0) gives 0.
		/// </summary>
		private long det(long x1, long y1, long x2, long y2, long x3, long y3) {
			var arg1 = x1 * y2;
			var arg2 = x2 * y3;
			var arg3 = x3 * y1;
			var arg4 = x3 * y2;
			var arg5 = x1 * y3;
			var arg6 = x2 * y1;
			var arg = arg1 + arg2 + arg3 - arg4 - arg5 - arg6;
			return arg;
		}

		/// <summary>
		/// Inside when the point is on the same side of all four edges, walked br→tr→tl→bl→br, in
		/// either winding. A zero result satisfies both checks, so points on an edge count as
		/// inside. The test holds for convex quadrangles.
		/// </summary>
		private bool isInQuadrangle(Quadrangle quad) {
			if (det(quad.getX_br(), quad.getY_br(), quad.getX_tr(), quad.getY_tr(), mousex, mousey) <= 0 && det(quad.getX_tr(), quad.getY_tr(), quad.getX_tl(), quad.getY_tl(), mousex, mousey) <= 0 && det(quad.getX_tl(), quad.getY_tl(), quad.getX_bl(), quad.getY_bl(), mousex, mousey) <= 0 && det(quad.getX_bl(), quad.getY_bl(), quad.getX_br(), quad.getY_br(), mousex, mousey) <= 0) {
				return true;
			} else if (det(quad.getX_br(), quad.getY_br(), quad.getX_tr(), quad.getY_tr(), mousex, mousey) >= 0 && det(quad.getX_tr(), quad.getY_tr(), quad.getX_tl(), quad.getY_tl(), mousex, mousey) >= 0 && det(quad.getX_tl(), quad.getY_tl(), quad.getX_bl(), quad.getY_bl(), mousex, mousey) >= 0 && det(quad.getX_bl(), quad.getY_bl(), quad.getX_br(), quad.getY_br(), mousex, mousey) >= 0) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Strict bounds: a point on any edge is outside, and a rectangle with zero or negative
		/// width or height never contains a point.
		/// </summary>
		private bool isInRect(Rect rect) {
			var rect_x = rect.getX();
			var rect_y = rect.getY();
			var rect_w = rect.getW();
			var rect_h = rect.getH();
			if (this.mousex > rect_x && this.mousex < rect_x + rect_w && this.mousey > rect_y && this.mousey < rect_y + rect_h) {
				return true;
			} else {
				return false;
			}
		}
	}
}
