/*
 * Lays out a stacked bar chart region. At each x position the value of every series is stacked,
 * positive values upward from the zero line and negative values downward. layout builds a one-shot
 * instance whose constructor sets the y scale factor so the scale range fills the area height.
 * doLayout hands the data to BarsCreator, which finds the longest series, sizes and places one bar
 * per series and point, clips it vertically to the area and collects the results through
 * addStackedBar. An error series counts as zero, and an error for the whole data gives an empty
 * region; any other non-data state throws.
 */
using System;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using ocean.common;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.chart.layout;
using elmevio.sybelia.chart.types;
using elmevio.sybelia.chart.layout.impl.types;
using com.ms.vjsharp.util;

namespace elmevio.sybelia.chart.layout.impl
{
    /// <summary>
    /// Knows how to generate a stacked barchart-layout based on a VCChartData-object.
    /// </summary>
    public class StackedBarChartLayouter
    {
        private readonly long px;
        private readonly long py;
        private readonly VCAxisScale xScale;
        private readonly VCAxisScale yScale;
        private readonly RSChart rsChart;
        private ChartDataOpt dataOpt;
        private Dim dim;

        private readonly long x_depth;
        private readonly long y_depth;

        private StackedBarChartLayouter(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth)
        {
            this.dataOpt = dataOpt;
            this.dim = dim;
            this.rsChart = rsChart;
            this.px = px;
            this.py = py;
            this.x_depth = x_depth;
            this.y_depth = y_depth;
            this.xScale = xScale;

            // Pixels per y unit: a height of 300 over a range of 0 to 150 gives 2.
            yScale = yScale.setScaleFactor(dim.getH() / (yScale.getMax() - yScale.getMin()));
            this.yScale = yScale; 
        }

        public static VCDataRgn layout(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth)
        {
            StackedBarChartLayouter layouter = new StackedBarChartLayouter(px, py, dim, dataOpt, rsChart, xScale, yScale, x_depth, y_depth);

            return layouter.doLayout();
        }

        /// <summary>
        /// Turns an error series into a value of 0, so it adds nothing to the stack but keeps its
        /// index; any other non-serie state throws.
        /// </summary>
        private double tryGetValue(ChartDataSerieArray c, int serieIndex, int valueIndex)
        {
            ChartDataSerie serie = c.get(serieIndex);
            double res;

            if (serie.isSerie())
            {
                NumberArray numARay = serie.asSerie();
                res = numARay.get(valueIndex);
            }
            else if (serie.isError())
            {
                res = 0;
            }
            else
            {
                throw Err.errM(serie);
            }

            return res;
        }

        /// <summary>
        /// Number of x positions to lay out. Error series are skipped, and with no usable series it
        /// returns 0, so no bars are made.
        /// </summary>
        private double checkMaxSize(ChartDataSerieArray serieArray)
        {
            long maxsize = 0;
            for (int i = 0; i < serieArray.size(); i++)
            {
                ChartDataSerie serie = serieArray.get(i);
                if (serie.isSerie())
                    maxsize = Math.Max(serie.asSerie().size(), maxsize);
                else if (serie.isError())
                    continue;
                else
                    throw Err.errM(serie);
            }
            return maxsize;
        }

        private SplitBars BarsCreator(ChartData dataOpt)
        {

            ChartData data = dataOpt;

            // only 1 serie(s) in a stacked barchart, so data.getData() is only 1 element long
            ChartDataSerieArray serieArray = data.getData();
            Bars aboveBars = Bars.EMPTY;
            Bars belowBars = Bars.EMPTY;

            SplitBars splitStackBars = SplitBars.create(aboveBars, belowBars);

            Rect clippingRect = Rect.create(px, py, dim.getW(), dim.getH());
			
            // get serie with max number of available points
            double maxponts = 0;

            maxponts = this.checkMaxSize(serieArray);

            // translate uppercorner x point to the right to make sure we don't draw outside our layoutarea
            long translate_x = 0;
            // Each x position starts fresh stacks above and below the zero line. The finished bars
            // for that position are merged into splitStackBars after the inner loop.
            for (int x = 0; x < maxponts; x++)
            {
                double aboveAccumulation = 0;
                double belowAccumulation = 0;
                long y = 0;
                long h = 0;

                aboveBars = Bars.EMPTY;
                belowBars = Bars.EMPTY;

                for (int serieIndex = 0; serieIndex < serieArray.size(); serieIndex++)
                {
                    var borderLine = rsChart.getSeries().get(serieIndex).getLineStyle();
                    var serie = rsChart.getSeries().get(serieIndex);
                    FillColor fillRect = VCLayoutHelper.createFillRect(serie, serieIndex);

                    // Insets each bar by 10% of one x step on both sides: a step of 50 gives an
                    // inset of 5, a width of 40, and a left edge at px + scaleX(x) + 5.
                    translate_x = Utilities.doubleToLong(this.scaleX(1) * 0.1);
                    long chart_x = px + this.scaleX(x);
                    long chart_w = this.scaleX(1) - 2 * translate_x;

                    if (this.tryGetValue(serieArray, serieIndex, x) >= 0)
                    {
                        // y is the bar's top edge measured up from the bottom of the area, placed
                        // on top of the positive bars already stacked. If scaleY(0) and the min
                        // term are 0 and two values scale to 40 and 20, the bars get tops at 40
                        // and 60 with heights 40 and 20.
                        y = this.scaleY(this.tryGetValue(serieArray, serieIndex, x)) + Utilities.doubleToLong(aboveAccumulation);
                        h = this.scaleY(this.tryGetValue(serieArray, serieIndex, x)) - this.scaleY(0);
									
                        aboveAccumulation = y + VCLayoutHelper.scaleY(yScale.getMin(),yScale);

                        // Turns the distance from the bottom into a top-down coordinate inside the
                        // area.
                        y = py + dim.getH() - y;

                        Rect r = Rect.create((chart_x + translate_x), y, chart_w, h);
                        // A bar wholly outside the area vertically yields null and is left out.
                        // Its stack height has already been added, so bars above it stay in place.
                        Rect clipBar = tryClip(r, clippingRect);
                        if (clipBar != null)
                        {
                            aboveBars = aboveBars.add(BarWithDepth.create(createBar(clipBar, fillRect, borderLine), serieIndex, x_depth, y_depth));
                        }
                    }
                    if (this.tryGetValue(serieArray, serieIndex, x) < 0)
                    {
                        // A negative bar hangs from the zero line or from the bottom of the
                        // previous negative bar. belowAccumulation then drops by this bar's
                        // height, so the next one starts lower still.
                        y = Utilities.doubleToLong(belowAccumulation) + this.scaleY(0);
                        h = this.scaleY(0) - this.scaleY(this.tryGetValue(serieArray, serieIndex, x));
									
                        belowAccumulation -= h;

                        y = py + dim.getH() - y;

                        Rect br = Rect.create((chart_x + translate_x), y, chart_w, h);
                        Rect clipBar = tryClip(br, clippingRect);

                        if (clipBar != null)
                        {
                            belowBars = belowBars.add(BarWithDepth.create(createBar(clipBar, fillRect, borderLine), serieIndex, x_depth, y_depth));
                        }
                    }
                }
                splitStackBars = this.addStackedBar(splitStackBars, aboveBars, belowBars);
            }

            return splitStackBars;
        }

        private Bar createBar(Rect clipBar, FillColor fillRect, RSBorderLine borderLine)
        {
            Bar bar = Bar.create(clipBar.getX(), clipBar.getY(), clipBar.getW(), clipBar.getH(), fillRect, borderLine);

            return bar;
        }

        /// <summary>
        /// Appends this position's bars to the running lists. Negative bars go in reverse,
        /// outermost first, and positive bars go in stacking order.
        /// </summary>
        private SplitBars addStackedBar(SplitBars bars, Bars barsAboveAxe, Bars barsUnderAxe)
        {
            Bars rightbars = bars.getBarsAboveAxe();
            Bars leftbars = bars.getBarsUnderAxe();
            for (int i = barsUnderAxe.size() - 1; i >= 0; i--)
                leftbars = leftbars.add(barsUnderAxe.get(i));

            for (int i = 0; i < barsAboveAxe.size(); i++)
                rightbars = rightbars.add(barsAboveAxe.get(i));

            return SplitBars.create(rightbars, leftbars);
        }

        private VCDataRgn doLayout()
        {

            SplitBars barSeries = SplitBars.create(Bars.EMPTY, Bars.EMPTY);

            ChartDataOpt data = dataOpt;
            if (data.isData())
            {
                barSeries = this.BarsCreator(data.asData());
            }
            else if (data.isError())
            {
                var error = data.asError();
                // The error is not used further; an empty set of bars is returned over the full
                // area.
                return VCDataRgn.mkStackedbar(px, py, dim.getW(), dim.getH(), barSeries);
            }
            else
            {
                throw Err.errM(data);
            }

            VCDataRgn stackedBarchartDataRgnLayout = VCDataRgn.mkStackedbar(px, py, dim.getW(), dim.getH(), barSeries);

            return stackedBarchartDataRgnLayout;
        }

        private long scaleX(double value)
        {
            long scaleX = VCLayoutHelper.scaleX(value, xScale);
            return scaleX;
        }

        private long scaleY(double value)
        {
            // Measures values from the axis minimum, so scaleY(min) is where the helper puts the
            // bottom of the scale.
            long scaleY = VCLayoutHelper.scaleY(value - yScale.getMin(), yScale);
            return scaleY;
        }

        /// <summary>
        /// Clips vertically only, keeping x and width. A rect spanning y 100 to 400 turns a bar
        /// from 350 to 450 into one from 350 to 400 with height 50. A bar ending exactly on the
        /// area edge is kept with height 0.
        /// </summary>
        private Rect tryClip(Rect bar, Rect rect)
        {
            // Note, only vertical clipping (ydir)
            long barY1 = bar.getY();
            long barY2 = bar.getY() + bar.getH();
            long rectY1 = rect.getY();
            long rectY2 = rect.getY() + rect.getH();
            Rect res;
            if (barY2 < rectY1)
                res = null; // Bar is above clipping rect
            else if (barY1 > rectY2)
                res = null; // Bar is below clipping rect
            else
            {
                if (barY2 > rectY2) barY2 = rectY2; // clip bar if necessary
                if (barY1 < rectY1) barY1 = rectY1; // clip bar if necessary
                res = Rect.create(bar.getX(), barY1, bar.getW(), barY2 - barY1);
            }
            return res;
        }
    }
}
