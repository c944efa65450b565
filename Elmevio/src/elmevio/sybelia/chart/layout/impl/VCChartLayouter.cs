/*
 * Computes the pixel geometry of a chart inside a given area. Pie charts give the whole area to
 * the data region. Bar, line and stacked-bar charts first run a measuring pass over the Y and then
 * the X axis, which fixes currX, currY, the axis fonts and the X-label rotation. A second pass
 * then lays the axes out for real, followed by the data region, the grid (flat or with 3D walls)
 * and an optional notice label. The Y value scale comes from CalcYAxisScale, which chooses a tick
 * unit with the nested ScaleCalculator. Every pass reads and writes the same cursor and font
 * fields, so the call order inside DoLayout matters.
 */
using System;
using com.ms.vjsharp.util;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.chart.layout.impl.types;
using elmevio.sybelia.chart.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.sybelia.chart.layout.impl
{
    /// <summary>
    /// The static layout method builds a fresh instance for each call. DoLayout changes currX,
    /// currY, the recorded fonts, xlabelRotation and scaleCalc as it runs, so an instance only
    /// gives a correct result for one layout.
    /// </summary>
    public class VCChartLayouter
    {
        
        // Properties 
        
        
        private readonly RSChart rsChart;
        /// <summary>
        /// Holds either chart data or an error marker. Each method that branches on it throws for
        /// any third case.
        /// </summary>
        private readonly ChartDataOpt dataOpt;
        private readonly Dim dim;
        private readonly TextMetrics tm;
        
        /// <summary>
        /// Left pixel edge of the plot, to the right of the Y axis region. It stays 0 when the Y
        /// axis is hidden.
        /// </summary>
        private long currX;
        /// <summary>
        /// Bottom pixel edge of the space left above the X axis region. The constructor sets it to
        /// height minus the vertical margin, and PreLayoutXAxisRgns replaces it when the X axis is
        /// visible.
        /// </summary>
        private long currY;
        
        /// <summary>
        /// The four fonts are recorded by the measuring passes and fed back into the final passes.
        /// Passing a font turns autoscaling off there, so both passes produce labels of the same
        /// size.
        /// </summary>
        private RSFont xvaluesFontOrNull;
        private RSFont yvaluesFontOrNull;
        
        private RSFont xlabelFontOrNull;
        private RSFont ylabelFontOrNull;
        
        /// <summary>
        /// Angle of the X value labels in radians, as used with Math.Sin and Math.Acos. A value of
        /// 0 means the labels are not rotated.
        /// </summary>
        private double xlabelRotation;
        
        /// <summary>
        /// These sizes come from VCLayouterConfig once, in the constructor, and bound the thickness
        /// of each axis part.
        /// </summary>
        private readonly long axisSize;
        private readonly long xlabelSize;
        private readonly long xvaluesSize;
        private readonly long ylabelSize;
        private readonly long yvaluesSize;
        private readonly long xRegionMargin;
        private readonly long yRegionMargin;
        
        /// <summary>
        /// Replaced whenever CalcYAxisScale picks the unit automatically.
        /// </summary>
        private ScaleCalculator scaleCalc;
        
        /// <summary>
        /// Pixel offsets of the back plane of a 3D chart; grid lines are shifted right by x_depth
        /// and up by y_depth.
        /// </summary>
        private readonly long x_depth;
        private readonly long y_depth;
        /// <summary>
        /// Spacing of the extra lines drawn on the 3D walls. When this is null, the walls get no
        /// such lines.
        /// </summary>
        private readonly LineDepth lineDepthOrNull;

        // Constructors 
        
        public VCChartLayouter(ChartWithData chart, Dim dim, TextMetrics tm, long x_depth, long y_depth, LineDepth lineDepthOrNull)
        {
            rsChart = chart.getChart();
            dataOpt = chart.getData();
            this.dim = dim;
            this.tm = tm;
            
            // A hidden label gets size 0, so later subtractions such as availH in
            // PreLayoutYAxisRgns reserve no room for it.
            if (rsChart.getAxes().getX().getLabelVisible())
            {
                xlabelSize = VCLayouterConfig.getMaxAxisLabelH(dim.getH());
            }
            else
            {
                xlabelSize = 0;
            }
            
            if (rsChart.getAxes().getY().getLabelVisible())
            {
                // The Y label is drawn rotated by 90 degrees, so its thickness is limited by the
                // chart width rather than the height.
                ylabelSize = VCLayouterConfig.getMaxAxisLabelH(dim.getW());
            }
            else
            {
                ylabelSize = 0;
            }
            
            xvaluesSize = VCLayouterConfig.getMaxXAxisValuesH(dim.getH());
            yvaluesSize = VCLayouterConfig.getMaxYAxisValuesW(dim.getW());
            
            // Axis thickness is based on the smaller side, so the same value works for both the
            // vertical and the horizontal axis.
            axisSize = VCLayouterConfig.getDefAxisSize(System.Math.Min(dim.getW(), dim.getH()));
            xRegionMargin = VCLayouterConfig.getDefRegionMargin(dim.getW());
            yRegionMargin = VCLayouterConfig.getDefRegionMargin(dim.getH());

            currX = 0;
            // With a hidden X axis this value is kept, and the plot still leaves one margin at the
            // bottom.
            currY = -yRegionMargin + dim.getH();
            xvaluesFontOrNull = null;
            yvaluesFontOrNull = null;
            xlabelFontOrNull = null;
            ylabelFontOrNull = null;
            
            xlabelRotation = 0.0;
            
            // A value of 0 makes the calculator use scale factor 1 and exponent 0 until
            // CalcYAxisScale replaces it.
            scaleCalc = new ScaleCalculator(this, 0.0);
            
            this.x_depth = x_depth;
            this.y_depth = y_depth;
            this.lineDepthOrNull = lineDepthOrNull;
        }
        
        
        // Methods 
        
        public static VCChartRgn layout(ChartWithData chart, Dim dim, TextMetrics tm, long x_depth, long y_depth, LineDepth lineDepthOrNull)
        {
            
            // Creates a new layouter for each call because layout state lives in instance fields.
            VCChartLayouter la = new VCChartLayouter(chart, dim, tm, x_depth, y_depth, lineDepthOrNull);
            
            VCChartRgn tmp = la.DoLayout();
            return (tmp);
            
        }
        
        /// <summary>
        /// Builds the whole chart region. For axis charts the steps run in order: measure Y,
        /// measure X, lay out Y, lay out X, size the plot, compute the scale and grid, move the X
        /// axis onto the zero line, and add the notice label. Any chart type other than pie, bar,
        /// line or stacked bar throws.
        /// </summary>
        private VCChartRgn DoLayout()
        {
            
            long h = dim.getH();
            long w = dim.getW();
            
            RSChartType type = rsChart.getType();
            RSChartBackground bgr = rsChart.getDataArea().getBackground().getBackground();
            elmevio.reportschema.@base.RSBorderLine borderLineOrNull = rsChart.getDataArea().getBackground().getBorderLine();
            
            // Empty grid with no walls. Pie charts keep it, and so do axis charts whose data is an
            // error marker.
            VCGridWithDepth gridWithDepth = VCGridWithDepth.create(VCGrid.create(Lines.EMPTY, Lines.EMPTY), null, null);
            
            VCAxisRgns xaxis = null;
            VCAxisRgns yaxis = null;
            
            VCChartRgn tmp;
            
            if (type.isPie())
            {
                // A pie chart has no axes, so the data region starts at the origin and takes the
                // full width and height.
                tmp = VCChartRgn.create(0, 0, w, h, /*x*/null, /*y*/null, DoLayoutDataRgn(0, 0, Dim.create(w, h)), bgr, borderLineOrNull, gridWithDepth, x_depth, y_depth, null);
            }
            else if (type.isBar() || type.isLine() || type.isStackedBar())
            {
                // The Y measuring pass must run first because it sets currX, and
                // PreLayoutXAxisRgns sizes the X axis from width minus currX.
                PreLayoutYAxisRgns();
                PreLayoutXAxisRgns();
                
                if (rsChart.getAxes().getY().getVisible())
                {
                    // Runs after the X measuring pass so that currY, now the final plot bottom,
                    // can serve as the Y axis height.
                    yaxis = DoLayoutYAxisRgns();
                }
                
                long xvalsSize = 0;
                
                if (rsChart.getAxes().getX().getVisible())
                {
                    xaxis = DoLayoutXAxisRgns();
                    // Number of X value labels actually laid out. When labels are skipped this can
                    // be fewer than the data labels.
                    xvalsSize = xaxis.getAxisValuesRgn().getLabels().size();
                }
                
                // The top vsize pixels are left for the axis arrow, so the plot spans from vsize
                // down to currY and vmax is its height.
                long vsize = VCLayouterConfig.getDefArrowSize(currY);
                long vmax = currY - vsize;
                long hmax = VCLayouterConfig.getAvailableAxisLength(w - currX);
                
                if ((xlabelRotation != 0) && (xvalsSize != 0))
                {
                    // Rotated labels lean past their column, so half a column is removed from the
                    // width. For example, hmax 600 with 10 labels gives 600 - (300 / 10) = 570.
                    hmax = hmax - ((hmax / 2) / xvalsSize);
                }
                
                Dim dataDim = Dim.create(hmax, vmax);
                VCDataRgn dataRgn = DoLayoutDataRgn(currX, vsize, dataDim);
                
                ChartDataOpt dataOpt = this.dataOpt;
                long realY;
                if (dataOpt.isData())
                {
                    
                    VCAxisScale yScale = CalcYAxisScale(vmax, dataOpt.asData());
                    // realY is the pixel row of value 0: currY minus the scaled distance from the
                    // scale minimum up to zero. It is clamped to 0..currY, so the axis stays
                    // inside the plot even when 0 lies outside the scale.
                    realY = currY - VCLayoutHelper.scaleY(0 - yScale.getMin(), yScale);
                    realY = (System.Math.Min(realY, currY));
                    realY = (System.Math.Max(realY, 0));
                    
                    // The grid is built only when there is data; an error marker keeps the empty
                    // default grid.
                    gridWithDepth = DoLayoutGrid(currX, vsize, dataDim, CalcXAxisUnits(hmax, dataOpt.asData()), CalcYAxisUnits(vmax, dataOpt.asData()), realY, x_depth, y_depth);
                }
                else if (dataOpt.isError())
                {
                    // Without data the X axis stays on the bottom edge of the plot.
                    realY = currY;
                }
                else
                {
                    throw ocean.common.Err.errM(dataOpt);
                }
                
                // The axis region is centred on the zero line, so its top is half an axis
                // thickness above realY.
                xaxis = TryMoveXAxisRgn(xaxis, realY - axisSize / 2);
                
                if (xaxis != null)
                {
                    // The value labels are placed below the plot, whatever the zero line is.
                    // Negative values then do not push the labels into the bars. This overrides
                    // the y that DoLayoutXAxisRgns gave them.
                    xaxis = xaxis.setAxisValuesRgn(xaxis.getAxisValuesRgn().setY(currY + 2 * yRegionMargin));
                }
                
                VCLabel isMoreDataInfoLabelOrNull = TryCreateIsMoreDataInfoLabel(realY, dataDim);
                
                tmp = VCChartRgn.create(0, 0, w, h, xaxis, yaxis, dataRgn, bgr, borderLineOrNull, gridWithDepth, x_depth, y_depth, isMoreDataInfoLabelOrNull);
            }
            else
            {
                throw ocean.common.Err.errM(type);
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Moves an X axis region to top y and puts its line in the vertical middle, at y +
        /// axisSize/2. A null argument is returned unchanged.
        /// </summary>
        private VCAxisRgns TryMoveXAxisRgn(VCAxisRgns rgnsOrNull, long y)
        {
            
            VCAxisRgns tmp;
            if (rgnsOrNull == null)
            {
                tmp = rgnsOrNull;
            }
            else
            {
                VCAxisRgn axisRgn = rgnsOrNull.getAxisRgn().setY(y);
                Line axis = axisRgn.getAxis();
                axis = axis.setY1(y + axisSize / 2);
                axis = axis.setY2(y + axisSize / 2);
                
                rgnsOrNull = rgnsOrNull.setAxisRgn(axisRgn.setAxis(axis));
                
                tmp = rgnsOrNull;
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Returns a notice label when the data reports getIsLimitData, and null otherwise. It also
        /// returns null when the configured font size is not positive. The label box is twice as
        /// wide as it is high, and its size comes from the smaller of the two chart sides.
        /// </summary>
        private VCLabel TryCreateIsMoreDataInfoLabel(long xAxisY, Dim dataDim)
        {
            ChartDataOpt dataOpt = this.dataOpt;
            if (dataOpt.isData())
            {
                if (dataOpt.asData().getIsLimitData())
                {
                    long size = System.Math.Min(VCLayouterConfig.getIsMoreDataLabelSize(dim.getH()), VCLayouterConfig.getIsMoreDataLabelSize(dim.getW()));
                    Dim labelDim = Dim.create(size * 2, size);
                    
                    RSFont font = VCLayouterConfig.getIsMoreDataLabelFont(size);
                    if (LengthHelper.cmp(font.getFontSize(), LengthHelper.createZero()) > 0)
                    {
                        RSChartLabel label = RSChartLabel.create(VCLayouterConfig.getIsMoreDataLabel(), font);
                        VCLabel VRtmp = VCLayoutHelper.layoutLabel(labelDim, tm, label, Align.createCenter(), false);

                        // Right-aligns the label to the data width. The x is clamped to 0 when the
                        // label is wider than the plot.
                        VRtmp = VRtmp.setX((System.Math.Max(dataDim.getW() - VRtmp.getW(), 0)));
                        VRtmp = VRtmp.setY(VCLayouterConfig.getIsMoreDataLabelYPos(xAxisY, VRtmp.getH(), dim.getH()));
                        
                        return VRtmp;
                    }
                }
            }
            else if (dataOpt.isError())
            {
                // do nothing
            }
            else
            {
                throw ocean.common.Err.errM(dataOpt);
            }
            return null;
        }
        
        /// <summary>
        /// Measuring pass for the Y axis. It computes currX as label width + margin + values width
        /// + margin + half the axis thickness. It also records the label and value fonts for the
        /// final pass. The available height is estimated from the configured X label and value
        /// maxima because the X axis has not been measured yet. Returns at once, leaving currX
        /// untouched, when the Y axis is hidden.
        /// </summary>
        private void  PreLayoutYAxisRgns()
        {
            
            RSChartAxes axes = rsChart.getAxes();
            if (!axes.getY().getVisible())
            {
                return ;
            }
            
            {
                // Worked example: height 400, label 20, values 30, margin 5 and axis 10 give 400 -
                // 20 - 30 - 20 - 5 = 325.
                long availH = dim.getH() - xlabelSize - xvaluesSize - 4 * yRegionMargin - axisSize / 2;
                currX = 0;
                VCAxisLabelRgn labelRgn = this.TryLayoutYLabelRgn(currX, 0, Dim.create(ylabelSize, availH), null);
                if (labelRgn != null)
                {
                    currX = currX + labelRgn.getW() + xRegionMargin;
                    ylabelFontOrNull = labelRgn.getLabel().getFont();
                }
                
                Dim yvalsDim = Dim.create(yvaluesSize, availH);
                ChartDataOpt dataOpt = this.dataOpt;
                VCAxisScale yScale;
                
                if (dataOpt.isData())
                {
                    
                    yScale = this.CalcYAxisScale(yvalsDim.getH(), dataOpt.asData());
                }
                else if (dataOpt.isError())
                {
                    // Placeholder scale from 0 to 1 with unit 1, so an error chart still gets one
                    // axis step.
                    yScale = VCAxisScale.create(0.0, 1.0, 1.0, 0.0);
                }
                else
                {
                    throw ocean.common.Err.errM(dataOpt);
                }
                
                VCAxisValuesRgn yvalsrgn = this.DoLayoutYValuesRgn(yvalsDim, yScale, null);
                currX = currX + yvalsrgn.getW() + xRegionMargin;
                
                // The axis line sits in the middle of its region, so the plot starts half an axis
                // thickness to the right of the region's left edge.
                currX = currX + axisSize / 2;
                
                if (yvalsrgn.getLabels().size() != 0)
                {
                    // The first label's font stands for every value label when it is reused in
                    // DoLayoutYAxisRgns.
                    yvaluesFontOrNull = yvalsrgn.getLabels().get(0).getFont();
                }
            }
        }
        
        /// <summary>
        /// Final Y axis pass, using currY as the height and the fonts recorded by
        /// PreLayoutYAxisRgns. It places the label, then the values, then the axis region from left
        /// to right, and sets currX to the axis line. The values region is moved down by the arrow
        /// size to line up with the plot, which starts below the arrow.
        /// </summary>
        private VCAxisRgns DoLayoutYAxisRgns()
        {
            
            long xpos = 0;
            
            VCAxisLabelRgn xlabelrgn = this.TryLayoutYLabelRgn(xpos, 0, Dim.create(ylabelSize, currY), ylabelFontOrNull);
            if (xlabelrgn != null)
            {
                xpos = xpos + xlabelrgn.getW() + xRegionMargin;
            }
            
            Dim yvalsDim = Dim.create(yvaluesSize, currY);
            ChartDataOpt dataOpt = this.dataOpt;
            VCAxisScale yScale;
            
            if (dataOpt.isData())
            {
                yScale = this.CalcYAxisScale(yvalsDim.getH(), dataOpt.asData());
            }
            else if (dataOpt.isError())
            {
                yScale = VCAxisScale.create(0.0, 1.0, 1.0, 0.0);
            }
            else
            {
                throw ocean.common.Err.errM(dataOpt);
            }
            
            VCAxisValuesRgn valsRgn = this.DoLayoutYValuesRgn(yvalsDim, yScale, yvaluesFontOrNull);
            // getDefArrowSize(currY) is the same offset DoLayout uses as vsize, so the value
            // labels line up with the tick positions.
            valsRgn = valsRgn.setX(xpos).setY(VCLayouterConfig.getDefArrowSize(currY));
            xpos = xpos + valsRgn.getW() + xRegionMargin;
            

            VCAxisRgn axisRgn = this.DoLayoutAxisRgn(xpos, 0, Dim.create(axisSize, currY), VCAxisDirection.createVertical());
            // DoLayoutAxisRgn draws the vertical line at the region's horizontal middle, so this
            // puts currX exactly on the axis line.
            xpos = xpos + axisSize / 2;
            currX = xpos;
            
            
            VCAxisRgns tmp = VCAxisRgns.create(axisRgn, valsRgn, xlabelrgn);
            return tmp;
        }
        
        /// <summary>
        /// Measuring pass for the X axis. Working up from the bottom edge, it removes the label, a
        /// margin, the value labels, two more margins and half the axis thickness to get currY. It
        /// also decides the label rotation and records fonts. Example: height 400, label 20, values
        /// 30, margin 5 and axis 10 give 400 - 25 - 35 - 5 - 5 = 330.
        /// </summary>
        private void  PreLayoutXAxisRgns()
        {
            
            
            RSChartAxes axes = rsChart.getAxes();
            
            if (!axes.getX().getVisible())
            {
                return ;
            }
            
            {
                currY = dim.getH();
                long width = dim.getW();
                
                VCAxisLabelRgn labelRgn = this.TryLayoutXLabelRgn(Dim.create(width - currX, xlabelSize), null);
                if (labelRgn != null)
                {
                    currY = currY - labelRgn.getH() - yRegionMargin;
                    xlabelFontOrNull = labelRgn.getLabel().getFont();
                }
                
                Dim xvalsdim = Dim.create(VCLayouterConfig.getAvailableAxisLength(width - currX), xvaluesSize);
                
                // The rotation is fixed here and reused unchanged by DoLayoutXAxisRgns, so both
                // passes measure the labels at the same angle.
                xlabelRotation = this.CalcXLabelRotation(xvalsdim);
                
                VCAxisValuesRgn xvalsrgn = this.DoLayoutXValuesRgn(xvalsdim, null, xlabelRotation);
                
                currY -= xvalsrgn.getH() + yRegionMargin;
                
                currY = currY - yRegionMargin;
                currY = currY - axisSize / 2;
                
                if (xvalsrgn.getLabels().size() != 0)
                {
                    xvaluesFontOrNull = xvalsrgn.getLabels().get(0).getFont();
                }
            }
        }
        
        /// <summary>
        /// Final X axis pass. It repeats the bottom-up geometry of PreLayoutXAxisRgns and places
        /// the label and value regions at currX. The axis region is created at y 0; DoLayout later
        /// moves it onto the zero line.
        /// </summary>
        private VCAxisRgns DoLayoutXAxisRgns()
        {
            
            
            long width = dim.getW();
            long ypos = dim.getH();
            
            VCAxisLabelRgn xlabelrgn = this.TryLayoutXLabelRgn(Dim.create(width - currX, xlabelSize), xlabelFontOrNull);
            if (xlabelrgn != null)
            {
                ypos = ypos - xlabelrgn.getH() - yRegionMargin;
                xlabelrgn = xlabelrgn.setY(ypos).setX(currX);
            }
            
            Dim xvalsdim = Dim.create(VCLayouterConfig.getAvailableAxisLength(width - currX), xvaluesSize);

            VCAxisValuesRgn xvalsrgn = this.DoLayoutXValuesRgn(xvalsdim, xvaluesFontOrNull, xlabelRotation);
            
            ypos = ypos - xvalsrgn.getH() - yRegionMargin;
            xvalsrgn = xvalsrgn.setY(ypos).setX(currX);
            ypos = ypos - yRegionMargin;
            

            ypos = ypos - axisSize / 2;
            

            // With rotated labels, the axis is shortened by half a column so the last tilted label
            // stays inside the chart. For example, 600 pixels and 12 labels give 600 - 600/24 =
            // 575. Max with 1 avoids dividing by zero when there are no labels.
            long axisLength = width - currX;

            if (xlabelRotation != 0.0)
            {   //Emergency tryck. Never let the labels beyond the screen! 
                long n = System.Math.Max(xvalsrgn.getLabels().size(), 1);
                axisLength = axisLength - (axisLength / (2 * n));
            }
            VCAxisRgn axisrgn = this.DoLayoutAxisRgn(currX, 0, Dim.create(axisLength, axisSize), VCAxisDirection.createHorizontal());
            
            VCAxisRgns tmp = VCAxisRgns.create(axisrgn, xvalsrgn, xlabelrgn);
            return tmp;
        }
        
        /// <summary>
        /// Lays out the rotated Y axis label. It measures with width and height swapped, turns the
        /// label by 90 degrees, and builds a region whose width is the label height (capped at the
        /// given width) and whose height is the label width. Returns null when the label is hidden.
        /// </summary>
        private VCAxisLabelRgn TryLayoutYLabelRgn(long px, long py, Dim ldim, RSFont fontOrNull)
        {
            
            bool autoScale = rsChart.getAutoscale();
            
            VCAxisLabelRgn tmp;
            if (!rsChart.getAxes().getY().getLabelVisible())
            {
                tmp = null;
            }
            else
            {
                
                RSChartLabel label = rsChart.getAxes().getY().getLabel();
                
                if (fontOrNull != null)
                {
                    label = label.setFont(fontOrNull);
                    // A given font comes from the measuring pass. Autoscaling is turned off so the
                    // label keeps that exact size.
                    autoScale = false;
                }
                
                VCLabel lmon = VCLayoutHelper.layoutLabel(Dim.create(ldim.getH(), ldim.getW()), tm, label, Align.createCenter(), autoScale);
                
                lmon = lmon.setRotation(90.0);
                
                long pw = System.Math.Min(lmon.getH(), ldim.getW());
                
                tmp = VCAxisLabelRgn.create(px, py, pw, lmon.getW(), VCAxisDirection.createVertical(), lmon);
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Lays out the horizontal X axis label at 0,0, with its height capped at the available
        /// height. The caller positions it. Returns null when the label is hidden.
        /// </summary>
        private VCAxisLabelRgn TryLayoutXLabelRgn(Dim ldim, RSFont fontOrNull)
        {
            
            bool autoScale = rsChart.getAutoscale();
            
            VCAxisLabelRgn tmp;
            if (!rsChart.getAxes().getX().getLabelVisible())
            {
                tmp = null;
            }
            else
            {
                RSChartLabel label = rsChart.getAxes().getX().getLabel();
                
                if (fontOrNull != null)
                {
                    label = label.setFont(fontOrNull);
                    autoScale = false;
                }
                
                VCLabel lmon = VCLayoutHelper.layoutLabel(ldim, tm, label, Align.createCenter(), autoScale);
                long ph = System.Math.Min(lmon.getH(), ldim.getH());
                tmp = VCAxisLabelRgn.create(0, 0, lmon.getW(), ph, VCAxisDirection.createHorizontal(), lmon);
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Builds the Y value labels for a scale. It lays them out once, then checks overlap or
        /// autoscaling, and may lay them out again with every second, fourth and so on value and a
        /// single shared font size. Finally it right-aligns all labels to the widest one and
        /// returns a region of that width and the given height.
        /// </summary>
        private VCAxisValuesRgn DoLayoutYValuesRgn(Dim vdim, VCAxisScale yScale, RSFont fontOrNull)
        {
            bool byScaleFont = true;
            
            bool autoScale = rsChart.getAutoscale();
            {
                // XOR with true makes this the negation of the chart's autoscale flag. Overlap is
                // checked only when the chart does not autoscale. The flag is taken before a given
                // font turns autoscale off.
                bool checkOverlap = autoScale ^ byScaleFont;
                if (fontOrNull == null)
                {
                    fontOrNull = rsChart.getAxes().getY().getValueLabelStyle();
                    
                }
                else
                {
                    autoScale = false;
                }
                
                double yAxisMin = yScale.getMin();
                double yAxisMax = yScale.getMax();
                double yAxisUnit = yScale.getUnit();

                VCLabels labels = this.LayoutYLabels(yAxisMin, yAxisMax, 1, yAxisUnit, fontOrNull, vdim, autoScale);
                
                long extent;

                int skip = 1;
                if (checkOverlap)
                {
                    extent = 0;
                    for (int i = 0, n = labels.size(); i < n; i++)
                    {
                        extent += labels.get(i).getTextrect().getH();
                    }
                    
                    // Halves the summed height and doubles the step until the labels fit. Example:
                    // 300 pixels of labels in a 100 pixel axis gives 150 at step 2 and 75 at step
                    // 4.
                    while (extent > vdim.getH())
                    {
                        skip *= 2;
                        extent = extent / 2;
                    }
                }
                if (autoScale || skip != 1)
                {
                    // The smallest font size among the first layout is used for all labels. Fonts
                    // that autoscaling shrank one by one thus end up equal.
                    double fSize = this.GetUnifiedFontSize(labels);
                    
                    fontOrNull = TextMetrics.changeFontSize(fontOrNull, fSize);
                    
                    labels = this.LayoutYLabels(yAxisMin, yAxisMax, skip, yAxisUnit, fontOrNull, vdim, false);
                }
                
                extent = 0;
                for (int i = 0, n = labels.size(); i < n; i++)
                {
                    extent = (System.Math.Max(extent, labels.get(i).getTextrect().getW()));
                }
                
                VCLabels newlabels = VCLabels.EMPTY;
                
                for (int i = 0, n = labels.size(); i < n; i++)
                {
                    VCLabel label = labels.get(i);
                    Rect textrect = label.getTextrect();
                    // Right alignment: each text rectangle is moved so that its right edge lies at
                    // the widest label's width.
                    label = label.setTextrect(textrect.setX(extent - textrect.getW()));
                    newlabels = newlabels.add(label);
                }
                
                labels = newlabels;
                
                VCAxisValuesRgn tmp = VCAxisValuesRgn.create(0, 0, extent, vdim.getH(), VCAxisDirection.createVertical(), labels);
                return tmp;
            }
        }
        
        /// <summary>
        /// Builds the X value labels from the data's category names and returns a region as wide as
        /// the axis and as high as the tallest label. For rotated labels, the height is the text
        /// width times the sine of the angle. An error marker gives no labels and height 0.
        /// </summary>
        private VCAxisValuesRgn DoLayoutXValuesRgn(Dim vdim, RSFont fontOrNull, double rotation)
        {
            
            VCLabels labels = VCLabels.EMPTY;
            long maxHeight = 0;
            
            ChartDataOpt dataOpt = this.dataOpt;
            if (dataOpt.isData())
            {
                bool autoScale = rsChart.getAutoscale();
                
                bool yRotation = rotation != 0;
                
                if (fontOrNull == null)
                {
                    fontOrNull = rsChart.getAxes().getX().getValueLabelStyle();
                    
                    // Rotated labels need one common size. Without an explicit font, autoscaling
                    // is replaced by a fixed cap of 8 points, the same cap CalcXLabelRotation
                    // measured with.
                    if (rotation != 0)
                    {   // the fonts must be scaled to same size!
                        if (autoScale)
                        {
                            double fontSize = System.Math.Min(TextMetrics.getPtFontSize(fontOrNull), 8);
                            
                            fontOrNull = TextMetrics.changeFontSize(fontOrNull, fontSize);
                            autoScale = false;
                        }
                    }
                }
                else
                {
                    autoScale = false;
                }
                
                ChartDataLabels xlabels = dataOpt.asData().getXLabels();
                
                labels = this.LayoutXLabels(xlabels, 1, fontOrNull, vdim, rotation, autoScale);
                
                int skip = 1;
                
                // Rotated labels stand side by side across the axis, so their text heights are
                // summed and compared with the axis width. The step doubles while the total
                // exceeds it.
                if (yRotation)
                {
                    long totY = 0;
                    for (int i = 0, n = labels.size(); i < n; i++)
                    {
                        totY += labels.get(i).getTextrect().getH();
                    }
                    
                    while (totY > vdim.getW())
                    {
                        skip *= 2;
                        totY = totY / 2;
                    }
                }
                if (autoScale || skip != 1)
                {
                    double fSize = this.GetUnifiedFontSize(labels);
                    
                    fontOrNull = TextMetrics.changeFontSize(fontOrNull, fSize);
                    labels = this.LayoutXLabels(xlabels, skip, fontOrNull, vdim, rotation, false);
                }
                
                for (int i = 0, n = labels.size(); i < n; i++)
                {
                    
                    long labelHeight = labels.get(i).getH();
                    
                    if (rotation != 0)
                    {
                        // The vertical space a tilted label takes is its length times the sine of
                        // the angle. Example: 100 pixels at 0.5 radians is about 48.
                        labelHeight = (long) System.Math.Round(labels.get(i).getTextrect().getW() * System.Math.Sin(rotation));
                    }
                    
                    maxHeight = (System.Math.Max(maxHeight, labelHeight));
                }
            }
            else if (dataOpt.isError())
            {
                // do nothing
            }
            else
            {
                throw ocean.common.Err.errM(dataOpt);
            }
            
            VCAxisValuesRgn tmp = VCAxisValuesRgn.create(0, 0, vdim.getW(), maxHeight, VCAxisDirection.createHorizontal(), labels);
            return tmp;
        }
        
        
        /// <summary>
        /// Lays out every step-th category name in equal columns across vdim's width and returns
        /// the labels with x set. Step widens each column so the skipped columns' space is used.
        /// Example: width 600, 12 names and step 2 give 100 pixel boxes. An empty name list returns
        /// no labels.
        /// </summary>
        private VCLabels LayoutXLabels(ChartDataLabels xlabels, int step, RSFont font, Dim vdim, double rotation, bool autoScale)
        {
            
            VCLabels labels = VCLabels.EMPTY;
            
            int size = xlabels.size();
            if (size == 0)
            {
                return labels;
            }
            
            long width = (vdim.getW() * step) / size;
            
            Dim labelDim;
            if (rotation != 0)
            {
                // A rotated label is measured in its own direction. Its box length is the room
                // below the axis divided by the sine of the angle, and its thickness is the column
                // width.
                labelDim = vdim.setW((long) System.Math.Round(vdim.getH() / System.Math.Sin(rotation)));
                labelDim = labelDim.setH(width);
            }
            else
            {
                labelDim = vdim.setW(width);
            }
            
            // Rotated labels are left-aligned so each one starts at its anchor point and runs away
            // from the axis.
            Align align = rotation != 0 ? Align.createLeft() : Align.createCenter();

            /* RATIONALE :
             * layout width of every column is [vdim.getW / size]."i * wdth" get the
             * middle pixel of the column. For example: wdth == 20 i = 0 => 10
             * i = 1 =) 30 i = 2 =) 50 but VCLabelLayouter wants the left pixel of
             * the label so we must calculate this but subtracting width/2 first width
             * is (20 / 2) = 10 subtracted => 0 20 40
             * In this way the labels will always be placed in the center everey
             * column so when a single label is highlighted, it will be strait
             * above/below the bar no matter how many columns are visible i = 0: do
             * "0-wdth/2 + i * wdth" we have calculated the starting point means
             * column 0 for example wdth == 10 i = 0 => -5 i = 1 => 5 i = 2 => 15
             * OK here comes the problem what about the very last colum position!
             * vdim.width right? eg the space between max and left! vdim.width ==
             * width * size so if the graph contains to many labels they will run outside. */
            long j = 0;
            if (rotation != 0)
            {
                // For rotated labels the column pitch is recomputed with half a column taken off.
                // Example: width 600 with 12 names has columns of 50, giving (600 - 25) / 12 = 47.
                width = ((vdim.getW() - width / 2) / size);
            }
            

            for (int i = 0; i < size; i += step)
            {
                string label = xlabels.get(i);

                RSChartLabel RSlabel = RSChartLabel.create(label, font);
                VCLabel vlabel = VCLayoutHelper.layoutLabel(labelDim, tm, RSlabel, align, autoScale);
                // Labels store degrees while rotation is in radians. The sign is negated so the
                // text tilts upward from its start.
                vlabel = vlabel.setRotation(- rotation * 180 / System.Math.PI);

                long labelX = j; // by default; for normal layout

                if (rotation != 0)
                {
                    long height = vlabel.getTextrect().getH();
                    // Centres the tilted label in its column, using the horizontal footprint of
                    // its thickness, height / sin(angle).
                    labelX += ((width - (long) System.Math.Round(height / System.Math.Sin(rotation))) / 2);
                }
                
                labels = labels.add(vlabel.setX(labelX));
                j += (width * step);
            }
            
            return labels;
        }
        
        /// <summary>
        /// Builds Y value labels from min upward in unit steps, stacked bottom-up from vdim's
        /// height. Each label is vertically centred on its tick. Example: min 0, max 100, unit 30
        /// and height 200 give cnt 4, leftover -20, ppxHeight -40 and a pitch of 240/4 = 60. That
        /// places labels 0, 30, 60 and 90, with 120 stopped by the check against max.
        /// </summary>
        private VCLabels LayoutYLabels(double min, double max, int step, double unit, RSFont font, Dim vdim, bool autoScale)
        {
            
            double range = max - min;
            
            int cnt = Utilities.doubleToInt(System.Math.Max(System.Math.Ceiling(range / unit), 1));
            
            // The part of the range not covered by whole units. Because cnt rounds up, this is
            // zero or negative, and so ppxHeight stretches the pitch to the pixels a full unit
            // needs.
            double height = range - cnt * unit;
            
            long ppxHeight = Utilities.doubleToLong(vdim.getH() * height / range);
            
            Dim labelDim = vdim.setH(((vdim.getH() - ppxHeight) * step) / cnt);
            
            long y = vdim.getH();
            
            VCLabels labels = VCLabels.EMPTY;
            
            for (int i = 0; i < cnt + 1; i += step)
            {
                double value = min + i * unit;
                
                if (value > max)
                {
                    break;
                }
                
                string textValue = VCLayoutHelper.convert(value);
                
                RSChartLabel label = RSChartLabel.create(textValue, font);
                VCLabel vlabel = VCLayoutHelper.layoutLabel(labelDim, tm, label, Align.createRight(), autoScale);
                
                // Moving up half a label height and then the rest of the pitch advances exactly
                // one pitch per label, while each label stays centred on its tick row.
                y -= vlabel.getH() / 2;
                labels = labels.add(vlabel.setY(y));
                
                y -= (labelDim.getH() - vlabel.getH() / 2);
            }
            
            return labels;
        }
        
        /// <summary>
        /// Returns the X label angle in radians, or 0 when the chart does not allow rotation or has
        /// no data. If the longest label, measured at the font capped at 8 points when autoscaling,
        /// is more than 1.5 columns wide, the angle is acos(column / longest). The tilted label's
        /// horizontal footprint then equals one column. Example: column 40 and longest 80 give
        /// acos(0.5), about 1.047 radians.
        /// </summary>
        private double CalcXLabelRotation(Dim vdim)
        {
            double tmp = 0.0;

            if (!rsChart.getRotation())
            {
                return tmp;
            }

            ChartDataOpt dataOpt = this.dataOpt;
            if (dataOpt.isData())
            {
                ChartDataLabels labels = dataOpt.asData().getXLabels();
                RSFont font = rsChart.getAxes().getX().getValueLabelStyle();
                
                long width = vdim.getW() / (System.Math.Max(labels.size(), 1));
                
                // Starting at the column width means labels shorter than a column never trigger
                // rotation.
                long maxWidth = width;
                
                if (rsChart.getAutoscale())
                {
                    font = TextMetrics.changeFontSize(font, System.Math.Min(TextMetrics.getPtFontSize(font), 8));
                }
                
                for (int i = 0, n = labels.size(); i < n; i++)
                {
                    Measure measure = tm.getTextMeasure(labels.get(i), font);
                    maxWidth = (System.Math.Max(measure.getWidth(), maxWidth));
                }
                
                if (maxWidth > 1.5 * width)
                {
                    tmp = System.Math.Acos((double) width / (double) maxWidth);
                }
                
                return tmp;
            }
            else if (dataOpt.isError())
            {
                return tmp;
            }
            else
            {
                throw ocean.common.Err.errM(dataOpt);
            }
        }
        
        
        /// <summary>
        /// Smallest point size among the labels. An empty list gives 4.0.
        /// </summary>
        private double GetUnifiedFontSize(VCLabels labels)
        {
            
            double tmp = 0.0;
            
            if (labels.size() == 0)
            {
                return 4.0;
            }
            
            for (int i = 0, n = labels.size(); i < n; i++)
            {
                double fSize = TextMetrics.getPtFontSize(labels.get(i).getFont());
                if (i == 0)
                {
                    tmp = fSize;
                }
                else
                {
                    tmp = System.Math.Min(tmp, fSize);
                }
            }
            
            return tmp;
        }
        

        /// <summary>
        /// Creates an axis region with its line and tick units. A horizontal line runs through the
        /// region's vertical middle for the available axis length. A vertical line runs through the
        /// horizontal middle, from the arrow offset down to the region's bottom. With an error
        /// marker, the region gets a zero-length line and no units.
        /// </summary>
        private VCAxisRgn DoLayoutAxisRgn(long x, long y, Dim axisDim, VCAxisDirection direction)
        {

            
            elmevio.reportschema.@base.RSBorderLine lineStyle = rsChart.getAxes().getX().getLineStyle();
            Units units = Units.EMPTY;
            Line line = Line.create(0, 0, 0, 0, lineStyle);
            
            ChartDataOpt dataOpt = this.dataOpt;
            if (dataOpt.isData())
            {
                if (direction.isHorizontal())
                {
                    units = this.CalcXAxisUnits(axisDim.getW(), dataOpt.asData());

                    lineStyle = rsChart.getAxes().getX().getLineStyle();
                    long axisY = y + axisDim.getH() / 2;
                    long hlen = VCLayouterConfig.getAvailableAxisLength(axisDim.getW());
                    line = Line.create(x, axisY, x + hlen, axisY, lineStyle);
                }
                else if (direction.isVertical())
                {
                    units = this.CalcYAxisUnits(axisDim.getH(), dataOpt.asData());

                    lineStyle = rsChart.getAxes().getY().getLineStyle();
                    long axisX = x + axisDim.getW() / 2;
                    // Despite the name, vlen is the y where the line starts. The top arrow-size
                    // pixels stay free above it, matching vsize in DoLayout.
                    long vlen = VCLayouterConfig.getDefArrowSize(axisDim.getH());
                    line = Line.create(axisX, vlen, axisX, y + axisDim.getH(), lineStyle);
                }
                else
                {
                    throw ocean.common.Err.errM(direction);
                }
            }
            else if (dataOpt.isError())
            {
                // do nothing
            }
            else
            {
                throw ocean.common.Err.errM(dataOpt);
            }
            
            VCAxisRgn tmp = VCAxisRgn.create(x, y, axisDim.getW(), axisDim.getH(), line, direction, units);
            return tmp;
        }
        /// <summary>
        /// Lays out the data region at x, y with the given size. Both scales are computed for every
        /// chart type, and the work is passed to the layouter for the type. Pie charts shrink by
        /// the configured margins and are centred by offsetting half of each margin.
        /// </summary>
        private VCDataRgn DoLayoutDataRgn(long x, long y, Dim datadim)
        {

            RSChartType type = rsChart.getType();
            
            ChartDataOpt dataOpt = this.dataOpt;
            
            long leftMargin = VCLayouterConfig.getDefPieDataMarginX(datadim.getW());
            long topMargin = VCLayouterConfig.getDefPieDataMarginY(datadim.getH());
            
            VCAxisScale xScale;
            VCAxisScale yScale;
            
            if (dataOpt.isData())
            {
                xScale = this.CalcXAxisScale(datadim.getW(), dataOpt.asData());
                yScale = this.CalcYAxisScale(datadim.getH(), dataOpt.asData());
            }
            else if (dataOpt.isError())
            {
                // An error marker gives both axes the same 0 to 1 placeholder scale.
                xScale = VCAxisScale.create(0.0, 1.0, 1.0, 0.0);
                yScale = xScale;
            }
            else
            {
                throw ocean.common.Err.errM(dataOpt);
            }
            
            VCDataRgn tmp;
            
            if (type.isPie())
            {
                datadim = datadim.setH(datadim.getH() - topMargin);
                datadim = datadim.setW(datadim.getW() - leftMargin);
                tmp = PieChartLayouter.layout(x + leftMargin / 2, y + topMargin / 2, datadim, dataOpt, rsChart, tm);
            }
            else if (type.isBar())
            {
                tmp = BarChartLayouter.layout(x, y, datadim, dataOpt, rsChart, xScale, yScale, this.x_depth, this.y_depth);
            }
            else if (type.isStackedBar())
            {
                tmp = StackedBarChartLayouter.layout(x, y, datadim, dataOpt, rsChart, xScale, yScale, this.x_depth, this.y_depth);
            }
            else if (type.isLine())
            {
                tmp = LineChartLayouter.layout(x, y, datadim, dataOpt, rsChart, xScale, yScale, this.x_depth, this.y_depth);
            }
            else
            {
                throw ocean.common.Err.errM(type);
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Builds the flat grid. Horizontal lines lie at each Y unit across the data width,
        /// vertical lines at px plus each X unit down the data height. Each visibility flag
        /// controls one set. Every line is moved onto the back plane, by x_depth right and y_depth
        /// up.
        /// </summary>
        private VCGrid DoLayoutGrid2D(long px, long py, Dim datadim, Units xUnits, Units yUnits)
        {

            
            Lines xlines = Lines.EMPTY;
            Lines ylines = Lines.EMPTY;
            
            elmevio.reportschema.@base.RSBorderLine lineXStyle = rsChart.getDataArea().getHGridStyle();
            elmevio.reportschema.@base.RSBorderLine lineYStyle = rsChart.getDataArea().getVGridStyle();

            if (rsChart.getDataArea().getHGridVisible())
            {
                for (int i = 0; i < yUnits.size(); i++)
                {
                    // Y units are used as pixel rows as given, without adding py.
                    Line line = Line.create(px, yUnits.get(i), px + datadim.getW(), yUnits.get(i), lineXStyle);
                    line = this.MoveLine(line, x_depth, -1 * y_depth);
                    xlines = xlines.add(line);
                }
            }
            
            if (rsChart.getDataArea().getVGridVisible())
            {
                for (int i = 0; i < xUnits.size(); i++)
                {
                    Line line = Line.create(px + xUnits.get(i), py, currX + xUnits.get(i), py + datadim.getH(), lineYStyle);
                    line = this.MoveLine(line, x_depth, -1 * y_depth);
                    ylines = ylines.add(line);
                }
            }
            
            VCGrid tmp = VCGrid.create(xlines, ylines);
            return tmp;
        }
        
        /// <summary>
        /// Adds the 3D walls to a flat grid. The left wall gets the optional depth lines plus, for
        /// each horizontal grid line, a diagonal from its back start to the front left edge. The
        /// floor, at py + dataY, gets the optional depth lines plus a diagonal for each vertical
        /// grid line. Both walls are quadrangles filled with their configured wall fills.
        /// </summary>
        private VCGridWithDepth DoLayoutGridWithDepth(VCGrid grid2D, long px, long py, Dim datadim, long dataY, long x_depth, long y_depth)
        {

            
            Lines leftLines = Lines.EMPTY;
            Lines ylines = Lines.EMPTY;
            
            Lines xlines = grid2D.tryGetXlines();
            Lines ylinesOrNull = grid2D.tryGetYlines();
            
            leftLines = this.CreateLinesOnLeftWall(leftLines, px, py, datadim);
            if (xlines != null)
            {
                for (int i = 0; i < xlines.size(); i++)
                {
                    Line line = xlines.get(i);
                    
                    // The line was already moved by +x_depth, so X1 - x_depth returns to the front
                    // edge, and adding y_depth brings the end down to the front plane.
                    line = line.setX2(line.getX1() - x_depth);
                    line = line.setY2(line.getY2() + y_depth);
                    
                    leftLines = leftLines.add(line);
                }
            }
            
            ylines = this.CreateLinesOnBottomWall(ylines, px, (dataY), datadim);

            if (ylinesOrNull != null)
            {
                for (int i = 0; i < ylinesOrNull.size(); i++)
                {
                    Line line = ylinesOrNull.get(i);
                    
                    // Vertical grid lines become floor diagonals, running from the back plane at
                    // the zero line to the front plane at the zero line.
                    line = line.setY1(((py + dataY) - y_depth));
                    line = line.setX2(line.getX1() - x_depth);
                    line = line.setY2((py + dataY));
                    
                    ylines = ylines.add(line);
                }
            }
            
            // Left wall outline: the front-left edge from py to py + height, joined to the same
            // edge shifted onto the back plane.
            Quadrangle rgn =
                    Quadrangle.create(px, py, px + x_depth, py - y_depth, px + x_depth, py - y_depth + datadim.getH(), px, py + datadim.getH());
            
            // Floor outline at the zero line, joining the front edge from px to px + width with
            // its back-plane copy.
            Quadrangle rgn1 =
                    Quadrangle.create(px + x_depth, py + dataY - y_depth, px + x_depth + datadim.getW(), py + dataY - y_depth, px + datadim.getW(), py + dataY, px, py + dataY);
            
            VCGridWall v1 = VCGridWall.create(leftLines, rgn, VCLayouterConfig.getGridWallFill(rsChart.getVGridWall()));
            VCGridWall h1 = VCGridWall.create(ylines, rgn1, VCLayouterConfig.getGridWallFill(rsChart.getHGridWall()));

            VCGridWithDepth tmp;
            tmp = VCGridWithDepth.create(grid2D, v1, h1);
            
            return tmp;
        }
        
        /// <summary>
        /// Adds vertical lines of data height across the left wall, each one depthX further right
        /// and depthY higher, until x reaches px + x_depth. Example: px 50, x_depth 20 and depthX 5
        /// give lines at 55, 60 and 65. The loop ends only if depthX is positive. Nothing is added
        /// when lineDepthOrNull is null.
        /// </summary>
        private Lines CreateLinesOnLeftWall(Lines lines, long px, long py, Dim datadim)
        {
            
            LineDepth depthOrNull = lineDepthOrNull;
            if (depthOrNull != null)
            {
                long depthX = depthOrNull.getX();
                long depthY = depthOrNull.getY();

                // line variables
                long realY = (py - depthY);
                long realX = (px + depthX);
                
                while (realX < px + x_depth)
                {
                    elmevio.reportschema.@base.RSBorderLine lineStyle = rsChart.getVGridWall().getLineStyle();
                    Line xline = Line.create(realX, realY, realX, realY + datadim.getH(), lineStyle);
                    
                    lines = lines.add(xline);
                    
                    realY -= depthY;
                    realX += depthX;
                }
            }
            
            return lines;
        }
        
        /// <summary>
        /// Adds horizontal lines of data width across the floor, starting one depth step back from
        /// dataY and each one further right and higher. It stops once x reaches px + x_depth.
        /// Nothing is added when lineDepthOrNull is null.
        /// </summary>
        private Lines CreateLinesOnBottomWall(Lines lines, long px, long dataY, Dim datadim)
        {
            
            LineDepth depthOrNull = lineDepthOrNull;
            if (depthOrNull != null)
            {
                long depthX = depthOrNull.getX();
                long depthY = depthOrNull.getY();

                // line variables
                long realY = ((dataY) - depthY);
                elmevio.reportschema.@base.RSBorderLine lineStyle = rsChart.getHGridWall().getLineStyle();

                for (long x = px + depthX; x < px + x_depth; x += depthX)
                {
                    
                    Line line = Line.create(x, realY, x + datadim.getW(), realY, lineStyle);
                    
                    lines = lines.add(line);
                    
                    realY -= depthY;
                }
            }
            
            return lines;
        }
        
        /// <summary>
        /// Builds the flat grid and, only for 3D charts, the wall grids on top of it. A flat chart
        /// returns the grid with null walls.
        /// </summary>
        private VCGridWithDepth DoLayoutGrid(long px, long py, Dim datadim, Units xUnits, Units yUnits, long dataY, long x_depth, long y_depth)
        {
            
            
            VCGrid grid2D = this.DoLayoutGrid2D(px, py, datadim, xUnits, yUnits);

            VCGridWithDepth tmp;
            if (!rsChart.getIs3D())
            {
                tmp = VCGridWithDepth.create(grid2D, null, null);
            }
            else
            {
                
                /* try create 3D stuff
                * grid2D is the "normal" grid on the front side of the chart
                * in a 3D grid we need to create gridlines on the left and bottom falls*/
                
                VCGridWithDepth grid3D = this.DoLayoutGridWithDepth(grid2D, px, py, datadim, dataY, x_depth, y_depth);
                
                tmp = grid3D;
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Translates both ends of a line by x and y; the line's style is kept.
        /// </summary>
        private Line MoveLine(Line line, long x, long y)
        {
            
            line = line.setX1(line.getX1() + x);
            line = line.setX2(line.getX2() + x);
            line = line.setY1(line.getY1() + y);
            line = line.setY2(line.getY2() + y);
            
            Line tmp = line;
            return tmp;
        }
        
        /// <summary>
        /// Returns one more tick position than there are columns, at even steps over the available
        /// axis length. Example: a length of 600 and 4 labels give 0, 150, 300, 450 and 600. Both
        /// operands of the division are integral, so the fraction is dropped before the step is
        /// stored. With no labels, one column is assumed.
        /// </summary>
        private Units CalcXAxisUnits(long axisLength, ChartData d)
        {

            Units tmp = Units.EMPTY;
            
            ChartDataLabels labels = d.getXLabels();
            int max = System.Math.Max(labels.size(), 1);
            double unit = VCLayouterConfig.getAvailableAxisLength(axisLength) / max;
            for (int i = 0; i < max + 1; i++)
            {
                tmp = tmp.add(Utilities.doubleToLong(i * unit));
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Returns the Y tick rows from the bottom (axisLength) upward, using the same unit count
        /// and leftover logic as LayoutYLabels, so the ticks match the labels. Example: available
        /// length 200 with range 100 and unit 30 gives a pitch of 60 and rows 200, 140, 80 and 20.
        /// The next row, -40, stops the loop.
        /// </summary>
        private Units CalcYAxisUnits(long axisLength, ChartData d)
        {

            
            VCAxisScale yScale = this.CalcYAxisScale(axisLength, d);
            
            double range = yScale.getMax() - yScale.getMin();
            
            int cnt = Utilities.doubleToInt(System.Math.Max(System.Math.Ceiling(range / yScale.getUnit()), 1));
            
            double height = range - cnt * yScale.getUnit();
            
            long ppxHeight = Utilities.doubleToLong(VCLayouterConfig.getAvailableAxisLength(axisLength) * height / range);
            
            // Both operands are integral, so the pitch is truncated to whole pixels before
            // rounding each tick.
            double z = (VCLayouterConfig.getAvailableAxisLength(axisLength) - ppxHeight) / cnt;
            
            Units tmp = Units.EMPTY;
            
            for (int i = 0; i < cnt + 1; i++)
            {
                
                long iy = axisLength - (long) System.Math.Round(i * z);
                
                if (iy < 0)
                {
                    break;
                }
                tmp = tmp.add(iy);
            }
            
            return tmp;
        }
        
        /// <summary>
        /// X scale over category slots: minimum 0, maximum the label count (at least 1), unit 1,
        /// and whole pixels per slot from integer division.
        /// </summary>
        private VCAxisScale CalcXAxisScale(long xLength, ChartData d)
        {
            int cnt = System.Math.Max(d.getXLabels().size(), 1);
            VCAxisScale tmp = VCAxisScale.create(0, (double) cnt, 1, (double) (xLength / cnt));
            
            return tmp;
        }

        /// <summary>
        /// Derives the Y value scale: start, end, unit, and pixels per value unit over yLength.
        /// Automatic bounds always include 0 and are then snapped to the unit. An automatic unit
        /// gives about ten ticks in steps of 1, 2 or 5 times a power of ten. Example: data from 0
        /// to 400 normalises to 40. The counts 40, 20 and 8 favour 8 steps, so the multiplier is 5
        /// and the unit is 50.
        /// </summary>
        private VCAxisScale CalcYAxisScale(long yLength, ChartData d)
        {

            
            RSChartRange scale = rsChart.getValueRange();
            
            RSChartRangeValue minValue = scale.getMin();
            RSChartRangeValue maxValue = scale.getMax();
            RSChartRangeValue unitValue = scale.getUnit();
            
            double valueStart = 0.0;
            double ValueEnd = 0.0;
            double height = 0.0;
            double valueUnit = 1.0;
            
            bool shouldAutoAdjustStart = false;
            bool shouldAutoAdjustEnd = false;
            
            ChartDataSerieArray data = d.getData();
            
            //first determine the y-scale starting value
            if (minValue.isAuto())
            {
                // An automatic start never lies above 0, so bars grow from the zero line.
                valueStart = System.Math.Min(this.AutoCalcExtreme(data, false), 0);
                shouldAutoAdjustStart = true;
            }
            else if (minValue.isValue())
            {
                valueStart = minValue.asValue();
            }
            else
            {
                throw ocean.common.Err.errM(minValue);
            }
            
            //now, determine the scale ending value
            if (maxValue.isAuto())
            {
                ValueEnd = (System.Math.Max(this.AutoCalcExtreme(data, true), valueStart));
                shouldAutoAdjustEnd = true;
            }
            else if (maxValue.isValue())
            {
                ValueEnd = maxValue.asValue();
                if (shouldAutoAdjustStart == true)
                {
                    // An explicit end below the data minimum pulls an automatic start down with
                    // it.
                    valueStart = (System.Math.Min(valueStart, ValueEnd));
                }
            }
            else
            {
                throw ocean.common.Err.errM(maxValue);
            }
            
            //finally, check if the scale unit should be adjusted
            if (unitValue.isAuto())
            {
                
                scaleCalc = new ScaleCalculator(this, ValueEnd - valueStart);
                
                double smin = scaleCalc.normalize(ValueEnd);
                double smax = scaleCalc.normalize(valueStart);
                
                double sdiff = System.Math.Max(1.0, smin - smax);
                
                int sum = Utilities.doubleToInt(sdiff);
                int sum2 = Utilities.doubleToInt(sdiff / 2.0);
                int sum3 = Utilities.doubleToInt(sdiff / 5.0);
                
                // Picks whichever tick count, the full normalised range or half of it, lies closer
                // to ten, preferring half on a tie. A multiplier of 2 records that half was
                // chosen.
                int sv = System.Math.Abs(sum - 10) >= System.Math.Abs(sum2 - 10)?sum2:sum;
                int multiplier = sv != sum?2:1;
                
                // A fifth of the range wins when it lies at least as close to ten, giving a
                // multiplier of 5.
                multiplier = System.Math.Abs(sv - 10) >= System.Math.Abs(sum3 - 10)?5:multiplier;
                
                valueUnit = scaleCalc.denormalize(multiplier);
            }
            else if (unitValue.isValue())
            {
                valueUnit = unitValue.asValue();
            }
            else
            {
                throw ocean.common.Err.errM(unitValue);
            }
            
            //now, fix the start and stop values if they are auto-calculated
            if (shouldAutoAdjustEnd)
            {
                // Snapping keeps at least one unit between the ends, so automatic bounds never
                // give an empty range.
                ValueEnd = System.Math.Max(VCLayoutHelper.quantify(ValueEnd, valueUnit), valueStart + valueUnit);
            }
            if (shouldAutoAdjustStart)
            {
                valueStart = System.Math.Min(VCLayoutHelper.quantify(valueStart, valueUnit), ValueEnd - valueUnit);
            }

            // Limits the scale to at most 1000 steps by widening the unit.
            if ( (ValueEnd - valueStart) / valueUnit > 1000)
            {
                valueUnit = (ValueEnd - valueStart) / 1000;
            }

            height = yLength / (ValueEnd - valueStart);
            
            VCAxisScale tmp = VCAxisScale.create(valueStart, ValueEnd, valueUnit, height);
            
            return tmp;
        }
        

        /// <summary>
        /// Finds a power-of-ten factor that brings a range's magnitude near the 10 to 50 band.
        /// normalize divides by the factor and denormalize multiplies by it, which lets
        /// CalcYAxisScale choose a 1, 2 or 5 step on small integers and scale it back.
        /// </summary>
        private class ScaleCalculator
        {
            
            // Properties 
            
            private double scaleFactor;
            /// <summary>
            /// Power of ten matching scaleFactor; each step of 10 changes it by one.
            /// </summary>
            private int exponent;
            private VCChartLayouter outer;
            
            /// <summary>
            /// A value of 0 keeps factor 1. Magnitudes below 10 are multiplied by ten until they
            /// exceed 10, and magnitudes above 50 are divided by ten until they drop below 50, with
            /// the factor and exponent tracking each step. Example: 400 becomes 40 with factor 10
            /// and exponent 1.
            /// </summary>
            public ScaleCalculator(VCChartLayouter a, double value)
            {
                this.outer = a;
                
                scaleFactor = 1;
                exponent = 0;
                if (value == 0.0)
                {
                    return ;
                }
                value = System.Math.Abs(value);
                
                if (value < 10)
                {
                    while (value <= 10)
                    {
                        value *= 10;
                        scaleFactor /= 10;
                        exponent += -1;
                    }
                }
                
                if (value > 50)
                {
                    while (value >= 50)
                    {
                        value /= 10;
                        scaleFactor *= 10;
                        exponent += 1;
                    }
                }
            }
            
            public double normalize(double value)
            {
                double tmp = value * 1.0 / scaleFactor;
                return tmp;
            }
            
            public double denormalize(double value)
            {
                double tmp = value * scaleFactor;
                return tmp;
            }
            
            public int getExponent()
            {
                int tmp = exponent;
                return tmp;
            }
            
            /// <summary>
            /// Integer overload used by CalcYAxisScale to turn the 1, 2 or 5 multiplier back into a
            /// value unit.
            /// </summary>
            public double denormalize(int value)
            {
                double tmp = value * scaleFactor;
                return tmp;
            }
        }
        
        
        /// <summary>
        /// Returns the automatic data extreme for the chart type. Bar and line charts use the
        /// largest or smallest single value. Stacked bars use the largest column sum of positive
        /// values or the smallest column sum of negative values. Pies give 0. maxOrMin true asks
        /// for the maximum.
        /// </summary>
        private double AutoCalcExtreme(ChartDataSerieArray data, bool maxOrMin)
        {

            RSChartType type = rsChart.getType();

            double tmp;

            if (type.isBar() || type.isLine())
            {
                tmp = this.GetExtr(data, maxOrMin);
            }
            else if (type.isStackedBar())
            {
                if (maxOrMin)
                {
                    tmp = this.GetMax(data);
                }
                else
                {
                    tmp = this.GetMin(data);
                }
            }
            else if (type.isPie())
            {
                tmp = 0.0;
            }
            else
            {
                throw ocean.common.Err.errM(type);
            }
            
            return tmp;
        }
        
        /// <summary>
        /// Scans every value of every real series, skipping error series. The result starts at 0,
        /// so a maximum is never negative and a minimum never positive.
        /// </summary>
        private double GetExtr(ChartDataSerieArray data, bool maxOrMin)
        {
            const bool isMax = true;

            double tmp = 0;
            for (int i = 0, n = data.size(); i < n; i++)
            {
                ChartDataSerie serie = data.get(i);
                if (serie.isSerie())
                {
                    NumberArray values = serie.asSerie();
                    for (int j = 0, m = values.size(); j < m; j++)
                    {
                        if (maxOrMin == isMax)
                        {
                            tmp = (System.Math.Max(tmp, values.get(j)));
                        }
                        else
                        {
                            tmp = (System.Math.Min(tmp, values.get(j)));
                        }
                    }
                }
                else if (serie.isError())
                {
                    continue;
                }
                else
                {
                    throw ocean.common.Err.errM(serie);
                }
            }
            
            double tmp2 = tmp;
            return tmp2;
        }
        
        /// <summary>
        /// Reads one value from a series; an error series yields 0.
        /// </summary>
        private double TryGetValue(ChartDataSerieArray c, int serieIndex, int valueIndex)
        {

            ChartDataSerie serie = c.get(serieIndex);
            if (serie.isSerie())
            {
                NumberArray values = serie.asSerie();
                double tmp = values.get(valueIndex);
                return tmp;
            }
            else if (serie.isError())
            {
                // do nothing
            }
            else
            {
                throw ocean.common.Err.errM(serie);
            }
            
            return 0.0;
        }
        
        /// <summary>
        /// Returns the length of the longest real series, or 0 when every series is an error
        /// marker.
        /// </summary>
        private double CheckMaxSize(ChartDataSerieArray c)
        {

            long tmp = 0;
            for (int i = 0; i < c.size(); i++)
            {
                ChartDataSerie serie = c.get(i);
                if (serie.isSerie())
                {
                    tmp = (System.Math.Max((long) serie.asSerie().size(), tmp));
                }
                else if (serie.isError())
                {
                    continue;
                }
                else
                {
                    throw ocean.common.Err.errM(serie);
                }
            }
            
            double tmp2 = tmp;
            return tmp2;
        }
        
        /// <summary>
        /// Largest stacked height above zero. For each value index, it adds the positive values of
        /// all series and keeps the largest sum, starting from 0. Example: series [3, -2] and [4,
        /// 5] give column sums 7 and 5, so the result is 7.
        /// </summary>
        private double GetMax(ChartDataSerieArray data)
        {

            
            double max = 0.0;
            double value = 0.0;
            double col_val = 0.0;
            
            max = this.CheckMaxSize(data);
            
            for (int i = 0; i < max; i++)
            {
                value = 0.0;
                
                for (int j = 0; j < data.size(); j++)
                {
                    if (this.TryGetValue(data, j, i) > 0.0)
                    {
                        value += this.TryGetValue(data, j, i);
                    }
                }
                
                if (value > col_val)
                {
                    col_val = value;
                }
            }
            
            double tmp = col_val;
            return tmp;
        }
        
        /// <summary>
        /// Lowest stacked depth below zero. For each value index, it adds the values at or below 0
        /// and keeps the smallest sum, starting from 0. Example: series [3, -2] and [4, 5] give
        /// column sums 0 and -2, so the result is -2.
        /// </summary>
        private double GetMin(ChartDataSerieArray data)
        {

            
            double max = 0.0;
            double value = 0.0;
            double col_val = 0.0;
            
            max = this.CheckMaxSize(data);
            
            for (int i = 0; i < max; i++)
            {
                value = 0.0;
                
                for (int j = 0; j < data.size(); j++)
                {
                    if (this.TryGetValue(data, j, i) <= 0.0)
                    {
                        value += this.TryGetValue(data, j, i);
                    }
                }
                
                if (value < col_val)
                {
                    col_val = value;
                }
            }
            
            double tmp = col_val;
            return tmp;
        }
    }
}
