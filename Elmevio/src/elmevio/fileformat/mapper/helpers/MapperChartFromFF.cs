/*
 * Converts chart definitions read from the file format into report-schema RSChart objects. There
 * are two public entry points. One takes the full RSVChart, which carries every chart property; it
 * maps each part through an overloaded private map method, or through the shared MapperBaseFromFF
 * and MapperRSFromFFHelperOne mappers. The other takes the reduced file-format RSChart, which
 * carries only some properties; the rest (data area, size limit, grid walls, autoscale, 3D,
 * rotation, fonts and borders) come from ChartConfig defaults. The compiler picks each overload by
 * parameter type, no state is shared, and each variant mapper tests its known cases in order and
 * throws Err.errM on any other.
 */
using elmevio.fileformat.mapper;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.fileformat.mapper.helpers
{
	/// <summary>
	/// All members are static and hold no state, so each call depends only on its argument.
	/// </summary>
	public class MapperChartFromFF
	{
        /// <summary>
        /// Maps every field of the full chart. Argument order must match RSChart.create's parameter
        /// list: width, height and indent go through MapperBaseFromFF, the base reference through
        /// MapperRSFromFFHelperOne, and autoscale, 3D and rotation are passed through unchanged.
        /// </summary>
        public static RSChart map(elmevio.fileformat.types.document.RSVChart r)
        {
            RSChart gr = RSChart.create(map(r.getTitle()),
                        MapperBaseFromFF.map(r.getWidth()),
                        MapperBaseFromFF.map(r.getHeight()),
                        map(r.getType()),
                        MapperRSFromFFHelperOne.map(r.getBaseRef()),
                        map(r.getSeries()),
                        map(r.getXLabels()),
                        map(r.getBackground()),
                        map(r.getDataArea()),
                        map(r.getLegend()),
                        map(r.getAxes()),
                        map(r.getValueRange()),
                        r.getAutoscale(),
                        r.getIs3D(),
                        map(r.getLimit()),
                        r.getRotation(),
                        map(r.getVGridWall()),
                        map(r.getHGridWall()),
                        map(r.getHAlign()),
                        MapperBaseFromFF.map(r.getIndent())
                             );

            return gr;
        }

        /// <summary>
        /// Each alignment case maps to the same case in the report schema. Any other value throws,
        /// so adding an alignment kind needs a new branch here.
        /// </summary>
        private static RSHAlign map(elmevio.fileformat.types.document.RSHAlign align)
        {
            RSHAlign r;
            
            if (align.isLeft())
                r = RSHAlign.createLeft();
            else
            if (align.isCenter())
                r = RSHAlign.createCenter();
            else
            if (align.isRight())
                r = RSHAlign.createRight();
            else
                throw Err.errM(align);
            
            return r;
        }

        private static RSChartGridWall map(elmevio.fileformat.types.document.RSVGridWall wall)
        {
            elmevio.reportschema.@base.Color color;

            // The transparent flag takes priority over the fill color: when it is set, the fill
            // color's own value is not read at all.
            if (wall.getTransparent())
                color = elmevio.reportschema.@base.Color.createTransparent();
            else
            {
                elmevio.fileformat.types.document.RSChartSerieColor col = wall.getFillColor().getColor();

                // A default fill color is turned into this fixed hex color, so after mapping it
                // can no longer be told apart from a custom color with the same value.
                if (col.isDefault())
                    color = elmevio.reportschema.@base.Color.createColor("#DCDCDC");
                else
                if (col.isCustom())
                    color = elmevio.reportschema.@base.Color.createColor(col.asCustom());
                else
                    throw Err.errM(col);
            }

            // The alpha flag is read from the fill color even when the wall is transparent, so a
            // transparent wall still carries whatever alpha flag the file holds.
            RSChartGridWall r = RSChartGridWall.create(RSChartWallColor.create(color, wall.getFillColor().getIsAlpha()),
                                                              MapperBaseFromFF.map(wall.getLineStyle()));

            return r;
        }

        /// <summary>
        /// Copies the data size limit case by case; a set limit keeps the value returned by
        /// asLimit.
        /// </summary>
        private static ChartDataSizeLimit map(elmevio.fileformat.types.document.ChartDataSizeLimit limit)
        {
            ChartDataSizeLimit r;

            if (limit.isNolimit())
                r = ChartDataSizeLimit.createNolimit();
            else if (limit.isLimit())
                r = ChartDataSizeLimit.createLimit(limit.asLimit());
            else
                throw Err.errM(limit);

            return r;
        }

        /// <summary>
        /// Maps one end of a value range: either automatic or a fixed value taken from asValue;
        /// anything else throws.
        /// </summary>
        private static RSChartRangeValue map(elmevio.fileformat.types.document.RSVRangeValue valueRange)
        {
            RSChartRangeValue r;

            if (valueRange.isAuto())
                r = RSChartRangeValue.createAuto();
            else
            if (valueRange.isValue())
                r = RSChartRangeValue.createValue(valueRange.asValue());
            else
                throw Err.errM(valueRange);

            return r;
        }

        /// <summary>
        /// Min, max and unit are each mapped with the range-value overload above, so each of them
        /// can be automatic on its own.
        /// </summary>
        private static RSChartRange map(elmevio.fileformat.types.document.RSVRange range)
        {
            RSChartRange gr = RSChartRange.create(map(range.getMin()),
                                     map(range.getMax()),
                                     map(range.getUnit()));
            return gr;
        }

        /// <summary>
        /// Maps the data area. The background goes through the area-fill overload, the two grid
        /// line styles through MapperBaseFromFF, and the grid visibility flags are copied
        /// unchanged.
        /// </summary>
        private static RSChartDataArea map(elmevio.fileformat.types.document.RSVChartDataArea dataArea)
        {
            RSChartDataArea gr = RSChartDataArea.create(map(dataArea.getBackground()),
                                       MapperBaseFromFF.map(dataArea.getHGridStyle()),
                                       MapperBaseFromFF.map(dataArea.getVGridStyle()),
                                       dataArea.getHGridVisible(),
                                       dataArea.getVGridVisible());

            return gr;
        }

        /// <summary>
        /// The background goes through the RSVChartBackground overload, so it may be a color, a
        /// gradient or an image; the border line goes through MapperBaseFromFF.
        /// </summary>
        private static RSAreaFill map(elmevio.fileformat.types.document.RSAreaFill areaFill)
        {
            RSAreaFill gr = RSAreaFill.create(map(areaFill.getBackground()),
                                              MapperBaseFromFF.map(areaFill.getBorderLine()));

            return gr;
        }

        /// <summary>
        /// Builds the title label from the file title's text and its font, mapped by
        /// MapperRSFromFFHelperOne, and keeps the visibility flag.
        /// </summary>
        private static RSChartTitle map(elmevio.fileformat.types.document.RSVChartTitle title)
        {
            RSChartTitle gr = RSChartTitle.create(title.getVisible(),
                                                  RSChartLabel.create(title.getTitle().getText(), MapperRSFromFFHelperOne.map(title.getTitle().getFont())),
                                                  map(title.getAreaStyle()));

            return gr;
        }

        private static RSChartAxe map(elmevio.fileformat.types.document.RSVChartAxe chartAxe)
        {
            // The axis label is optional here, so tryGetLabel may return null and is checked
            // before use.
            elmevio.fileformat.types.document.RSVChartLabel fflabel = chartAxe.tryGetLabel();
            bool chartLabelVisible = false;
            RSChartLabel label;

            // With a label, its text and mapped font are used and visibility follows the file.
            // Without one, the label is empty text in ChartConfig.DEFAULT_LABEL_FONT, and label
            // visibility stays false whatever getLabelVisible holds.
            if (fflabel != null)
            {
                label = RSChartLabel.create(fflabel.getText(), MapperRSFromFFHelperOne.map(fflabel.getFont()));
                chartLabelVisible = chartAxe.getLabelVisible();
            }
            else
                label = RSChartLabel.create("", ChartConfig.DEFAULT_LABEL_FONT);

            RSChartAxe gr = RSChartAxe.create(chartAxe.getVisible(),
                                              label,
                                              MapperBaseFromFF.map(chartAxe.getLineStyle()),
                                              MapperRSFromFFHelperOne.map(chartAxe.getValueLabelStyle()),
                                              chartLabelVisible);
            return gr;
        }

        private static RSChartAxes map(elmevio.fileformat.types.document.RSVChartAxes axes)
        {
            RSChartAxes gr = RSChartAxes.create(map(axes.getX()),
                                          map(axes.getY()));

            return gr;
        }

        private static RSChartLegend map(elmevio.fileformat.types.document.RSVChartLegend legend)
        {
            RSChartLegend gr = RSChartLegend.create(legend.getVisible(),
                                                    map(legend.getPos()),
                                                    map(legend.getAreaStyle()));

            return gr;
        }

        /// <summary>
        /// Only right and left legend positions are accepted; any other position throws.
        /// </summary>
        private static RSChartLegendPos map(elmevio.fileformat.types.document.RSChartLegendPos pos)
        {
            RSChartLegendPos r;

            if (pos.isRight())
                r = RSChartLegendPos.createRight();
            else if (pos.isLeft())
                r = RSChartLegendPos.createLeft();
            else
                throw Err.errM(pos);

            return r;
        }

        /// <summary>
        /// A background is a color, a gradient or an image, tested in that order. A color goes
        /// through MapperBaseFromFF; the other two use the overloads below.
        /// </summary>
        private static RSChartBackground map(elmevio.fileformat.types.document.RSVChartBackground background)
        {
            RSChartBackground r;
            if (background.isColor())
                r = RSChartBackground.createColor(MapperBaseFromFF.map(background.asColor()));
            else if (background.isGradient())
                r = RSChartBackground.createGradient(map(background.asGradient()));
            else if (background.isImage())
                r = RSChartBackground.createImage(map(background.asImage()));
            else
                throw Err.errM(background);

            return r;
        }

        /// <summary>
        /// Both gradient colors are passed through as they are, with no conversion.
        /// </summary>
        private static Gradient map(elmevio.fileformat.types.document.Gradient gradient)
        {
            Gradient gr = Gradient.create(gradient.getColor1(),
                                gradient.getColor2());
            return gr;
        }

        /// <summary>
        /// Accepts exactly four chart kinds: pie, bar, stacked bar and line. Any other kind throws.
        /// </summary>
        private static RSChartType map(elmevio.fileformat.types.document.RSChartType type)
        {
            RSChartType r;

            if (type.isPie())
                r = RSChartType.createPie();
            else if (type.isBar())
                r = RSChartType.createBar();
            else if (type.isStackedBar())
                r = RSChartType.createStackedBar();
            else if (type.isLine())
                r = RSChartType.createLine();
            else
                throw Err.errM(type);

            return r;
        }

        private static RSChartSerieArray map(elmevio.fileformat.types.document.RSVChartSerieArray series)
        {
            // Starts from the shared EMPTY array, so an input with no series gives EMPTY.
            RSChartSerieArray gr = RSChartSerieArray.EMPTY;

            for (int i = 0; i < series.size(); i++)
            {
                elmevio.fileformat.types.document.RSVChartSerie serie = series.get(i);
                // Only the value returned by add is kept, so the loop must reassign gr each time;
                // series keep their index order.
                gr = gr.add(MapperRSFromFFHelperOne.map(serie));
            }
            return gr;
        }

        /// <summary>
        /// Wraps a serie color in a serie style whose second argument is always true. The default
        /// and custom color cases map one to one.
        /// </summary>
        private static RSSerieStyle map(elmevio.fileformat.types.document.RSChartSerieColor color)
        {
            elmevio.reportschema.document.RSChartSerieColor serieColor;

            if (color.isDefault())
                serieColor = elmevio.reportschema.document.RSChartSerieColor.createDefault();
            else if (color.isCustom())
                serieColor = elmevio.reportschema.document.RSChartSerieColor.createCustom(color.asCustom());
            else
                throw Err.errM(color);

            RSSerieStyle gr = RSSerieStyle.create(serieColor, true);
            return gr;
        }

        /// <summary>
        /// The label expression is mapped by MapperRSFromFFHelperOne with no formatting added;
        /// compare with the reduced-format overload further down.
        /// </summary>
        private static RSChartLabels map(elmevio.fileformat.types.document.RSVChartLabels labels)
        {
            RSChartLabels gr = RSChartLabels.create(MapperRSFromFFHelperOne.map(labels.getExpr()));
           
            return gr;
        }

        /// <summary>
        /// Copies image width, height and data unchanged.
        /// </summary>
        private static RSChartImage map(elmevio.fileformat.types.document.RSChartImage image)
        {
            RSChartImage gr = RSChartImage.create(image.getWidth(),
                                                  image.getHeigth(),
                                                  image.getData()
                                                 );
            return gr;
        }

        /// <summary>
        /// Maps the reduced chart format. The title combines the extended title settings with the
        /// plain title text, and width, height and indent fall back to pixels through
        /// mapChartLength. The axes also need the X labels for their value-label color. Everything
        /// the format lacks is fixed here: default data area, autoscale true, 3D false, default
        /// data limit, rotation true and default grid walls for both walls.
        /// </summary>
        public static RSChart map(elmevio.fileformat.types.document.RSChart rsChart)
        {
            RSChart r = RSChart.create
            (
                map(rsChart.getExtendedTitle(), rsChart.getTitle()),
                mapChartLength(rsChart.getWidthLength(), rsChart.getWidth()),
                mapChartLength(rsChart.getHeightLength(), rsChart.getHeight()),
                map(rsChart.getType()),
                MapperRSFromFFHelperOne.map(rsChart.getBaseRef()),
                map(rsChart.getSeries()),
                map(rsChart.getXLabels()),
                createBackground(rsChart.getBackground()),
                getDefaultDataArea(),
                map(rsChart.getLegend()),
                map(rsChart.getAxes(), rsChart.getXLabels()),
                map(rsChart.getValueRange()),
                true,
                false,
                ChartConfig.getDefaultDataLimit(),
                true,
                ChartConfig.getDefaultGridWall(),
                ChartConfig.getDefaultGridWall(),
                map(rsChart.getHAlign()),
                mapChartLength(rsChart.getIndentLength(), 0)
            );

            return r;
        }

        /// <summary>
        /// Keeps the mapped length when it compares at or above zero, and otherwise builds a pixel
        /// length from pxLen. For example, a negative width length with getWidth() of 300 becomes
        /// 300 px, while a zero length is kept as it is. Indent passes 0, so a negative indent
        /// becomes 0 px.
        /// </summary>
        private static elmevio.reportschema.@base.Length mapChartLength(elmevio.fileformat.types.@base.Length length, int pxLen)
        {
            elmevio.reportschema.@base.Length l = MapperBaseFromFF.map(length);
            elmevio.reportschema.@base.Length r;
            if (elmevio.reportschema.@base.LengthHelper.cmp(l, elmevio.reportschema.@base.LengthHelper.createZero()) >= 0)
                r = l;
            else
                r = elmevio.reportschema.@base.LengthHelper.createPx(pxLen);
            return r;
        }

        private static RSChartTitle map(elmevio.fileformat.types.document.RSChartTitle chartTitle, string titleText)
        {
            // Starts from the default title font and replaces only its color. setColor's result is
            // assigned back, and only that result is used.
            RSFont font = ChartConfig.DEFAULT_CHART_TITLE_FONT;

            font = font.setColor(elmevio.reportschema.@base.Color.createColor(chartTitle.getTitleColor()));


            // The title background and border always use the ChartConfig defaults, because the
            // reduced format does not store them.
            RSChartTitle r = RSChartTitle.create(chartTitle.getVisible(),
                                        RSChartLabel.create(titleText, font),
                                        RSAreaFill.create(ChartConfig.DEFAULT_TITLE_BACKGROUND, ChartConfig.DEFAULT_TITLE_BORDERLINE));
            return r;
        }

        private static RSChartSerieArray map(elmevio.fileformat.types.document.RSChartSerieArray chartSerieArray)
        {
            // Builds the array the same way as the full-format overload: start from EMPTY and keep
            // each value that add returns, in index order.
            RSChartSerieArray series = RSChartSerieArray.EMPTY;
            for (int i = 0; i < chartSerieArray.size(); i++)
            {
                series = series.add(map(chartSerieArray.get(i)));
            }
            return series;
        }

        private static RSChartLabels map(elmevio.fileformat.types.document.RSChartLabels chartLabels)
        {
            // Wraps the label expression in a FormatExpr with plain formatting and no break
            // symbol, unlike the full-format overload, which passes the expression on bare.
            RSChartLabels r = RSChartLabels.create(
                                FormatExpr.create(MapperRSFromFFHelperOne.map(chartLabels.getExpr()), 
                                                 Formatting.create(
                                                    ExprFormat.create(
                                                        ExprFormatKind.createPlain(),
                                                        BreakSymbolFormat.createNone()
                                                    )
                                                 )
                                )
                            );
            return r;
        }

        private static RSChartSerie map(elmevio.fileformat.types.document.RSChartSerie chartSerie)
        {
            // The serie name becomes a label in the default serie font. The border is the default
            // serie border, and the color goes through the overload that yields an RSSerieStyle.
            RSChartLabel label = RSChartLabel.create(chartSerie.getName(), ChartConfig.DEFAULT_SERIE_FONT);
            RSChartSerie r = RSChartSerie.create(MapperRSFromFFHelperOne.map(chartSerie.getExpr()),
                                        ChartConfig.DEFAULT_SERIE_BORDERLINE,
                                        map(chartSerie.getColor()),
                                        label);
            return r;
        }

        /// <summary>
        /// Only color and image backgrounds are accepted here, so a gradient throws. The color
        /// string goes straight to Color.createColor rather than through MapperBaseFromFF, and the
        /// border is always the default background border.
        /// </summary>
        private static RSAreaFill createBackground(elmevio.fileformat.types.document.RSChartBackground chartBackground)
        {
            RSChartBackground back;
            if (chartBackground.isColor())
                back = RSChartBackground.createColor(
                                    elmevio.reportschema.@base.Color.createColor(chartBackground.asColor()));
            else if (chartBackground.isImage())
                back = RSChartBackground.createImage(
                                 map(chartBackground.asImage()));
            else
                throw Err.errM(chartBackground);

            RSAreaFill r = RSAreaFill.create(back, ChartConfig.DEFAULT_BACKGROUND_BORDERLINE);
            return r;
        }

        private static RSChartLegend map(elmevio.fileformat.types.document.RSChartLegend chartLegend)
        {
            // Only visibility and position come from the file; the legend area always uses the
            // default background and border.
            RSChartLegend r = RSChartLegend.create(chartLegend.getVisible(),
                                          map(chartLegend.getPos()),
                                          RSAreaFill.create(ChartConfig.DEFAULT_LEGEND_BACKGROUND, 
                                                            ChartConfig.DEFAULT_LEGEND_BORDERLINE)
                                    );
            return r;
        }

        private static RSChartAxes map(elmevio.fileformat.types.document.RSChartAxes chartAxes,
                                       elmevio.fileformat.types.document.RSChartLabels xLabel)
        {
            // The value-label font takes its color from the X labels, and this same font is used
            // for both axes.
            RSFont font = ChartConfig.DEFAULT_LABEL_FONT;
            font = font.setColor(elmevio.reportschema.@base.Color.createColor(xLabel.getLabelsColor()));

            // Both axes share one line, the default axis border recolored with the axes color.
            elmevio.reportschema.@base.RSBorderLine line = ChartConfig.DEFAULT_AXE_BORDERLINE;
            line = line.setColor(elmevio.reportschema.@base.Color.createColor(chartAxes.getAxesColor()));

            // Axis names use the uncolored default label font, not the recolored one. getVisible
            // drives both axis visibility and label visibility.
            RSChartAxe x = RSChartAxe.create(chartAxes.getVisible(),
                                        getLabelName(chartAxes.getXLabel(), ChartConfig.DEFAULT_LABEL_FONT),
                                        line,
                                        font,
                                        chartAxes.getVisible());

            RSChartAxe y = RSChartAxe.create(chartAxes.getVisible(),
                                        getLabelName(chartAxes.getYLabel(), ChartConfig.DEFAULT_LABEL_FONT),
                                        line,
                                        font,
                                        chartAxes.getVisible());
            RSChartAxes result = RSChartAxes.create(x, y);
            return result;
        }

        /// <summary>
        /// A default axis label becomes empty text, and a custom one keeps its text; both use the
        /// given font.
        /// </summary>
        private static RSChartLabel getLabelName(elmevio.fileformat.types.document.RSChartAxisLabel axisLabel, RSFont labelFont)
        {
            RSChartLabel r;

            if (axisLabel.isDefault())
                r = RSChartLabel.create("", labelFont);
            else if (axisLabel.isCustom())
                r = RSChartLabel.create(axisLabel.asCustom(), labelFont);
            else
                throw Err.errM(axisLabel);

            return r;
        }

        private static RSChartDataArea getDefaultDataArea()
        {
            // Fixed data area: default background and border, horizontal grid visible and vertical
            // grid hidden.
            RSChartDataArea result = RSChartDataArea.create(RSAreaFill.create(ChartConfig.DEFAULT_DATA_AREA_BACKGROUND,
                                                                   ChartConfig.DEFAULT_DATA_AREA_BORDERLINE),
                                                                   ChartConfig.DEFAULT_HGRID_BORDERLINE,
                                                                   ChartConfig.DEFAULT_VGRID_BORDERLINE,
                                                                   true, false);

            return result;
        }

        private static RSChartRange map(elmevio.fileformat.types.document.RSValueRange range)
        {
            RSChartRange r;

            // Automatic makes min, max and unit all automatic.
            if (range.isAuto())
                r = RSChartRange.create(RSChartRangeValue.createAuto(),
                                               RSChartRangeValue.createAuto(),
                                               RSChartRangeValue.createAuto()
                                             );
            else if (range.isRange())
            {
                elmevio.fileformat.types.document.RSRange rng = range.asRange();

                // A fixed range keeps its min and max as values, but the unit is always automatic
                // because the reduced format does not carry one.
                r = RSChartRange.create(RSChartRangeValue.createValue(rng.getMin()),
                                        RSChartRangeValue.createValue(rng.getMax()),
                                        RSChartRangeValue.createAuto()
                                       );
            }
            else
                throw Err.errM(range);

            return r;
        }
    }
}
