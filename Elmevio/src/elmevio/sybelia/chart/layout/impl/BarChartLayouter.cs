/*
 * Turns bar-chart data into bar rectangles inside a plot area at (px, py) of size dim. For each
 * category and each series it sizes one bar and measures it from the zero line up or down. It
 * clips the bar vertically to the area and files it into the above-axis or below-axis list. The
 * constructor fixes the y scale so the axis range fills the area height. Both lists return
 * together as SplitBars in a bar data region, and error data yields the same region with no bars.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.chart.layout.impl.types;
using elmevio.sybelia.chart.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.sybelia.chart.layout.impl
{
	public class BarChartLayouter
	{
		private readonly ChartDataOpt dataOpt;

		private readonly Dim dim;

		private readonly RSChart rsChart;

		private readonly long px;

		private readonly long py;

		private readonly VCAxisScale xScale;

		private readonly VCAxisScale yScale;

		private readonly long x_depth;

		private readonly long y_depth;

		private BarChartLayouter(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth)
		{
			this.dataOpt = dataOpt;
			this.dim = dim;
			this.rsChart = rsChart;
			this.px = px;
			this.py = py;
			this.xScale = xScale;
			this.x_depth = x_depth;
			this.y_depth = y_depth;
			// Maps the axis range onto the area height: height 200 with min -50 and max 150 gives
			// 200 / 200 = 1.0.
			yScale = yScale.setScaleFactor((double)dim.getH() / ((double)yScale.getMax() - (double)yScale.getMin()));
			this.yScale = yScale;
		}

		public static VCDataRgn layout(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth)
		{
			BarChartLayouter barChartLayouter = new BarChartLayouter(px, py, dim, dataOpt, rsChart, xScale, yScale, x_depth, y_depth);
			VCDataRgn result = barChartLayouter.doLayout();
			return result;
		}

		private VCDataRgn doLayout()
		{
			Bars emptyBars = Bars.EMPTY;
			Bars emptyBars2 = Bars.EMPTY;
			ChartDataOpt chartDataOpt = dataOpt;
			int dataSize = 0;
			int serieSize = 0;
			SplitBars bars;
			VCDataRgn result;
			if (chartDataOpt.isData())
			{
				ChartDataSerieArray data = chartDataOpt.asData().getData();
				// dataSize is the number of series and serieSize the number of x labels, which are
				// the categories.
				dataSize = data.size();
				serieSize = chartDataOpt.asData().getXLabels().size();
				bars = layoutBars(serieSize, dataSize, data);
				result = VCDataRgn.mkBar(px, py, dim.getW(), dim.getH(), bars);
			}
			else
			{
				if (chartDataOpt.isError())
				{
					chartDataOpt.asError();
				}
				else
				{
					throw Err.errM(chartDataOpt);
				}
				// An error result still yields a bar region of the full size, only with both bar
				// lists empty.
				bars = SplitBars.create(emptyBars, emptyBars2);
				result = VCDataRgn.mkBar(px, py, dim.getW(), dim.getH(), bars);
			}
			return result;
		}

		private SplitBars layoutBars(int serieSize, int dataSize, ChartDataSerieArray data)
		{
			Rect rect = Rect.create(px, py, dim.getW(), dim.getH());
			Bars bars = Bars.EMPTY;
			Bars bars2 = Bars.EMPTY;
			long margin = 0L;
			// The outer loop walks categories and the inner loop walks series. Index j picks both
			// the data values and the styling from rsChart.getSeries(), so the two must match in
			// order and count.
			for (int i = 0; i < serieSize; i++)
			{
				int j = 0;
				while ((long)j < (long)dataSize)
				{
					RSChartSerie rSChartSerie = rsChart.getSeries().get(j);
					RSBorderLine lineStyle = rSChartSerie.getLineStyle();
					FillColor fillRect = VCLayoutHelper.createFillRect(rSChartSerie, j);
					// Each bar gets 1/n of a category width less its share of two 10% margins.
					// Category width 100 and 4 series give margin 10 and barW 25 - 5 = 20, so
					// after the margin offset the bars fill 10..90; integer division truncates.
					margin = Utilities.doubleToLong(scaleX(1.0) * 0.1);
					long barW = scaleX(1.0) / (long)data.size() - 2 * margin / (long)data.size();
					ChartDataSerie chartDataSerie = data.get(j);
					if (chartDataSerie.isSerie())
					{
						NumberArray numberArray = chartDataSerie.asSerie();
						long x = px + scaleX(i) + (long)j * barW;
						double value = numberArray.get(i);
						// Zero and positive values go to the upper list, negative ones to the
						// lower list.
						if (value >= 0.0)
						{
							bars = layoutBarAboveAxe(bars, fillRect, lineStyle, value, x, barW, rect, margin, j);
						}
						if (value < 0.0)
						{
							bars2 = layoutBarUnderAxe(bars2, fillRect, lineStyle, value, x, barW, rect, margin, j);
						}
					}
					else
					{
						// Error series draw nothing; any other kind throws.
						if (!chartDataSerie.isError())
						{
							throw Err.errM(chartDataSerie);
						}
					}
					j++;
				}
			}
			SplitBars result = SplitBars.create(bars, bars2);
			return result;
		}

		private Bars layoutBarAboveAxe(Bars barsAboveAxe, FillColor fillRect, RSBorderLine serieBorderLine, double value, long X, long W, Rect clipRect, long margin, int serieNumber)
		{
			// Screen Y grows downward, and y + h equals py + H - scaleY(0), so the bar runs from
			// the value down to the zero line.
			long y = py + dim.getH() - scaleY(value);
			long h = scaleY(value) - scaleY(0.0);
			Rect rect = tryClip(Rect.create(X + margin, y, W, h), clipRect);
			if (rect != null)
			{
				barsAboveAxe = barsAboveAxe.add(BarWithDepth.create(Bar.create(rect.getX(), rect.getY(), rect.getW(), rect.getH(), fillRect, serieBorderLine), serieNumber, x_depth, y_depth));
			}
			return barsAboveAxe;
		}

		private Bars layoutBarUnderAxe(Bars barsUnderAxe, FillColor fillRect, RSBorderLine serieBorderLine, double value, long X, long W, Rect clipRect, long margin, int serieNumber)
		{
			// Mirror case: the bar starts at the zero line and extends down to the negative
			// value's Y.
			long y = py + dim.getH() - scaleY(0.0);
			long h = scaleY(0.0) - scaleY(value);
			Rect rect = tryClip(Rect.create(X + margin, y, W, h), clipRect);
			if (rect != null)
			{
				barsUnderAxe = barsUnderAxe.add(BarWithDepth.create(Bar.create(rect.getX(), rect.getY(), rect.getW(), rect.getH(), fillRect, serieBorderLine), serieNumber, x_depth, y_depth));
			}
			return barsUnderAxe;
		}

		private long scaleX(double value)
		{
			long scaled = VCLayoutHelper.scaleX(value, xScale);
			return scaled;
		}

		private long scaleY(double value)
		{
			// The value is shifted by the axis minimum before scaling, so it is measured from the
			// bottom of the range.
			long scaled = VCLayoutHelper.scaleY(value - yScale.getMin(), yScale);
			return scaled;
		}

		/// <summary>
		/// Clips only vertically, keeping X and width. Returns null when the bar lies wholly above
		/// or below, otherwise trims the ends; clip 10..210 turns a bar at 180 with height 60 into
		/// 180..210, height 30.
		/// </summary>
		private Rect tryClip(Rect bar, Rect rect)
		{
			long y = bar.getY();
			long bottom = bar.getY() + bar.getH();
			long clipTop = rect.getY();
			long clipBottom = rect.getY() + rect.getH();
			Rect result;
			if (bottom < clipTop || y > clipBottom)
			{
				result = null;
			}
			else
			{
				if (bottom > clipBottom)
				{
					bottom = clipBottom;
				}
				if (y < clipTop)
				{
					y = clipTop;
				}
				result = Rect.create(bar.getX(), y, bar.getW(), bottom - y);
			}
			return result;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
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
