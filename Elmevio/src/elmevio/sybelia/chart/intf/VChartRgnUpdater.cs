/*
 * Turns a chart region tree whose positions are relative to their parent into one with absolute
 * positions. It adds each parent's already translated x and y to its children, starting from the
 * outer offset (px, py). updateRgn builds an updater holding the original region and the offset,
 * then calls doUpdateRgn. That method translates the title, legend, chart area and shadow and
 * writes them back together with the region's own absolute position. Every part is rebuilt from
 * the values its setters return, and optional parts that are absent stay null. Helpers move lines,
 * bars, quadrangles, grids and axes by a given offset.
 */
using elmevio.sybelia.chart.intf.types.doc;

namespace elmevio.sybelia.chart.intf {
	/// <summary>
	/// Holds the region being translated and its parent's offset for the length of one updateRgn
	/// call.
	/// </summary>
	public class VChartRgnUpdater {
		private readonly VChartRgn rgn;
		/// <summary>
		/// Offset of the region's parent. getX and getY add it to the region's own position.
		/// </summary>
		private readonly long px;
		private readonly long py;

		private VChartRgnUpdater(
	VChartRgn rgn, long px, long py
) {
			this.rgn = rgn;
			this.px = px;
			this.py = py;
		}

		/// <summary>
		/// Example: px=100, py=50 and a region at (10, 20) ends up at (110, 70). A title at (5, 5)
		/// inside it moves to (115, 75), and that title's label at (2, 3) moves to (117, 78).
		/// </summary>
		public static VChartRgn updateRgn(
	VChartRgn rgn, long px, long py
) {
			VChartRgnUpdater updater = new VChartRgnUpdater(rgn, px, py);
			VChartRgn result = updater.doUpdateRgn();
			return result;
		}

		/// <summary>
		/// All children are computed before the region's own x and y are set. Each reads the
		/// region's position through getX and getY, which use the original rgn, so the returned
		/// region and its children share one absolute origin.
		/// </summary>
		private VChartRgn doUpdateRgn() {
			elmevio.sybelia.chart.types.VCTitleRgn titleRgn = this.tryGetTitleRgn();
			elmevio.sybelia.chart.types.VCLegendRgn legendRgn = this.tryGetLegendRgn();
			elmevio.sybelia.chart.types.VCChartRgn chartRgn = this.getChartRgn();
			elmevio.sybelia.chart.types.VCShadow shadow = this.tryGetShadow();
			VChartRgn result = rgn.setX(this.getX()).setY(this.getY()).setTitleRgn(titleRgn).setLegendRgn(legendRgn).setChartRgn(chartRgn).setShadow(shadow);
			return result;
		}

		/// <summary>
		/// The title is offset by the region's absolute position first, and then its label by the
		/// title's new position. Swapping the two steps would place the label relative to the
		/// untranslated title.
		/// </summary>
		private elmevio.sybelia.chart.types.VCTitleRgn tryGetTitleRgn() {
			elmevio.sybelia.chart.types.VCTitleRgn titleRgn = rgn.tryGetTitleRgn();
			if (titleRgn == null)
				return null;
			titleRgn = titleRgn.setX(this.getX() + titleRgn.getX()).setY(this.getY() + titleRgn.getY());
			elmevio.sybelia.chart.types.VCLabel label = titleRgn.getLabel();
			label = label.setX(titleRgn.getX() + label.getX()).setY(titleRgn.getY() + label.getY());
			elmevio.sybelia.chart.types.VCTitleRgn result = titleRgn.setLabel(label);
			return result;
		}

		/// <summary>
		/// The legend is offset by the region's absolute position. Its shadow and every element are
		/// then offset by the legend's new position. Each element's label and picture rectangle are
		/// offset by that element's new position in turn.
		/// </summary>
		private elmevio.sybelia.chart.types.VCLegendRgn tryGetLegendRgn() {
			elmevio.sybelia.chart.types.VCLegendRgn legendRgn = rgn.tryGetLegendRgn();
			if (legendRgn == null)
				return null;
			legendRgn = legendRgn.setX(this.getX() + legendRgn.getX()).setY(this.getY() + legendRgn.getY());
			// The shadow is offset by the legend's already translated position.
			elmevio.sybelia.chart.types.VCShadow shadow = this.tryTranslateShadow(legendRgn.tryGetShadow(), legendRgn.getX(), legendRgn.getY());
			legendRgn = legendRgn.setShadow(shadow);
			elmevio.sybelia.chart.types.VCLegendElemRgns elemRgns = legendRgn.getElemRgns();
			elmevio.sybelia.chart.types.VCLegendElemRgns translated = elmevio.sybelia.chart.types.VCLegendElemRgns.EMPTY;
			for (int i = 0, n = elemRgns.size(); i < n; i++) {
				elmevio.sybelia.chart.types.VCLegendElemRgn elemRgn = elemRgns.get(i);
				elemRgn = elemRgn.setX(legendRgn.getX() + elemRgn.getX()).setY(legendRgn.getY() + elemRgn.getY());
				elmevio.sybelia.chart.types.VCLabel label = elemRgn.getLabel();
				label = label.setX(elemRgn.getX() + label.getX()).setY(elemRgn.getY() + label.getY());
				elmevio.sybelia.chart.types.VCLegendPict pict = elemRgn.getPict();
				elmevio.sybelia.chart.types.Rect rect = pict.getRect();
				pict = pict.setRect(rect.setX(elemRgn.getX() + rect.getX()).setY(elemRgn.getY() + rect.getY()));
				elemRgn = elemRgn.setLabel(label).setPict(pict);
				translated = translated.add(elemRgn);
			}
			elmevio.sybelia.chart.types.VCLegendRgn result = legendRgn.setElemRgns(translated);
			return result;
		}

		/// <summary>
		/// The chart area is offset by the region's absolute position. The data region, grid and
		/// both axes are offset by the chart area's new position. Bars and line segments inside
		/// bar, stacked bar and line data are offset by the chart area too, not by their data
		/// region. For a pie only the pie region's own x and y move. Any other data kind throws.
		/// </summary>
		private elmevio.sybelia.chart.types.VCChartRgn getChartRgn() {
			elmevio.sybelia.chart.types.VCChartRgn chartRgn = rgn.getChartRgn();
			chartRgn = chartRgn.setX(this.getX() + chartRgn.getX()).setY(this.getY() + chartRgn.getY());
			elmevio.sybelia.chart.types.VCDataRgn dataRgn = chartRgn.getDataRgn();
			// Keeps the data region's absolute x for the more-data label at the end.
			long dataX;
			if (dataRgn.isPie()) {
				elmevio.sybelia.chart.types.PieChartRgn pie = dataRgn.asPie();
				pie = pie.setX(chartRgn.getX() + pie.getX()).setY(chartRgn.getY() + pie.getY());
				dataX = pie.getX();
				chartRgn = chartRgn.setDataRgn(elmevio.sybelia.chart.types.VCDataRgn.createPie(pie));
			} else if (dataRgn.isBar()) {
				elmevio.sybelia.chart.types.BarChartRgn bar = dataRgn.asBar();
				bar = bar.setX(chartRgn.getX() + bar.getX()).setY(chartRgn.getY() + bar.getY());
				bar = bar.setSplitBars(this.translateSplitBars(bar.getSplitBars(), chartRgn.getX(), chartRgn.getY()));
				chartRgn = chartRgn.setDataRgn(elmevio.sybelia.chart.types.VCDataRgn.createBar(bar));
				dataX = bar.getX();
			} else if (dataRgn.isStackedbar()) {
				elmevio.sybelia.chart.types.StackedBarChartRgn stackedBar = dataRgn.asStackedbar();
				stackedBar = stackedBar.setX(chartRgn.getX() + stackedBar.getX()).setY(chartRgn.getY() + stackedBar.getY());
				stackedBar = stackedBar.setSplitBars(this.translateSplitBars(stackedBar.getSplitBars(), chartRgn.getX(), chartRgn.getY()));
				chartRgn = chartRgn.setDataRgn(elmevio.sybelia.chart.types.VCDataRgn.createStackedbar(stackedBar));
				dataX = stackedBar.getX();
			} else if (dataRgn.isLine()) {
				elmevio.sybelia.chart.types.LineChartRgn line = dataRgn.asLine();
				line = line.setX(chartRgn.getX() + line.getX()).setY(chartRgn.getY() + line.getY());
				elmevio.sybelia.chart.types.SplitLinesWithDepth splitLines = line.getSplitLines();
				splitLines = splitLines.setLinesBottom(this.translateLinesWithDepth(splitLines.getLinesBottom(), chartRgn.getX(), chartRgn.getY()));
				splitLines = splitLines.setLinesTop(this.translateLinesWithDepth(splitLines.getLinesTop(), chartRgn.getX(), chartRgn.getY()));
				line = line.setSplitLines(splitLines);
				chartRgn = chartRgn.setDataRgn(elmevio.sybelia.chart.types.VCDataRgn.createLine(line));
				dataX = line.getX();
			} else
				throw ocean.common.Err.errM(dataRgn);
			// Grid and axes are done after the data region, using the chart area's translated x
			// and y.
			chartRgn = chartRgn.setGrid(this.translateGrid(chartRgn.getGrid(), chartRgn.getX(), chartRgn.getY()));
			chartRgn = chartRgn.setXAxisRgns(this.tryTranslate(chartRgn.tryGetXAxisRgns(), chartRgn.getX(), chartRgn.getY()));
			chartRgn = chartRgn.setYAxisRgns(this.tryTranslate(chartRgn.tryGetYAxisRgns(), chartRgn.getX(), chartRgn.getY()));
			// The optional more-data label takes its x from the data region and its y from the
			// chart area. Example: a label at (4, 6), data x 130 and chart y 80 gives (134, 86).
			elmevio.sybelia.chart.types.VCLabel moreData = chartRgn.tryGetIsMoreData();
			if (moreData != null) {
				moreData = moreData.setX(moreData.getX() + dataX).setY(moreData.getY() + chartRgn.getY());
				chartRgn = chartRgn.setIsMoreData(moreData);
			}
			return chartRgn;
		}

		/// <summary>
		/// Translates the parts of one axis; null returns null. The axis region, its axis line, the
		/// values region and the label region are each offset by (px, py), the chart area's
		/// position. The value labels and the axis label are then offset by the new position of the
		/// region that holds them.
		/// </summary>
		private elmevio.sybelia.chart.types.VCAxisRgns tryTranslate(
	elmevio.sybelia.chart.types.VCAxisRgns xrgnsOrNull, long px, long py
) {
			if (xrgnsOrNull != null) {
				elmevio.sybelia.chart.types.VCAxisRgn axisRgn = xrgnsOrNull.getAxisRgn();
				axisRgn = axisRgn.setX(px + axisRgn.getX()).setY(py + axisRgn.getY());
				elmevio.sybelia.chart.types.Line axis = this.translateLine(axisRgn.getAxis(), px, py);
				axisRgn = axisRgn.setAxis(axis);
				elmevio.sybelia.chart.types.VCAxisValuesRgn valuesRgn = xrgnsOrNull.getAxisValuesRgn();
				valuesRgn = valuesRgn.setX(px + valuesRgn.getX()).setY(py + valuesRgn.getY());
				elmevio.sybelia.chart.types.VCLabels labels = valuesRgn.getLabels();
				elmevio.sybelia.chart.types.VCLabels translated = elmevio.sybelia.chart.types.VCLabels.EMPTY;
				for (int i = 0, n = labels.size(); i < n; i++) {
					elmevio.sybelia.chart.types.VCLabel label = labels.get(i);
					label = label.setX(valuesRgn.getX() + label.getX()).setY(valuesRgn.getY() + label.getY());
					translated = translated.add(label);
				}
				valuesRgn = valuesRgn.setLabels(translated);
				// The axis label region is optional; when absent it goes on to create as null.
				elmevio.sybelia.chart.types.VCAxisLabelRgn labelRgn = xrgnsOrNull.tryGetAxisLabelRgn();
				if (labelRgn != null) {
					labelRgn = labelRgn.setX(px + labelRgn.getX()).setY(py + labelRgn.getY());
					elmevio.sybelia.chart.types.VCLabel axisLabel = labelRgn.getLabel();
					axisLabel = axisLabel.setX(labelRgn.getX() + axisLabel.getX()).setY(labelRgn.getY() + axisLabel.getY());
					labelRgn = labelRgn.setLabel(axisLabel);
				}
				xrgnsOrNull = elmevio.sybelia.chart.types.VCAxisRgns.create(axisRgn, valuesRgn, labelRgn);
			}
			return xrgnsOrNull;
		}

		/// <summary>
		/// Both walls and both line sets are optional and are handed back as null when absent. Grid
		/// lines and wall corners are offset by (px, py) directly, with no intermediate parent.
		/// </summary>
		private elmevio.sybelia.chart.types.VCGridWithDepth translateGrid(
	elmevio.sybelia.chart.types.VCGridWithDepth gridWithDepth, long px, long py
) {
			elmevio.sybelia.chart.types.VCGrid grid = gridWithDepth.getGrid();
			elmevio.sybelia.chart.types.VCGridWall leftWall = gridWithDepth.tryGetLeftWall();
			if (leftWall != null) {
				leftWall = leftWall.setLines(this.translateLines(leftWall.getLines(), px, py));
				leftWall = leftWall.setWall(this.translateQuadrangle(leftWall.getWall(), px, py));
			}
			elmevio.sybelia.chart.types.VCGridWall bottomWall = gridWithDepth.tryGetBottomWall();
			if (bottomWall != null) {
				bottomWall = bottomWall.setLines(this.translateLines(bottomWall.getLines(), px, py));
				bottomWall = bottomWall.setWall(this.translateQuadrangle(bottomWall.getWall(), px, py));
			}
			elmevio.sybelia.chart.types.Lines xlines = grid.tryGetXlines();
			if (xlines != null)
				xlines = this.translateLines(xlines, px, py);
			elmevio.sybelia.chart.types.Lines ylines = grid.tryGetYlines();
			if (ylines != null)
				ylines = this.translateLines(ylines, px, py);
			grid = grid.setXlines(xlines).setYlines(ylines);
			elmevio.sybelia.chart.types.VCGridWithDepth result = gridWithDepth.setGrid(grid).setBottomWall(bottomWall).setLeftWall(leftWall);
			return result;
		}

		/// <summary>
		/// Only the line of each entry moves; the entry keeps everything else it holds.
		/// </summary>
		private elmevio.sybelia.chart.types.LinesWithDepth translateLinesWithDepth(
	elmevio.sybelia.chart.types.LinesWithDepth lines, long px, long py
) {
			elmevio.sybelia.chart.types.LinesWithDepth translated = elmevio.sybelia.chart.types.LinesWithDepth.EMPTY;
			for (int i = 0, n = lines.size(); i < n; i++) {
				elmevio.sybelia.chart.types.LineWithDepth lineWithDepth = lines.get(i);
				elmevio.sybelia.chart.types.Line line = this.translateLine(lineWithDepth.getLine(), px, py);
				lineWithDepth = lineWithDepth.setLine(line);
				translated = translated.add(lineWithDepth);
			}
			elmevio.sybelia.chart.types.LinesWithDepth result = translated;
			return result;
		}

		private elmevio.sybelia.chart.types.Lines translateLines(
	elmevio.sybelia.chart.types.Lines lines, long px, long py
) {
			elmevio.sybelia.chart.types.Lines translated = elmevio.sybelia.chart.types.Lines.EMPTY;
			for (int i = 0, n = lines.size(); i < n; i++)
				translated = translated.add(this.translateLine(lines.get(i), px, py));
			elmevio.sybelia.chart.types.Lines result = translated;
			return result;
		}

		/// <summary>
		/// Bars above and below the axis move by the same offset.
		/// </summary>
		private elmevio.sybelia.chart.types.SplitBars translateSplitBars(
	elmevio.sybelia.chart.types.SplitBars split, long px, long py
) {
			split = split.setBarsAboveAxe(this.translateBars(split.getBarsAboveAxe(), px, py));
			split = split.setBarsUnderAxe(this.translateBars(split.getBarsUnderAxe(), px, py));
			elmevio.sybelia.chart.types.SplitBars result = split;
			return result;
		}

		/// <summary>
		/// Only each bar's own x and y move, and the entry wrapping it is rebuilt around the moved
		/// bar.
		/// </summary>
		private elmevio.sybelia.chart.types.Bars translateBars(
	elmevio.sybelia.chart.types.Bars bars, long px, long py
) {
			elmevio.sybelia.chart.types.Bars translated = elmevio.sybelia.chart.types.Bars.EMPTY;
			for (int i = 0, n = bars.size(); i < n; i++) {
				elmevio.sybelia.chart.types.BarWithDepth barWithDepth = bars.get(i);
				elmevio.sybelia.chart.types.Bar bar = barWithDepth.getBar();
				bar = bar.setX(px + bar.getX()).setY(py + bar.getY());
				barWithDepth = barWithDepth.setBar(bar);
				translated = translated.add(barWithDepth);
			}
			elmevio.sybelia.chart.types.Bars result = translated;
			return result;
		}

		/// <summary>
		/// All four corner points move by the same offset, so the shape's size and form are kept.
		/// </summary>
		private elmevio.sybelia.chart.types.Quadrangle translateQuadrangle(
	elmevio.sybelia.chart.types.Quadrangle q, long px, long py
) {
			q = q.setX_tl(px + q.getX_tl());
			q = q.setY_tl(py + q.getY_tl());
			q = q.setX_tr(px + q.getX_tr());
			q = q.setY_tr(py + q.getY_tr());
			q = q.setX_bl(px + q.getX_bl());
			q = q.setY_bl(py + q.getY_bl());
			q = q.setX_br(px + q.getX_br());
			q = q.setY_br(py + q.getY_br());
			elmevio.sybelia.chart.types.Quadrangle result = q;
			return result;
		}

		/// <summary>
		/// Builds a new line with both end points offset and the original line style.
		/// </summary>
		private elmevio.sybelia.chart.types.Line translateLine(
	elmevio.sybelia.chart.types.Line line, long px, long py
) {
			elmevio.sybelia.chart.types.Line result = elmevio.sybelia.chart.types.Line.create(px + line.getX1(), py + line.getY1(), px + line.getX2(), py + line.getY2(), line.getLineStyle());
			return result;
		}

		/// <summary>
		/// Absolute y of the region: the parent offset plus the region's own y, recomputed on every
		/// call from the original rgn.
		/// </summary>
		private long getY() {
			long y = py + rgn.getY();
			return y;
		}

		private long getX() {
			long x = px + rgn.getX();
			return x;
		}

		/// <summary>
		/// Null returns null. Otherwise both shadow lines move by (px, py) and are passed to create
		/// with the right line first.
		/// </summary>
		private elmevio.sybelia.chart.types.VCShadow tryTranslateShadow(
	elmevio.sybelia.chart.types.VCShadow shadowOrNull, long px, long py
) {
			if (shadowOrNull != null) {
				elmevio.sybelia.chart.types.Line bottom = shadowOrNull.getBottom();
				elmevio.sybelia.chart.types.Line right = shadowOrNull.getRight();
				elmevio.sybelia.chart.types.VCShadow shadow = elmevio.sybelia.chart.types.VCShadow.create(this.translateLine(right, px, py), this.translateLine(bottom, px, py));
				return shadow;
			}
			return null;
		}

		/// <summary>
		/// The region's top-level shadow moves by the region's absolute position, the same offset
		/// used for the title and chart area.
		/// </summary>
		private elmevio.sybelia.chart.types.VCShadow tryGetShadow() {
			elmevio.sybelia.chart.types.VCShadow shadow = this.tryTranslateShadow(rgn.tryGetShadow(), this.getX(), this.getY());
			return shadow;
		}

		/// <summary>
		/// Returns a shallow member-wise copy, so the copy shares the region object with the
		/// original.
		/// </summary>
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object clone = base.MemberwiseClone();
			return clone;
		}

		public override string ToString() {
			string text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return text;
		}
	};
};
