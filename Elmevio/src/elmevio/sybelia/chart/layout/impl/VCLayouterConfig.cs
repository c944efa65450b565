/*
 * Holds the chart layout tuning values and turns them into concrete sizes, mostly by multiplying a
 * chart, legend or data-region size by a fixed fraction and truncating to a long. Every value is a
 * constant or a static readonly field, so no call order matters and the methods share no changing
 * state. Besides the size getters, it builds fills for grid walls and depth lines, resizes
 * shadows, and builds the font for the "more data" label. VCLayoutHelper reads getShadow,
 * getShadowColor and getDefAlpha from here when it makes shadows and series fills.
 */
using elmevio.reportschema;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.layout.impl
{
    public class VCLayouterConfig
    {
        /// <summary>
        /// getMaxLegendW subtracts two legend margins from this fraction, giving 0.3 - 2 * 0.02 =
        /// 0.26; a 10000 wide chart gets a legend of at most 2600.
        /// </summary>
        private const double MAX_LEGEND_W = 0.3;
        private const double MAX_LEGEND_H = 0.9;
        private const double DEF_LEGEND_PICT_SIZE = 0.05;
        private const double DEF_LEGEND_PICT_MARGIN = 0.5;
        private const double DEF_LEGEND_MARGIN = 0.02;
        /// <summary>
        /// getMaxTitleH and getDefTitleH also subtract two title margins: the max is 0.5 - 0.04 =
        /// 0.46 of the chart height, and the default is 0.2 - 0.04 = 0.16.
        /// </summary>
        private const double MAX_TITLE_H = 0.5;
        private const double DEF_TITLE_H = 0.2;
        private const double DEF_TITLE_MARGIN = 0.02;
        private const double DEF_REGION_MARGIN = 0.01;
        private const double MAX_AXISLABEL_H = 0.2;
        private const double MAX_X_AXISVALUES_H = 0.4;
        private const double MAX_Y_AXISVALUES_W = 0.15;
        private const double DEF_AXIS_SIZE = 0.03;
        /// <summary>
        /// Because this is 0.0, getDefArrowSize returns 0 for any axis length.
        /// </summary>
        private const double DEF_AXISARROW_SIZE = 0.0;
        private const int DEF_Y_UNITS_COUNT = 10;

        //depth
        private const double DEF_DEPTH = 0.1;
        //pie
        private const double DEF_PIE_DATA_REGION_MARGIN_X = 0.1;
        private const double DEF_PIE_DATA_REGION_MARGIN_Y = 0.01;

        /// <summary>
        /// Public font size bounds in points; the preferred size of 8 lies inside the 4 to 32
        /// range.
        /// </summary>
        public const int MAX_LABEL_FONT_SIZE = 32;
        public const int MIN_LABEL_FONT_SIZE = 4;
        public const int PREFERED_LABEL_FONT_SIZE = 8;

        //bar
        private const double DEF_BAR_X_DEPTH = 0.4;
        /// <summary>
        /// The bar depth getters clamp a per-item depth between these min and max fractions of the
        /// data region.
        /// </summary>
        private const double DEF_BAR_MAX_X_DEPTH = 0.06;
        private const double DEF_BAR_Y_DEPTH = 0.4;
        private const double DEF_BAR_MIN_X_DEPTH = 0.01;
        private const double DEF_BAR_MAX_Y_DEPTH = 0.06;
        private const double DEF_BAR_MIN_Y_DEPTH = 0.01;

        //line
        private const double DEF_LINE_MAX_X_DEPTH = 0.3;
        private const double DEF_LINE_MAX_Y_DEPTH = 0.3;
        private const double DEF_LINE_X_DEPTH = 0.03;
        private const double DEF_LINE_Y_DEPTH = 0.03;

        //colors
        private const int CHART_ALPHA = 150;
        private const string DATA_AREA_GRID_COLOR = "#DCDCDC"; // Gainsboro
        private const int DATA_AREA_GRID_ALPHA = 180;

        //shadow
        private const double DEF_SHADOW_SIZE = 0.01;

        //legend
        private const double DEF_LEGEND_POS_LINE_THICKNESS = 1.0;

        //ismoredata label
        private const string MORE_DATA = "{...}";
        private const double MORE_DATA_MARGIN = 0.02;
        private const double MORE_DATA_SIZE = 0.05;

        private const string SHADOW_COLOR = "#999999";
        /// <summary>
        /// Unlike the other sizes, this is an absolute offset, not a fraction; getShadow returns it
        /// only when the rectangle is at least this large.
        /// </summary>
        private const long SHADOW = 3000;

        //maximum y-axis unit count
        public const int MAX_Y_AXIS_UNIT_COUNT = 1000;

        //font
        private const string DEFAULT_FONTNAME = "Arial";
        /// <summary>
        /// Passed as the second length argument to RSFont.create in getIsMoreDataLabelFont.
        /// </summary>
        private static readonly Length DEFAULT_DENSITY = LengthHelper.createPt(10);
        private static readonly Color DEFAULT_FONTCOLOR = Color.createColor("#000000");
        private static readonly Color DEFAULT_BGCOLOR = Color.createTransparent();
        private static readonly Underline DEFAULT_UNDERLINE = Underline.NONE;
        private static readonly Strike DEFAULT_STRIKE = Strike.NONE;
        private static readonly SubSup DEFAULT_SUBSUP = SubSup.createNone();
        private static readonly Shade DEFAULT_SHADE = Shade.SOLID;

        public static string getShadowColor()
        {
            return SHADOW_COLOR;
        }

        /// <summary>
        /// The bottom line's style gets the new thickness, and that same style is then set on both
        /// lines, so the right line takes the bottom's style rather than keeping its own. The
        /// setters' results are reassigned, and a new shadow is built from the two lines.
        /// </summary>
        public static elmevio.sybelia.chart.types.VCShadow changeShadowSize(elmevio.sybelia.chart.types.VCShadow shadow, long newSize)
        {
            elmevio.sybelia.chart.types.Line bottom = shadow.getBottom();
            elmevio.reportschema.@base.RSBorderLine bottomStyle = bottom.getLineStyle();
            bottomStyle = bottomStyle.setThickness(elmevio.reportschema.@base.LengthHelper.createLogPx(newSize));
            bottom = bottom.setLineStyle(bottomStyle);

            elmevio.sybelia.chart.types.Line right = shadow.getRight();
            right = right.setLineStyle(bottomStyle);

            return elmevio.sybelia.chart.types.VCShadow.create(right, bottom);
        }

        /// <summary>
        /// VCLayoutHelper passes the smaller side of the rectangle: a side of 2000 gives 0, so
        /// there is no shadow offset, while 5000 gives 3000.
        /// </summary>
        public static long getShadow(long rectSize)
        {
            if (SHADOW > rectSize) return 0;
            return SHADOW;
        }

        public static long getDefPieDataMarginX(long chartw)
        {
            return ((long)(chartw * DEF_PIE_DATA_REGION_MARGIN_X));
        }

        public static long getDefPieDataMarginY(long charth)
        {
            return ((long)(charth * DEF_PIE_DATA_REGION_MARGIN_Y));
        }

        /// <summary>
        /// Example: chartW 10000 gives (long)(10000 * 0.26) = 2600.
        /// </summary>
        public static long getMaxLegendW(long chartW)
        {
            return ((long)(chartW * (MAX_LEGEND_W - 2 * DEF_LEGEND_MARGIN)));
        }

        public static long getMaxLegendH(long chartH)
        {
            return ((long)(chartH * MAX_LEGEND_H));
        }

        /// <summary>
        /// The picture is 5% of the legend element width, and getDefLegendPicMargin takes half of
        /// that: a width of 2000 gives a picture of 100 and a margin of 50.
        /// </summary>
        public static long getDefLegendPicSize(long legendElemW)
        {
            return ((long)(legendElemW * DEF_LEGEND_PICT_SIZE));
        }

        public static long getDefLegendPicMargin(long pictSize)
        {
            return ((long)(pictSize * DEF_LEGEND_PICT_MARGIN));
        }

        public static long getDefLegendMargin(long chartW)
        {
            return ((long)(chartW * DEF_LEGEND_MARGIN));
        }

        /// <summary>
        /// The full chart width less a title margin on each side, so 0.96 of chartW.
        /// </summary>
        public static long getDefTitleW(long chartW)
        {
            return ((long)(chartW * (1.0 - 2 * DEF_TITLE_MARGIN)));
        }

        public static long getMaxTitleH(long chartH)
        {
            return ((long)(chartH * (MAX_TITLE_H - 2 * DEF_TITLE_MARGIN)));
        }

        public static long getDefTitleH(long chartH)
        {
            return ((long)(chartH * (DEF_TITLE_H - 2 * DEF_TITLE_MARGIN)));
        }

        public static long getDefTitleMargin(long chartSize)
        {
            return ((long)(chartSize * DEF_TITLE_MARGIN));
        }

        public static long getDefRegionMargin(long chartSize)
        {
            return ((long)(chartSize * DEF_REGION_MARGIN));
        }

        public static long getShadowLineSize(long rectSize)
        {
            return (long)(rectSize * DEF_SHADOW_SIZE);
        }


        public static long getMaxAxisLabelH(long dataRgnSize)
        {
            return ((long)(dataRgnSize * MAX_AXISLABEL_H));
        }

        public static long getMaxXAxisValuesH(long dataRgnSize)
        {
            return ((long)(dataRgnSize * MAX_X_AXISVALUES_H));
        }


        public static long getMaxYAxisValuesW(long dataRgnSize)
        {
            return ((long)(dataRgnSize * MAX_Y_AXISVALUES_W));
        }


        public static long getDefAxisSize(long dataRgnSize)
        {
            return ((long)(dataRgnSize * DEF_AXIS_SIZE));
        }


        public static long getDefArrowSize(long axisLength)
        {
            return ((long)(axisLength * DEF_AXISARROW_SIZE));
        }


        /// <summary>
        /// Multiplying by 1.0 and casting back returns the given length.
        /// </summary>
        public static long getAvailableAxisLength(long axisLength)
        {
            return ((long)(axisLength * 1.0));
        }

        public static int getDefYUnitCount()
        {
            return DEF_Y_UNITS_COUNT;
        }


        public static long getDefDepth(long dataRgnSize)
        {
            return ((long)(dataRgnSize * DEF_DEPTH));
        }


        /// <summary>
        /// dataRgnSize / dataSize is integer division, done before the multiply, and a dataSize of
        /// 0 throws DivideByZeroException. Example: for a region of 1000 and 4 items, 250 * 0.4 =
        /// 100, then max(100, 10) = 100, then min(100, 60) = 60. For 50 items, 20 * 0.4 = 8 is
        /// raised to the minimum of 10.
        /// </summary>
        public static long getDefBarXDepth(long dataRgnSize, int dataSize)
        {
            long xDepth = (long)(java.lang.Math.max(dataRgnSize / dataSize * DEF_BAR_X_DEPTH, dataRgnSize * DEF_BAR_MIN_X_DEPTH));
            return (long)(java.lang.Math.min(xDepth, dataRgnSize * DEF_BAR_MAX_X_DEPTH));
        }


        public static long getDefBarYDepth(long dataRgnSize, int dataSize)
        {
            long yDepth = (long)(java.lang.Math.max(dataRgnSize / dataSize * DEF_BAR_Y_DEPTH, dataRgnSize * DEF_BAR_MIN_Y_DEPTH));
            return (long)(java.lang.Math.min(yDepth, dataRgnSize * DEF_BAR_MAX_Y_DEPTH));
        }


        /// <summary>
        /// Depth grows linearly with dataSize up to a cap of 30% of the region. For a region of
        /// 1000, 5 items give 150, 20 items give 600, which is capped to 300, and 0 items give 0.
        /// </summary>
        public static long getDefLineXDepth(long dataRgnSize, int dataSize)
        {
            return (long)(java.lang.Math.min(dataRgnSize * DEF_LINE_X_DEPTH * dataSize, dataRgnSize * DEF_LINE_MAX_X_DEPTH));
        }


        public static long getDefLineYDepth(long dataRgnSize, int dataSize)
        {
            return (long)(java.lang.Math.min(dataRgnSize * DEF_LINE_Y_DEPTH * dataSize, dataRgnSize * DEF_LINE_MAX_Y_DEPTH));
        }

        public static int getDefAlpha()
        {
            return CHART_ALPHA;
        }

        ///
        /// Gets grid wall fill.
        /// 
        /// <param name="wall"> </param>
        /// <returns> fill color </returns>
        public static elmevio.sybelia.chart.types.FillColor getGridWallFill(elmevio.reportschema.document.RSChartGridWall wall)
        {
            // A transparent wall color gives a transparent fill whatever isAlpha says. A solid
            // color uses the grid alpha of 180 only when isAlpha is set, and any other color kind
            // throws through Err.errM.
            elmevio.reportschema.document.RSChartWallColor wallColor = wall.getFillColor();
            bool isAlpha = wallColor.getIsAlpha();
            elmevio.reportschema.@base.Color color = wallColor.getColor();
            elmevio.sybelia.chart.types.FillColor fill;
            if (color.isTransparent())
            {
                fill = elmevio.sybelia.chart.types.FillColor.createTransparent();
            }
            else if (color.isColor())
            {
                if (isAlpha)
                {
                    fill = elmevio.sybelia.chart.types.FillColor.createAlphaColor(elmevio.sybelia.chart.types.AlphaColor.create(color.asColor(), DATA_AREA_GRID_ALPHA));
                }
                else
                {
                    fill = elmevio.sybelia.chart.types.FillColor.createColor(color.asColor());
                }
            }
            else
            {
                throw ocean.common.Err.errM(color);
            }
            return fill;
        }

        public static Length getDefaultLegendPosLineThickness()
        {
            return LengthHelper.createPt(DEF_LEGEND_POS_LINE_THICKNESS);
        }


        public static string getIsMoreDataLabel()
        {
            return MORE_DATA;
        }

        ///
        /// Gets height of is more data label visualization.
        /// 
        /// <param name="xAxisY"> position of x axis </param>
        /// <param name="labelHeight"> height of label </param>
        /// <param name="dataRgnSize"> heigth of data region </param>
        /// <returns> y position of label visualization </returns>
        public static long getIsMoreDataLabelYPos(long xAxisY, long labelHeight, long dataRgnSize)
        {
            // The label sits above the x axis by its own height plus 2% of the data region: xAxisY
            // 5000, labelHeight 400 and a region of 10000 give 5000 - 400 - 200 = 4400.
            return ((long)(xAxisY - labelHeight - dataRgnSize * MORE_DATA_MARGIN));
        }

        ///
        /// Gets height and width of is more data label visualization.
        /// 
        /// <param name="dataRgnSize"> data region height </param>
        /// <returns> height and width of is more data label </returns>
        public static long getIsMoreDataLabelSize(long dataRgnSize)
        {
            return (long)(dataRgnSize * MORE_DATA_SIZE);
        }

        
        public static elmevio.sybelia.chart.types.FillColor createLineWithDepthFill(elmevio.reportschema.@base.Color color, bool isAlpha)
        {
            // A transparent color leaves this white default in place, so the result is a white
            // fill, with CHART_ALPHA if isAlpha is set, and not a transparent fill.
            string rgbColor = "#FFFFFF";
            if (color.isTransparent())
            {
            }
            else if (color.isColor())
            {
                rgbColor = color.asColor();
            }
            else
            {
                throw ocean.common.Err.errM(color);
            }
            elmevio.sybelia.chart.types.FillColor fill;
            if (isAlpha)
            {
                fill = elmevio.sybelia.chart.types.FillColor.createAlphaColor(elmevio.sybelia.chart.types.AlphaColor.create(rgbColor, CHART_ALPHA));
            }
            else
            {
                fill = elmevio.sybelia.chart.types.FillColor.createColor(rgbColor);
            }
            return fill;
        }

        public static elmevio.reportschema.document.RSFont getIsMoreDataLabelFont(long labelSize)
        {
            // The label size is converted to points and rounded to a whole point before it is
            // turned back into a length, so the font size is always an integral point value.
            elmevio.reportschema.@base.Length preferedLenght = LengthHelper.createPt(java.lang.Math.round(LengthHelper.calcPt(labelSize)));
            elmevio.reportschema.document.RSFont labelFont = elmevio.reportschema.document.RSFont.create(DEFAULT_FONTNAME, preferedLenght, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
            return labelFont;
        }
    }
}
