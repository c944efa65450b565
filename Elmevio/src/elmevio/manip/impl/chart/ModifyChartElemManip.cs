/*
 * Applies a style change to one element of a chart stored in a report and returns the updated
 * report with a caret placed after the chart. doChangeChartElemStyle finds the chart through the
 * place's content pointer and position, picks one private modifier by the kind of chart element
 * pointer, and writes the rebuilt chart back into the same content slot. The modifiers share a few
 * helpers: modifyFont, modifyBorderLine and modifyChartAreaFill merge only the non-null parts of
 * the ChartStyleModify into the existing values. Every setter's return value is assigned back, so
 * changes travel through the returned objects, with each layer (label, axis, axes, chart) rebuilt
 * from the inside out.
 */
using System;
using ocean.common;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.types;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.err;
using elmevio.manip.impl.common;
using elmevio.manip.impl.helpers;
using elmevio.reportschema.@base;
using java.lang;
using Boolean = java.lang.Boolean;

namespace elmevio.manip.impl.chart
{

    public class ModifyChartElemManip
    {
        /// <summary>
        /// Resolves the chart, dispatches on the element pointer, then replaces the chart in its
        /// content and rebuilds the report. It throws ManipErrors.inconsistentSchema when the
        /// pointer matches none of the listed kinds. A border pointer matches but leaves the chart
        /// as it was, so the content is still rewritten, holding an unchanged chart.
        /// </summary>
        public static NewManipResult doChangeChartElemStyle(ReportSchema report, RSChartElemPlace rsChartElemPlace, ChartStyleModify chartModify)
        {
            int chartPos = 0;
            // The caret's prefix addresses the content that holds the chart. It is used both to
            // build the ContentManip and to write the changed content back into the report; only
            // its suffix is replaced at the end.
            RSCaret rsCaret = ChartManipUtils.buildCaret(rsChartElemPlace);
            RSReportContPtr contentPtr = rsChartElemPlace.getChartPtr().getContent();
            chartPos = rsChartElemPlace.getChartPtr().getPos();
            RSContent content = ReportManip.getContent(report, contentPtr);
            // chartPos is the chart's index inside that content. The same index is passed to
            // replaceContentElem below, so the chart is swapped in place rather than inserted.
            RSChart chart = ChartManipUtils.getChart(content, chartPos);

            ChartElemPtr chartElemPtr = rsChartElemPlace.getChartElemPtr();
            // The first matching kind wins; each branch hands the chart to one modifier and keeps
            // the chart it returns.
            if (chartElemPtr.isTitle())
            {
                chart = modifyChartTitle(chart, chartModify);
            }
            else if (chartElemPtr.isSerie())
            {
                // A series pointer carries the series index, which selects the entry of the series
                // array to change.
                chart = modifyChartSerie(chart, chartModify, chartElemPtr.asSerie());
            }
            else if (chartElemPtr.isXValueLabels())
            {
                chart = modifyChartXValueLabes(chart, chartModify);
            }
            else if (chartElemPtr.isYValueLabels())
            {
                chart = modifyChartYValueLabes(chart, chartModify);
            }
            else if (chartElemPtr.isBackground())
            {
                chart = modifyChartBackground(chart, chartModify);
            }
            else if (chartElemPtr.isDataArea())
            {
                chart = modifyChartDataArea(chart, chartModify);
            }
            else if (chartElemPtr.isHGridStyle())
            {
                chart = modifyChartHGridStyle(chart, chartModify);
            }
            else if (chartElemPtr.isVGridStyle())
            {
                chart = modifyChartVGridStyle(chart, chartModify);
            }
            else if (chartElemPtr.isLegend())
            {
                chart = modifyChartLegend(chart, chartModify);
            }
            else if (chartElemPtr.isAxeX())
            {
                chart = modifyChartAxeX(chart, chartModify);
            }
            else if (chartElemPtr.isAxeY())
            {
                chart = modifyChartAxeY(chart, chartModify);
            }
            else if (chartElemPtr.isValueRange())
            {
                chart = modifyChartValueRange(chart, chartModify);
            }
            else if (chartElemPtr.isAxeXLabel())
            {
                chart = modifyXAxisLabel(chart, chartModify);
            }
            else if (chartElemPtr.isAxeYLabel())
            {
                chart = modifyYAxisLabel(chart, chartModify);
            }
            else if (chartElemPtr.isVGridWall())
            {
                chart = modifyChartVGridWall(chart, chartModify);
            }
            else if (chartElemPtr.isHGridWall())
            {
                chart = modifyChartHGridWall(chart, chartModify);
            }
            else if (chartElemPtr.isBorder())
            {
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }

            ContentManip contentManip = new ContentManip(content, rsCaret.getPrefix());

            contentManip.replaceContentElem(RSContentElem.createChart(chart), chartPos);

            // The report is rebuilt with the new content at the caret prefix. The caret suffix
            // points at the end of the element at chartPos in the new content, so the caret lands
            // just after the modified chart.
            NewManipResult result = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, rsCaret.getPrefix(), contentManip.getResult()), contentManip.getShape(),
                                                                rsCaret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(contentManip.getResult(), chartPos)));
            return result;
        }



        /// <summary>
        /// Applies the axis-label change to the X axis and writes the rebuilt axis back through the
        /// axes object into the chart.
        /// </summary>
        private static RSChart modifyXAxisLabel(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartAxe axis = chart.getAxes().getX();
            axis = modifyAxisLabelStyle(axis, chartModify);
            chart = chart.setAxes(chart.getAxes().setX(axis));
            return chart;

        }

        /// <summary>
        /// Same steps as modifyXAxisLabel, on the Y axis.
        /// </summary>
        private static RSChart modifyYAxisLabel(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartAxe axis = chart.getAxes().getY();
            axis = modifyAxisLabelStyle(axis, chartModify);
            chart = chart.setAxes(chart.getAxes().setY(axis));
            return chart;

        }

        /// <summary>
        /// The font change comes from the text style's font modifier and the new text from
        /// tryGetModifyText; either may be null and is then skipped. The label is made visible in
        /// every case, so a style change on a hidden axis label also shows it.
        /// </summary>
        private static RSChartAxe modifyAxisLabelStyle(RSChartAxe axis, ChartStyleModify chartModify)
        {
            RSChartLabel label = axis.getLabel();

            RSStyleModifier textStyle = chartModify.tryGetModifyTextStyle();
            if (textStyle != null)
            {
                label = label.setFont(modifyFont(label.getFont(), textStyle.getFontStyle()));
                axis = axis.setLabel(label);
            }

            string text = chartModify.tryGetModifyText();
            if (text != null)
            {
                // When both changes are given, label already holds the new font, so setting the
                // text on it keeps both. With text only, label is still the axis's original label.
                axis = axis.setLabel(label.setText(text));
            }

            axis = axis.setLabelVisible(true);

            return axis;
        }


        /// <summary>
        /// Vertical and horizontal grid walls share modifyGridWall; only the getter and setter pair
        /// differs.
        /// </summary>
        private static RSChart modifyChartVGridWall(RSChart chart, ChartStyleModify chartModify)
        {
            chart = chart.setVGridWall(modifyGridWall(chart.getVGridWall(), chartModify));
            return chart;
        }



        private static RSChart modifyChartHGridWall(RSChart chart, ChartStyleModify chartModify)
        {

            chart = chart.setHGridWall(modifyGridWall(chart.getHGridWall(), chartModify));
            return chart;
        }

        /// <summary>
        /// A requested wall background is rebuilt from its color and alpha flag, not stored as
        /// passed. The wall's line style is then merged with any border-line change.
        /// </summary>
        private static RSChartGridWall modifyGridWall(RSChartGridWall wall, ChartStyleModify chartModify)
        {
            RSChartWallColor wallBackground = chartModify.tryGetModifyWallBackground();
            if (wallBackground != null)
            {
                wall = wall.setFillColor(RSChartWallColor.create(wallBackground.getColor(), wallBackground.getIsAlpha()));
            }
            wall = wall.setLineStyle(modifyBorderLine(wall.getLineStyle(), chartModify));
            return wall;
        }

        /// <summary>
        /// Replaces the chart's value range as a whole when a range is supplied; otherwise the
        /// chart is returned unchanged.
        /// </summary>
        private static RSChart modifyChartValueRange(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartRange range = chartModify.tryGetModifyRange();
            if (range != null)
            {
                chart = chart.setValueRange(range);
            }
            return chart;
        }

        /// <summary>
        /// Grid line styles are stored on the data area, so the data area is rebuilt and set back
        /// on the chart.
        /// </summary>
        private static RSChart modifyChartHGridStyle(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartDataArea dataArea = chart.getDataArea();
            RSBorderLine borderLine = dataArea.getHGridStyle();
            dataArea = dataArea.setHGridStyle(modifyBorderLine(borderLine, chartModify));
            chart = chart.setDataArea(dataArea);
            return chart;
        }

        private static RSChart modifyChartVGridStyle(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartDataArea dataArea = chart.getDataArea();
            RSBorderLine borderLine = dataArea.getVGridStyle();
            dataArea = dataArea.setVGridStyle(modifyBorderLine(borderLine, chartModify));
            chart = chart.setDataArea(dataArea);
            return chart;
        }

        /// <summary>
        /// Merges the text style's font modifier into the label font of series serieNr, which must
        /// index an existing series. The series is written back even when no text style is given.
        /// </summary>
        private static RSChart modifyChartSerieName(RSChart chart, ChartStyleModify chartModify, int serieNr)
        {
            RSChartSerieArray series = chart.getSeries();
            RSStyleModifier textStyle = chartModify.tryGetModifyTextStyle();

            RSChartSerie serie = series.get(serieNr);
            if (textStyle != null)
            {
              
                RSChartLabel label = serie.getLabel();
                RSFont f = modifyFont(label.getFont(), textStyle.getFontStyle());
                serie = serie.setLabel(label.setFont(f));
                
            }
            series = series.put(serieNr, serie);
            chart = chart.setSeries(series);
            return chart;
        }

        /// <summary>
        /// Merges the border-line change into the series line style. When a fill is requested, it
        /// is replaced by a new RSSerieStyle built from the requested color and alpha flag.
        /// </summary>
        private static RSChart modifyChartSerie(RSChart chart, ChartStyleModify chartModify, int serieNr)
        {
            RSChartSerieArray series = chart.getSeries();
         
            RSSerieStyle serieBackground = chartModify.tryGetModifySerieBackground();
            RSChartSerie serie = series.get(serieNr);
            RSBorderLine lineStyle = serie.getLineStyle();
            serie = serie.setLineStyle(modifyBorderLine(lineStyle, chartModify));
            if (serieBackground != null)
            {
                RSSerieStyle style = RSSerieStyle.create(serieBackground.getColor(), serieBackground.getIsAlpha());
                serie = serie.setFillColor(style);
               
            }
            
            series = series.put(serieNr, serie);
            chart = chart.setSeries(series);
            return chart;
        }

        /// <summary>
        /// The Y axis value labels have their own font (getValueLabelStyle), separate from the axis
        /// label; only the text style affects them.
        /// </summary>
        private static RSChart modifyChartYValueLabes(RSChart chart, ChartStyleModify chartModify)
        {
            RSStyleModifier textStyle = chartModify.tryGetModifyTextStyle();
            if (textStyle != null)
            {
                RSChartAxe Yaxis = chart.getAxes().getY();
                RSFont oldstyle = Yaxis.getValueLabelStyle();
                Yaxis = Yaxis.setValueLabelStyle(modifyFont(oldstyle, textStyle.getFontStyle()));
                RSChartAxes axes = chart.getAxes();
                axes = axes.setY(Yaxis);
                chart = chart.setAxes(axes);
            }
            return chart;
        }

        /// <summary>
        /// X-axis counterpart of modifyChartYValueLabes.
        /// </summary>
        private static RSChart modifyChartXValueLabes(RSChart chart, ChartStyleModify chartModify)
        {
            RSStyleModifier textStyle = chartModify.tryGetModifyTextStyle();

            if (textStyle != null)
            {
                RSChartAxe Xaxis = chart.getAxes().getX();
                RSFont oldstyle = Xaxis.getValueLabelStyle();
                Xaxis = Xaxis.setValueLabelStyle(modifyFont(oldstyle, textStyle.getFontStyle()));
                RSChartAxes axes = chart.getAxes();
                axes = axes.setX(Xaxis);
                chart = chart.setAxes(axes);
            }
            return chart;
        }

        /// <summary>
        /// Rebuilds the X axis through modifyChartAxis. Unlike modifyChartAxeY, it does not touch
        /// the value range.
        /// </summary>
        private static RSChart modifyChartAxeX(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe axe = axes.getX();
            axes = axes.setX(modifyChartAxis(axe, chartModify));
            chart = chart.setAxes(axes);
            return chart;
        }
        /// <summary>
        /// A text style changes the font of the axis label, the same label that
        /// modifyAxisLabelStyle edits. Any border-line change goes to the axis line. Label
        /// visibility is left as it is.
        /// </summary>
        private static RSChartAxe modifyChartAxis(RSChartAxe axis, ChartStyleModify chartModify)
        {
            RSStyleModifier textStyle = chartModify.tryGetModifyTextStyle();

            if (textStyle != null)
            {
                RSChartLabel lbl = axis.getLabel();
                RSFont f = modifyFont(lbl.getFont(), textStyle.getFontStyle());
                axis = axis.setLabel(lbl.setFont(f));
            }
            RSBorderLine borderLine = axis.getLineStyle();
            axis = axis.setLineStyle(modifyBorderLine(borderLine, chartModify));
            return axis;
        }

        /// <summary>
        /// Merges a border-line change field by field: style, thickness and color are each applied
        /// only when the modifier supplies them. For example, a change carrying only a color keeps
        /// the existing style and thickness and replaces the color. With no border change at all,
        /// line is returned as given.
        /// </summary>
        private static RSBorderLine modifyBorderLine(RSBorderLine line, ChartStyleModify chartModify)
        {
            
            RSStyleBorderLine _borderStyle = chartModify.tryGetModifyBorderLine();
            if (_borderStyle != null)
            {
                LineStyle lineStyle = _borderStyle.tryGetLineStyle();
                Length thisckness = _borderStyle.tryGetThisckness();
                Color color = _borderStyle.tryGetColor();
                if (lineStyle != null) line = line.setLineStyle(lineStyle);
                if (thisckness != null) line = line.setThickness(thisckness);
                if (color != null) line = line.setColor(color);
            }
            return line;
        }
        /// <summary>
        /// Besides the axis label font and line, a Y-axis change also applies any requested range
        /// as the chart's value range.
        /// </summary>
        private static RSChart modifyChartAxeY(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe axe = axes.getY();
            axes = axes.setY(modifyChartAxis(axe, chartModify));
            chart = chart.setAxes(axes);

            RSChartRange range = chartModify.tryGetModifyRange();
            if (range != null)
            {
                chart = chart.setValueRange(range);
            }

            return chart;
        }

        /// <summary>
        /// With a text style, the title label's font is changed first. The updated title is then
        /// reused, so the area-fill change is applied on top of the font change, and the chart's
        /// title is set a second time with both changes.
        /// </summary>
        private static RSChart modifyChartTitle(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartTitle title = chart.getTitle();
            RSStyleModifier textStyle = chartModify.tryGetModifyTextStyle();

            if (textStyle != null)
            {
                RSChartLabel chartLabel = title.getTitle();
                
                RSFont f = modifyFont(chartLabel.getFont(), textStyle.getFontStyle());
                chartLabel = chartLabel.setFont(f);
                title = title.setTitle(chartLabel);
                chart = chart.setTitle(title);
            }

            RSAreaFill areaFill = title.getAreaStyle();
            title = title.setAreaStyle(modifyChartAreaFill(areaFill, chartModify));
            chart = chart.setTitle(title);
            return chart;
        }


        /// <summary>
        /// The data area's background and border go through the shared area-fill merge.
        /// </summary>
        private static RSChart modifyChartDataArea(RSChart chart, ChartStyleModify chartModify)
        {
            RSChartDataArea dataArea = chart.getDataArea();
            RSAreaFill background = dataArea.getBackground();
            dataArea = dataArea.setBackground(modifyChartAreaFill(background, chartModify));
            chart = chart.setDataArea(dataArea);
            return chart;
        }

        /// <summary>
        /// Legend text is styled through the series labels. The change is applied to series 0, and
        /// the resulting font of series 0 is then copied to every other series label. For example,
        /// with 3 series, series 1 and 2 end up with exactly series 0's font, losing any font
        /// differences they had. With no series, only the legend area fill changes.
        /// </summary>
        private static RSChart modifyChartLegend(RSChart chart, ChartStyleModify chartModify)
        {
            if (chart.getSeries().size() > 0)
            {
                chart = modifyChartSerieName(chart, chartModify, 0);
                RSChartSerieArray series = chart.getSeries();
                RSChartSerie serie = series.get(0);

                RSFont font = serie.getLabel().getFont();

                // The loop starts at 1 because series 0 was already changed by
                // modifyChartSerieName.
                for (int i = 1; i < chart.getSeries().size(); ++i)
                {
                    RSChartSerie sr = series.get(i);
                    RSChartLabel lbl = sr.getLabel();
                    lbl = lbl.setFont(font);
                    sr = sr.setLabel(lbl);
                    series = series.put(i, sr);
                }
                chart = chart.setSeries(series);

            }

            // The legend area fill is merged whatever the series count.
            RSChartLegend legend = chart.getLegend();
            RSAreaFill areaFill = legend.getAreaStyle();
            legend = legend.setAreaStyle(modifyChartAreaFill(areaFill, chartModify));

            chart = chart.setLegend(legend);

            return chart;
        }


        private static RSChart modifyChartBackground(RSChart chart, ChartStyleModify chartModify)
        {
            RSAreaFill background = chart.getBackground();

            chart = chart.setBackground(modifyChartAreaFill(background, chartModify));
            return chart;
        }

        /// <summary>
        /// A supplied background replaces the old one as a whole, while the border line is merged
        /// field by field through modifyBorderLine. Every caller passes the same ChartStyleModify,
        /// so a border change reaches whichever area the element pointer selected.
        /// </summary>
        private static RSAreaFill modifyChartAreaFill(RSAreaFill areaFill, ChartStyleModify chartModify)
        {
            RSChartBackground bck = chartModify.tryGetModifyBackground();

            if (bck != null)
            {
                areaFill = areaFill.setBackground(bck);
            }
            RSBorderLine borderLine = areaFill.getBorderLine();

            areaFill = areaFill.setBorderLine(modifyBorderLine(borderLine, chartModify));

            return areaFill;
        }

        /// <summary>
        /// Each of the 11 font attributes is replaced only when the modifier returns a non-null
        /// value for it, so a modifier with no values leaves every attribute as it was. Each helper
        /// below keeps that rule for its one attribute.
        /// </summary>
        private static RSFont modifyFont(RSFont font, RSFontModifier fontModifier)
        {
            font = font.setFontName(modifyFontName(font.getFontName(), fontModifier));
            font = font.setFontSize(modifyFontSize(font.getFontSize(), fontModifier));
            font = font.setBgColor(modifyBgColor(font.getBgColor(), fontModifier));
            font = font.setBold(modifyBold(font.getBold(), fontModifier));
            font = font.setColor(modifyColor(font.getColor(), fontModifier));
            font = font.setDensity(modifyDensity(font.getDensity(), fontModifier));
            font = font.setItalic(modifyItalic(font.getItalic(), fontModifier));
            font = font.setStrike(modifyStrike(font.getStrike(), fontModifier));
            font = font.setUnderline(modifyUnderline(font.getUnderline(), fontModifier));
            font = font.setSubSup(modifySubSup(font.getSubSup(), fontModifier));
            font = font.setShade(modifyShade(font.getShade(), fontModifier));

            return font;
        }

        private static string modifyFontName(string fontName, RSFontModifier fontModifier)
        {
            string value = fontModifier.tryGetFontName();
            return (value != null) ? value : fontName;
        }

        private static Length modifyFontSize(Length fontSize, RSFontModifier fontModifier)
        {
            Length value = fontModifier.tryGetFontSize();
            return (value != null) ? value : fontSize;
        }

        private static SubSup modifySubSup(SubSup subSup, RSFontModifier fontModifier)
        {
            SubSup value = fontModifier.tryGetSubSup();
            return (value == null) ? subSup : value;
        }


        private static Underline modifyUnderline(Underline underline, RSFontModifier fontModifier)
        {
            Underline value = fontModifier.tryGetUnderline();
            return (value == null) ? underline : value;
        }

        private static Strike modifyStrike(Strike strike, RSFontModifier fontModifier)
        {
            Strike value = fontModifier.tryGetStrike();
            return (value == null) ? strike : value;
        }

        private static Shade modifyShade(Shade shade, RSFontModifier fontModifier)
        {
            Shade value = fontModifier.tryGetShade();
            return (value == null) ? shade : value;
        }

        /// <summary>
        /// Italic and bold arrive as nullable java.lang.Boolean values. Null keeps the current
        /// bool; otherwise the boxed value is unwrapped.
        /// </summary>
        private static bool modifyItalic(bool italic, RSFontModifier fontModifier)
        {
            Boolean value = fontModifier.tryGetItalic();
            return (value == null) ? italic : value.booleanValue();
        }


        private static Length modifyDensity(Length density, RSFontModifier fontModifier)
        {
            Length value = fontModifier.tryGetDensity();
            return (value == null) ? density : value;
        }

        private static Color modifyColor(Color color, RSFontModifier fontModifier)
        {
            Color value = fontModifier.tryGetColor();
            return (value == null) ? color : value;
        }

        private static bool modifyBold(bool bold, RSFontModifier fontModifier)
        {
            Boolean value = fontModifier.tryGetBold();
            return (value == null) ? bold : value.booleanValue();
        }

        private static Color modifyBgColor(Color bgColor, RSFontModifier fontModifier)
        {
            Color value = fontModifier.tryGetBgColor();
            return (value == null) ? bgColor : value;
        }
    }
}
