using elmevio.reportschema;
using java.lang;

namespace elmevio.sybelia.chart.layout.impl
{
    /// <summary>
    /// Static sizing, colour and formatting helpers for chart layout; sizes are long logical units.
    /// </summary>
    public class VCLayoutHelper
    {
        ///
        /// Scale pivot to fit into bounds.
        /// 
        /// <param name="vw"> pivot width
        /// 
        ///  </param>
        /// <param name="vh"> pivot height
        /// 
        ///  </param>
        /// <param name="bounds"> bounds
        /// 
        ///  </param>
        /// <returns> scaled pivot
        /// 
        ///  </returns>
        public static elmevio.sybelia.chart.types.Dim scaleToFit(long vw, long vh, elmevio.sybelia.chart.types.Dim bounds)
        {
            long bw = bounds.getW();
            long bh = bounds.getH();

            // Width is fitted first, keeping the aspect ratio; the height step then rescales the
            // already adjusted width. Example: 400x200 into 200x50 becomes 200x100, then 100x50.
            if (vw > bw)
            {
                // The double cast keeps the ratio from integer truncation before multiplying.
                vh = (long)(vh * (double)bw / vw);
                vw = bw;
            }

            if (vh > bh)
            {
                vw = (long)(vw * (double)bh / vh);
                vh = bh;
            }

            return elmevio.sybelia.chart.types.Dim.create(vw, vh);
        }

        ///
        /// Scale and copy pivot to fit into bounds.
        /// 
        /// <param name="vw"> pivot width
        /// 
        ///  </param>
        /// <param name="vh"> pivot height
        /// 
        ///  </param>
        /// <param name="bounds"> bounds
        /// 
        ///  </param>
        /// <returns> scaled pivot
        /// 
        ///  </returns>
        public static elmevio.sybelia.chart.types.Dim cropToFit(long vw, long vh, elmevio.sybelia.chart.types.Dim bounds)
        {
            long bw = bounds.getW();
            long bh = bounds.getH();

            // Only width overflow keeps the aspect ratio; height overflow is simply clipped to the
            // bound, so the result may be distorted.
            if (vw > bw)
            {
                vh = (long)(vh * (double)bw / vw);
                vw = bw;
            }

            if (vh > bh)
            {
                vh = bh;
            }

            return elmevio.sybelia.chart.types.Dim.create(vw, vh);
        }

        ///
        /// Scales only X coordinate.
        /// 
        /// <param name="value"> value
        /// 
        ///  </param>
        /// <param name="xScale"> scaler for X coordinate
        /// 
        ///  </param>
        /// <returns> scaled X coordinate
        /// 
        ///  </returns>
        public static long scaleX(double value, elmevio.sybelia.chart.layout.impl.types.VCAxisScale xScale)
        {
            return ((long)(value * xScale.getScaleFactor()));
        }

        ///
        /// Scales only Y coordinate.
        /// 
        /// <param name="value"> value
        /// 
        ///  </param>
        /// <param name="yScale"> scaler for Y coordinate
        /// 
        ///  </param>
        /// <returns> scaled y coordinate
        /// 
        ///  </returns>
        public static long scaleY(double value, elmevio.sybelia.chart.layout.impl.types.VCAxisScale yScale)
        {
            return ((long)(value * yScale.getScaleFactor()));
        }

        ///
        /// Converts chart serie color to color.
        /// 
        /// <param name="serieColor"> series color attribute
        /// 
        /// 
        ///  </param>
        /// <returns> color of serie
        /// 
        ///  </returns>
        public static string convertSerieColor(elmevio.reportschema.document.RSChartSerieColor serieColor, int ix)
        {
            if (serieColor.isDefault())
            {
                return getDefaultColor(ix);
            }
            else if (serieColor.isCustom())
            {
                return serieColor.asCustom();
            }
            else
            {
                throw ocean.common.Err.errM(serieColor);
            }
        }

        /// <summary>
        /// Palette repeats every 25 series; indexes 5 and 14 share a colour, as do 2 and 23. A
        /// negative index gives a negative remainder and falls to the default case.
        /// </summary>
        public static string getDefaultColor(int ix)
        {
            int i = ix % 25;
            switch (i)
            {
                case 0:
                    return "#00BFFF";//deepskyblue
                case 1:
                    return "#FFD700";//gold
                case 2:
                    return "#9ACD32";//yellowgreen
                case 3:
                    return "#DC143C";//crimson
                case 4:
                    return "#FF6347";//tomato
                case 5:
                    return "#1E90FF";//dodgerblue
                case 6:
                    return "#DAA520";//goldenrod
                case 7:
                    return "#BA55D3";//mediumorchid
                case 8:
                    return "#C18D13";//gold+red...orange
                case 9:
                    return "#6495ED";//cornflowerblue
                case 10:
                    return "#7FFF00";//chartreuse
                case 11:
                    return "#D2691E";//chocolate
                case 12:
                    return "#8B008B";//darkmagenta
                case 13:
                    return "#008000";//green
                case 14:
                    return "#1E90FF";//dodgerblue
                case 15:
                    return "#ADFF2F";//greenyellow
                case 16:
                    return "#ADD8E6";//lightblue
                case 17:
                    return "#E0FFFF";//lightcyan
                case 18:
                    return "#87CEFA";//lightskyblue
                case 19:
                    return "#66CDAA";//mediumaquamarine
                case 20:
                    return "#2D8B57";//seagreen
                case 21:
                    return "#4682B4";//steelblue
                case 22:
                    return "#40E0D0";//turqoise
                case 23:
                    return "#9ACD32";//yellow+green...yellowgreen
                default:
                    return "#FFB6C1";//lightpink
            }
        }

        /// <summary>
        /// Layouts label and optionaly fit its text to fit into label width. 
        /// Text move with decreasing of its font size.
        /// </summary>
        /// <param name="ldim"> </param>
        /// <param name="tm"> </param>
        /// <param name="rsLabel"> </param>
        /// <param name="align"> </param>
        /// <param name="autoScale">
        /// @return  </param>
        public static elmevio.sybelia.chart.types.VCLabel layoutLabel(elmevio.sybelia.chart.types.Dim ldim, TextMetrics tm, elmevio.reportschema.document.RSChartLabel rsLabel, elmevio.sybelia.chart.layout.impl.types.Align align, bool autoScale)
        {
            bool fit = true;
            // fit is always true, so this is true only when autoScale is false.
            bool fitToWidth = autoScale != fit;
            string txt = rsLabel.getText();
            elmevio.reportschema.document.RSFont font = rsLabel.getFont();
            elmevio.sybelia.chart.types.VCLabel label;
            if (autoScale)
            {
                label = VCTextLayouter.layoutToFit(ldim, txt, font, align, tm, fitToWidth);
            }
            else
            {
                label = VCTextLayouter.layout(ldim, txt, font, align, tm, fitToWidth);
            }
            return label;
        }

        /// <summary>
        /// Creates shadow if shadow is visible.
        /// </summary>
        /// <param name="x"> </param>
        /// <param name="y"> </param>
        /// <param name="w"> </param>
        /// <param name="h"> </param>
        /// <param name="shadowLineThickness"> </param>
        /// <param name="fill">
        /// @return </param>
        public static elmevio.sybelia.chart.types.VCShadow tryCreateShadowRect(long x, long y, long w, long h, long shadowLineThickness, elmevio.reportschema.document.RSAreaFill fill)
        {
            // A shadow is skipped only when both the border line and a plain-colour background are
            // transparent; gradient and image backgrounds always count as visible.
            bool isLineNotVisibled = false;
            bool isBgNotVisibled = false;
            elmevio.reportschema.@base.RSBorderLine fillBorder = fill.getBorderLine();
            elmevio.reportschema.@base.Color c = fillBorder.getColor();
            if (c.isTransparent())
            {
                isLineNotVisibled = true;
            }
            else if (!(c.isColor()))
            {
                throw ocean.common.Err.errM(c);
            }

            elmevio.reportschema.document.RSChartBackground background = fill.getBackground();
            if (background.isColor())
            {
                c = background.asColor();
                if (c.isTransparent())
                {
                    isBgNotVisibled = true;
                }
                else if (!(c.isColor()))
                {
                    throw ocean.common.Err.errM(c);
                }
            }
            else if ((!background.isGradient()) && (!background.isImage()))
            {
                throw ocean.common.Err.errM(background);
            }

            elmevio.sybelia.chart.types.VCShadow shadow;
            if (isBgNotVisibled && isLineNotVisibled)
            {
                shadow = null;
            }
            else
            {
                // The offset follows the smaller side, so a thin box loses its offset via
                // getShadow's threshold.
                long shadowSize = VCLayouterConfig.getShadow(System.Math.Min(w, h));
                elmevio.reportschema.@base.RSBorderLine shadowBorderStyle = elmevio.reportschema.@base.RSBorderLine.create(elmevio.reportschema.@base.LineStyle.createSolid(), elmevio.reportschema.@base.LengthHelper.createLogPx(shadowLineThickness), elmevio.reportschema.@base.Color.createColor(VCLayouterConfig.getShadowColor()));
                // Lines are shifted by half the thickness so the stroke sits outside the
                // rectangle's edge; the offset shortens each line at its start.
                elmevio.sybelia.chart.types.Line bottom = elmevio.sybelia.chart.types.Line.create(x + shadowSize, y + h + shadowLineThickness / 2, x + w + shadowLineThickness / 2, y + h + shadowLineThickness / 2, shadowBorderStyle);
                elmevio.sybelia.chart.types.Line right = elmevio.sybelia.chart.types.Line.create(x + w + shadowLineThickness / 2, y + shadowSize, x + w + shadowLineThickness / 2, y + h + shadowLineThickness / 2, shadowBorderStyle);

                shadow = elmevio.sybelia.chart.types.VCShadow.create(right, bottom);
            }
            return shadow;
        }

        /// <summary>
        /// Gets ChartData size or 0 if ChartData is Error.
        /// </summary>
        /// <param name="opt">
        /// @return </param>
        public static int getDataSize(elmevio.sybelia.chart.intf.types.desc.ChartDataOpt opt)
        {
            int size;
            if (opt.isData())
            {
                elmevio.sybelia.chart.intf.types.desc.ChartData data = opt.asData();
                // Counts data entries, whereas getSeriesSize counts x labels; an error result
                // counts as 0 for both.
                size = data.getData().size();
            }
            else if (opt.isError())
            {
                size = 0;
            }
            else
            {
                throw ocean.common.Err.errM(opt);
            }
            return size;
        }

        /// <summary>
        /// Gets X element count or 0 if ChartData is Error.
        /// </summary>
        /// <param name="opt">
        /// @return </param>
        public static int getSeriesSize(elmevio.sybelia.chart.intf.types.desc.ChartDataOpt opt)
        {
            int size;
            if (opt.isData())
            {
                size = opt.asData().getXLabels().size();
            }
            else if (opt.isError())
            {
                size = 0;
            }
            else
            {
                throw ocean.common.Err.errM(opt);
            }
            return size;
        }

        /// <summary>
        /// Returns the multiplier for rounding: 3 decimals above 1, 4 above 0.1, otherwise 100
        /// times ten per leading zero after the point.
        /// </summary>
        private static double getPrecision(double value)
        {
            double precision;
            if (java.lang.Math.abs(value) > 1)
            {
                precision = 1000;
            }
            else if (java.lang.Math.abs(value) > 0.1)
            {
                precision = 10000;
            }
            else
            {
                // Fixed-point text, as Double.toString turns to scientific notation below 10^-3;
                // sixteen places keep the multiplier within a long.
                string number = value.ToString("F16", System.Globalization.CultureInfo.InvariantCulture);
                int comma = number.IndexOf('.');
                long zeros = 100;
                for (int i = comma + 1; i < number.Length; i++)
                {
                    if (number[i] != '0')
                    {
                        break;
                    }
                    zeros = zeros * 10;
                }
                precision = zeros;
            }
            return precision;
        }

        /// <summary>
        /// Converts scale value to string by using maximum of two decimal numbers.
        /// </summary>
        /// <param name="value">
        /// @return </param>
        public static string convert(double value)
        {
            string rs;
            if (value == 0)
            {
                rs = "0";
            }
            else
            {
                double precision = getPrecision(value);
                // Rounds to the chosen precision, e.g. 1.23456 * 1000 = 1235 / 1000 gives "1.235".
                string scaleNumber = java.lang.Double.toString(java.lang.Math.round(value * precision) / precision);
                int comma = scaleNumber.IndexOf('.');
                // Trailing zeros are stripped only after a decimal point and without an exponent,
                // so "100" and "1.0E10" stay intact while "2.50" becomes "2.5" and "3.0" becomes "3".
                if (comma != -1 && scaleNumber.IndexOf('E') == -1)
                {
                    while (scaleNumber.EndsWith("0"))
                    {
                        scaleNumber = scaleNumber.Substring(0, scaleNumber.Length - 1);
                    }
                    if (scaleNumber.EndsWith("."))
                    {
                        scaleNumber = scaleNumber.Substring(0, scaleNumber.Length - 1);
                    }
                }

                rs = scaleNumber;
            }
            return rs;
        }

        /// <summary>
        /// Quantify scale to avaiable interval.
        /// </summary>
        /// <param name="value"> current value </param>
        /// <param name="unit">
        /// @return </param>
        public static double quantify(double value, double unit)
        {
            double rs = value;
            // Rounds away from zero to a multiple of unit for positive values, e.g. 23 with unit
            // 10 gives 30, and exact multiples stay unchanged.
            int units = (int)(java.lang.Math.floor(value / unit));
            if ((value / unit) - units != 0)
            {
                // Negative values round down, away from zero, e.g. -23 with unit 10 gives -30; a
                // positive value below one unit gives one unit, e.g. 0.5 with unit 1 gives 1.
                rs = units < 0.0 ? unit * units : unit * (units + 1);
            }
            return rs;
        }

        public static elmevio.sybelia.chart.types.FillColor createFillRect(elmevio.reportschema.document.RSChartSerie s, int serieNr)
        {
            string color = convertSerieColor(s.getFillColor().getColor(), serieNr);
            elmevio.sybelia.chart.types.FillColor fill;
            if (s.getFillColor().getIsAlpha())
            {
                fill = elmevio.sybelia.chart.types.FillColor.createAlphaColor(elmevio.sybelia.chart.types.AlphaColor.create(color, VCLayouterConfig.getDefAlpha()));
            }
            else
            {
                fill = elmevio.sybelia.chart.types.FillColor.createColor(color);
            }

            return fill;
        }

        public static elmevio.sybelia.chart.types.FillColor createFillColor(bool isAlpha, int serieNr)
        {
            string color = getDefaultColor(serieNr);
            elmevio.sybelia.chart.types.FillColor fill;
            if (isAlpha)
            {
                int alpha = VCLayouterConfig.getDefAlpha();
                fill = elmevio.sybelia.chart.types.FillColor.createAlphaColor(elmevio.sybelia.chart.types.AlphaColor.create(color, alpha));
            }
            else
            {
                fill = elmevio.sybelia.chart.types.FillColor.createColor(color);
            }
            return fill;
        }

        /// <summary>
        /// Gets line thickness. By Document specification if LineStyle is NONE then thickness is 0.
        /// </summary>
        /// <param name="chartBorder">
        /// @return </param>
        public static long getLineThickness(elmevio.reportschema.@base.RSBorderLine chartBorder)
        {
            // NONE gives 0 even when a thickness is set; any style not listed throws.
            elmevio.reportschema.@base.LineStyle lineStyle = chartBorder.getLineStyle();
            long thickness;

            if (lineStyle.isNone())
            {
                thickness = 0;
            }
            else if (lineStyle.isDashed() || lineStyle.isDotdash() || lineStyle.isDotted() || lineStyle.isSolid())
            {
                thickness = elmevio.reportschema.@base.LengthHelper.calcLogPx(chartBorder.getThickness());
            }
            else
            {
                throw ocean.common.Err.err();
            }
            return thickness;
        }
    }
}
