/*
 * Lays out a whole chart inside its width and height. A private instance captures the chart, its
 * text metrics and the usable size. doLayout then places the optional title at the top and the
 * optional legend at the left or right edge. It hands the remaining rectangle to VCChartLayouter,
 * shrunk by any 3D depth. The usable size is the outer size less the shadow and half the border,
 * and the final region is offset by half the border so the border line fits. layoutSize skips all
 * measuring and returns an empty pie region of the full chart size.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.chart.intf.types.doc;
using elmevio.sybelia.chart.layout.impl;
using elmevio.sybelia.chart.layout.impl.types;
using elmevio.sybelia.chart.types;
using elmevio.sybelia.fontms;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.sybelia.chart.layout
{
	public class VChartLayouter
	{
		private readonly ChartWithData chart;

		/// <summary>
		/// Area left for drawing after the shadow and half the border are taken off; every position
		/// and margin in doLayout is derived from it.
		/// </summary>
		private readonly Dim dim;

		private readonly Dim outerDim;

		private readonly long shadowSize;

		private readonly long borderThickness;

		private readonly TextMetrics tm;

		private readonly bool is3D;

		private VChartLayouter(ChartWithData chart, FontMS fms)
		{
			this.chart = chart;
			// Negative chart sizes are clamped to zero, so the derived sizes start from a
			// non-negative base.
			outerDim = Dim.create(System.Math.Max(chart.getWidth(), 0L), System.Math.Max(chart.getHeight(), 0L));
			shadowSize = VCLayouterConfig.getShadowLineSize(System.Math.Min(outerDim.getW(), outerDim.getH()));
			borderThickness = VCLayoutHelper.getLineThickness(chart.getChart().getBackground().getBorderLine());
			// For a 400-wide chart with a 4-unit shadow and a 6-unit border the usable width is
			// 400 - 4 - 3 = 393; very small charts clamp at zero.
			dim = Dim.create(System.Math.Max(0L, outerDim.getW() - shadowSize - borderThickness / 2), System.Math.Max(0L, outerDim.getH() - shadowSize - borderThickness / 2));
			tm = new TextMetrics(fms);
			is3D = chart.getChart().getIs3D();
		}

		/// <summary>
		/// Entry point: builds a layouter for the chart and returns its layout; all instance state
		/// is readonly and set once in the constructor.
		/// </summary>
		public static VChartRgn layout(ChartWithData chart, FontMS fms)
		{
			VChartLayouter vChartLayouter = new VChartLayouter(chart, fms);
			VChartRgn result = vChartLayouter.doLayout();
			return result;
		}

		/// <summary>
		/// Builds a placeholder of the full chart size with a zero-sized inner chart, an empty pie
		/// data region and no title, legend or shadow, keeping only the chart and data-area
		/// backgrounds; no font is needed because nothing is measured.
		/// </summary>
		public static VChartRgn layoutSize(ChartWithData chart)
		{
			RSChart rSChart = chart.getChart();
			VChartRgn result = VChartRgn.create(0L, 0L, chart.getWidth(), chart.getHeight(), null, null, VCChartRgn.create(0L, 0L, 0L, 0L, null, null, VCDataRgn.mkPie(0L, 0L, 0L, 0L, Pies.EMPTY), rSChart.getDataArea().getBackground().getBackground(), rSChart.getDataArea().getBackground().getBorderLine(), VCGridWithDepth.create(VCGrid.create(null, null), null, null), 0L, 0L, null), rSChart.getBackground(), null);
			return result;
		}

		private VChartRgn doLayout()
		{
			RSChart rSChart = chart.getChart();
			long titleH = 0L;
			long legendW = 0L;
			// defTitleMargin doubles as the chart's X position and grows when a legend sits on the
			// left; chartPosY starts at two vertical margins and grows by the title height plus
			// its top margin.
			long defTitleMargin = VCLayouterConfig.getDefTitleMargin(dim.getW());
			long chartPosY = 2 * VCLayouterConfig.getDefTitleMargin(dim.getH());
			long remainingW = dim.getW() - defTitleMargin;
			bool autoscale = rSChart.getAutoscale();
			VCTitleRgn vCTitleRgn = tryLayoutTitle(autoscale, rSChart.getTitle());
			if (vCTitleRgn != null)
			{
				long titleY = VCLayouterConfig.getDefTitleMargin(dim.getH());
				long titleX = VCLayouterConfig.getDefTitleMargin(dim.getW());
				vCTitleRgn = vCTitleRgn.setX(titleX).setY(titleY);
				titleH = vCTitleRgn.getH();
				// With a vertical margin of 8 and a 30-high title, the chart starts at 16 + 30 + 8
				// = 54.
				chartPosY += titleH + titleY;
			}
			VCLegendRgn vCLegendRgn = null;
			if (rSChart.getLegend().getVisible())
			{
				vCLegendRgn = tryLayoutLegend(titleH, shadowSize);
				if (vCLegendRgn != null)
				{
					long defLegendMargin = VCLayouterConfig.getDefLegendMargin(dim.getW());
					legendW = vCLegendRgn.getW();
					RSChartLegendPos pos = rSChart.getLegend().getPos();
					// A left legend pushes the chart right by its width plus one margin, while a
					// right legend is set against the right edge. Either way one margin comes off
					// the remaining width, and any other position throws.
					if (pos.isLeft())
					{
						defTitleMargin += legendW + defLegendMargin;
						remainingW -= defLegendMargin;
						vCLegendRgn = vCLegendRgn.setX(defLegendMargin);
					}
					else
					{
						if (!pos.isRight())
						{
							throw Err.errM(pos);
						}
						vCLegendRgn = vCLegendRgn.setX(dim.getW() - legendW - defLegendMargin);
						remainingW -= defLegendMargin;
					}
				}
			}
			// The width drops the legend width (zero when no legend was laid out) plus one more
			// legend margin. Example: width 393, title margin 8, legend margin 10, legend 80 gives
			// remainingW 393 - 8 - 10 = 375 and chart width 375 - 80 - 10 = 285.
			Dim chartdim = Dim.create(remainingW - legendW - VCLayouterConfig.getDefLegendMargin(dim.getW()), dim.getH() - chartPosY - VCLayouterConfig.getDefTitleMargin(dim.getH()));
			RSChartType type = rSChart.getType();
			VCChartRgn chartRgn = layoutVCChartRgn(type, chartdim, defTitleMargin, chartPosY);
			VCShadow shadow = VCLayoutHelper.tryCreateShadowRect(0L, 0L, dim.getW(), dim.getH(), shadowSize, rSChart.getBackground());
			// Title, legend and chart positions are relative to this region, which itself starts
			// at half the border thickness.
			VChartRgn result = VChartRgn.create(borderThickness / 2, borderThickness / 2, dim.getW(), dim.getH(), vCTitleRgn, vCLegendRgn, chartRgn, rSChart.getBackground(), shadow);
			return result;
		}

		private VCTitleRgn tryLayoutTitle(bool autoScale, RSChartTitle title)
		{
			VCTitleRgn title2 = null;
			// Without autoscale the title may use the maximum height, with autoscale only the
			// default height; a null result means no title and the caller skips it.
			long titleH = (!autoScale) ? VCLayouterConfig.getMaxTitleH(dim.getH()) : VCLayouterConfig.getDefTitleH(dim.getH());
			Dim titledim = Dim.create(VCLayouterConfig.getDefTitleW(dim.getW()), titleH);
			title2 = VCTitleLayouter.tryLayout(title, titledim, tm, autoScale);
			return title2;
		}

		private VCLegendRgn tryLayoutLegend(long titleHeight, long shadowSize)
		{
			VCLegendRgn vCLegendRgn = null;
			// The width bound comes from the full width, the height bound only from the height
			// below the title.
			Dim legendDim = Dim.create(VCLayouterConfig.getMaxLegendW(dim.getW()), VCLayouterConfig.getMaxLegendH(dim.getH() - titleHeight));
			vCLegendRgn = VCLegendLayouter.tryLayout(chart, legendDim, tm);
			if (vCLegendRgn != null)
			{
				// Centres the legend in the space under the title: height 300, title 40 and legend
				// 100 give (300 - 40 - 100) / 2 = 80, so the legend top is at 120.
				long centreOffset = Utilities.doubleToLong((double)(dim.getH() - titleHeight - vCLegendRgn.getH()) / 2.0);
				vCLegendRgn = vCLegendRgn.setY(titleHeight + centreOffset);
				// The legend shadow is built at the legend's own origin from its background and
				// line style.
				VCShadow shadow = VCLayoutHelper.tryCreateShadowRect(0L, 0L, vCLegendRgn.getW(), vCLegendRgn.getH(), shadowSize, RSAreaFill.create(vCLegendRgn.getBackground(), vCLegendRgn.getLineStyle()));
				vCLegendRgn = vCLegendRgn.setShadow(shadow);
			}
			return vCLegendRgn;
		}

		private VCChartRgn layoutVCChartRgn(RSChartType rsChartType, Dim chartdim, long chartPosX, long chartPosY)
		{
			// Both counts are floored at 1 so the depth formulas and the LineDepth division never
			// see zero.
			int x_size = System.Math.Max(VCLayoutHelper.getDataSize(chart.getData()), 1);
			int val_size = System.Math.Max(VCLayoutHelper.getSeriesSize(chart.getData()), 1);
			long xDepth = 0L;
			long yDepth = 0L;
			LineDepth depth = null;
			// Depth is sized from the smaller side of the whole usable area, not of the chart
			// rectangle.
			long dataRgnSize = System.Math.Min(dim.getW(), dim.getH());
			// Only 3D bar, stacked-bar and line charts get depth; pies and 2D charts keep zero,
			// and any other 3D type throws. Bars size depth by categories times series, stacked
			// bars by series only, lines by data points with a per-point LineDepth.
			if (is3D)
			{
				if (!rsChartType.isPie())
				{
					if (rsChartType.isBar())
					{
						xDepth = VCLayouterConfig.getDefBarXDepth(dataRgnSize, x_size * val_size);
						yDepth = VCLayouterConfig.getDefBarYDepth(dataRgnSize, x_size * val_size);
					}
					else if (rsChartType.isStackedBar())
					{
						xDepth = VCLayouterConfig.getDefBarXDepth(dataRgnSize, val_size);
						yDepth = VCLayouterConfig.getDefBarYDepth(dataRgnSize, val_size);
					}
					else
					{
						if (!rsChartType.isLine())
						{
							throw Err.errM(rsChartType);
						}
						xDepth = VCLayouterConfig.getDefLineXDepth(dataRgnSize, x_size);
						yDepth = VCLayouterConfig.getDefLineYDepth(dataRgnSize, x_size);
						// Example: a line x depth of 40 over 8 points gives a step of 5.
						depth = LineDepth.create(xDepth / x_size, yDepth / x_size);
					}
				}
			}
			// The depth is cut from the chart size and the chart is moved down by yDepth, leaving
			// room above for the depth projection.
			chartdim = chartdim.setW(chartdim.getW() - xDepth).setH(chartdim.getH() - yDepth);
			VCChartRgn vCChartRgn = VCChartLayouter.layout(chart, chartdim, tm, xDepth, yDepth, depth);
			vCChartRgn = vCChartRgn.setY(chartPosY + yDepth);
			vCChartRgn = vCChartRgn.setX(chartPosX);
			VCChartRgn result = vCChartRgn;
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// Returns a shallow field-by-field copy after calling ObjectImpl.clone.
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
