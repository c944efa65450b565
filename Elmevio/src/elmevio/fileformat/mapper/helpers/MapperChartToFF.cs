/*
 * Converts a report-schema RSChart back into the full file-format RSVChart, the reverse of the
 * full-chart mapping in MapperChartFromFF. Each part goes through an overloaded private map method
 * or through the shared MapperBaseToFF, MapperRSToFFHelperOne and MapperRSToFFHelperTwo mappers.
 * Each variant mapper tests its known cases in order and throws Err.errM on any other. No state is
 * shared between calls.
 */
using elmevio.fileformat.mapper.helpers;
using elmevio.fileformat.types.document;
using ocean.common;

namespace elmevio.fileformat.mapper.helpers
{
	/// <summary>
	/// All members are static and hold no state.
	/// </summary>
	public class MapperChartToFF
	{
        /// <summary>
        /// Argument order must match RSVChart.create's parameter list. Width, height and indent go
        /// through MapperBaseToFF, the base reference through MapperRSToFFHelperTwo, and autoscale,
        /// 3D and rotation are copied unchanged.
        /// </summary>
        public static RSVChart map(elmevio.reportschema.document.RSChart chart)
        {
            RSVChart gr = RSVChart.create(map(chart.getTitle()),
                              MapperBaseToFF.map(chart.getWidth()),
                              MapperBaseToFF.map(chart.getHeight()),
                              map(chart.getType()),
                              MapperRSToFFHelperTwo.map(chart.getBaseRef()),
                              map(chart.getSeries()),
                              map(chart.getXLabels()),
                              map(chart.getBackground()),
                              map(chart.getDataArea()),
                              map(chart.getLegend()),
                              map(chart.getAxes()),
                              map(chart.getValueRange()),
                              chart.getAutoscale(),
                              chart.getIs3D(),
                              map(chart.getLimit()),
                              chart.getRotation(),
                              map(chart.getVGridWall()),
                              map(chart.getHGridWall()),
                              map(chart.getHAlign()),
                              MapperBaseToFF.map(chart.getIndent())
                             );

            return gr;
        }

        /// <summary>
        /// Alignment cases map one to one; any other value throws.
        /// </summary>
        private static RSHAlign map(elmevio.reportschema.document.RSHAlign align)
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

        /// <summary>
        /// The file format stores the wall color as a custom color plus a separate transparent
        /// flag, while the report schema folds transparency into the color itself.
        /// </summary>
        private static RSVGridWall map(elmevio.reportschema.document.RSChartGridWall wall)
        {
            elmevio.reportschema.@base.Color color = wall.getFillColor().getColor();
            bool transparent;
            string colorString;

            // A transparent wall writes the placeholder "#000000" with the transparent flag set;
            // reading it back ignores the color because the flag wins.
            if (color.isTransparent())
            {
                transparent = true;
                colorString = "#000000";
            }
            else if (color.isColor())
            {
                transparent = false;
                // A solid color is written as a custom color, so a wall that was read with a
                // default color is written back as that fixed hex value.
                colorString = color.asColor();
            }

            else
                throw Err.errM(color);

            // The alpha flag is carried over unchanged in both the transparent and the solid case.
            RSVGridWall result = RSVGridWall.create(RSVChartSerieColor.create(RSChartSerieColor.createCustom(colorString), wall.getFillColor().getIsAlpha()),
                                                   MapperBaseToFF.map(wall.getLineStyle()),
                                                   transparent);

            return result;
        }

        /// <summary>
        /// Copies the data size limit case by case; a set limit keeps the value returned by
        /// asLimit.
        /// </summary>
        private static ChartDataSizeLimit map(elmevio.reportschema.document.ChartDataSizeLimit limit)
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
        /// Min, max and unit each go through the range-value overload below.
        /// </summary>
        private static RSVRange map(elmevio.reportschema.document.RSChartRange range)
        {
            RSVRange gr = RSVRange.create(map(range.getMin()),
                       map(range.getMax()),
                       map(range.getUnit()));
            return gr;
        }

        /// <summary>
        /// Each end is either automatic or a fixed value; anything else throws.
        /// </summary>
        private static RSVRangeValue map(elmevio.reportschema.document.RSChartRangeValue valueRange)
        {
            RSVRangeValue r;

            if (valueRange.isAuto())
                r = RSVRangeValue.createAuto();
            else
            if (valueRange.isValue())
                r = RSVRangeValue.createValue(valueRange.asValue());
            else
                throw Err.errM(valueRange);

            return r;
        }

        /// <summary>
        /// The background goes through the area-fill overload, the grid line styles through
        /// MapperBaseToFF, and the grid visibility flags are copied unchanged.
        /// </summary>
        private static RSVChartDataArea map(elmevio.reportschema.document.RSChartDataArea chartDataArea)
        {
            RSVChartDataArea gr = RSVChartDataArea.create(map(chartDataArea.getBackground()),
                                       MapperBaseToFF.map(chartDataArea.getHGridStyle()),
                                       MapperBaseToFF.map(chartDataArea.getVGridStyle()),
                                       chartDataArea.getHGridVisible(),
                                       chartDataArea.getVGridVisible());
            return gr;
        }

        /// <summary>
        /// The background may be a color, a gradient or an image; see the background overload
        /// below.
        /// </summary>
        private static RSAreaFill map(elmevio.reportschema.document.RSAreaFill areaFill)
        {
            RSAreaFill gr = RSAreaFill.create(map(areaFill.getBackground()),
                                            MapperBaseToFF.map(areaFill.getBorderLine()));

            return gr;
        }

        private static RSVChartAxes map(elmevio.reportschema.document.RSChartAxes axes)
        {
            RSVChartAxes gr = RSVChartAxes.create(map(axes.getX()),
                                          map(axes.getY()));
            return gr;
        }

        /// <summary>
        /// A label is always written, even when its text is empty. The font and the value-label
        /// style go through MapperRSToFFHelperTwo.
        /// </summary>
        private static RSVChartAxe map(elmevio.reportschema.document.RSChartAxe chartAxis)
        {
            elmevio.reportschema.document.RSChartLabel chartLabel = chartAxis.getLabel();
            RSVChartLabel label = RSVChartLabel.create(chartLabel.getText(), MapperRSToFFHelperTwo.map(chartLabel.getFont()));

            RSVChartAxe gr = RSVChartAxe.create(chartAxis.getVisible(),
                                                label,
                                                MapperBaseToFF.map(chartAxis.getLineStyle()),
                                                MapperRSToFFHelperTwo.map(chartAxis.getValueLabelStyle()),
                                                chartAxis.getLabelVisible());
            return gr;
        }

        private static RSVChartLegend map(elmevio.reportschema.document.RSChartLegend legend)
        {
            // Maps visibility, position and area style; the area style is written in full rather
            // than replaced by defaults.
            RSVChartLegend gr = RSVChartLegend.create(legend.getVisible(),
                                                    map(legend.getPos()),
                                                    map(legend.getAreaStyle()));

            return gr;
        }

        /// <summary>
        /// Only right and left positions are accepted; any other position throws.
        /// </summary>
        private static RSChartLegendPos map(elmevio.reportschema.document.RSChartLegendPos pos)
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

        private static RSVChartTitle map(elmevio.reportschema.document.RSChartTitle title)
        {
            // The title text is copied; its font is mapped by MapperRSToFFHelperTwo and its area
            // style by the area-fill overload.
            RSVChartTitle gr = RSVChartTitle.create(title.getVisible(),
                                          RSVChartLabel.create(title.getTitle().getText(), MapperRSToFFHelperTwo.map(title.getTitle().getFont())),
                                          map(title.getAreaStyle()));

            return gr;
        }

        /// <summary>
        /// Tests color, then gradient, then image; all three have file-format counterparts here.
        /// </summary>
        private static RSVChartBackground map(elmevio.reportschema.document.RSChartBackground background)
        {
            RSVChartBackground r;
            if (background.isColor())
                r = RSVChartBackground.createColor(MapperBaseToFF.map(background.asColor()));
            else if (background.isGradient())
                r = RSVChartBackground.createGradient(map(background.asGradient()));
            else if (background.isImage())
                r = RSVChartBackground.createImage(map(background.asImage()));
            else
                throw Err.errM(background);

            return r;
        }

        private static Gradient map(elmevio.reportschema.document.Gradient gradient)
        {
            // Both gradient colors are passed through unchanged.
            Gradient gr = Gradient.create(gradient.getColor1(),
                                gradient.getColor2());

            return gr;
        }

        private static RSChartImage map(elmevio.reportschema.document.RSChartImage image)
        {
            // Copies image width, height and data unchanged.
            RSChartImage gr = RSChartImage.create(image.getWidth(),
                                                  image.getHeigth(),
                                                  image.getData()
                                                 );
            return gr;
        }

        private static RSChartType map(elmevio.reportschema.document.RSChartType type)
        {
            RSChartType r;

            // Exactly four chart kinds are accepted; any other kind throws.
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

        private static RSVChartSerieArray map(elmevio.reportschema.document.RSChartSerieArray series)
        {
            // Starts from EMPTY and keeps each value that add returns, so series stay in index
            // order. Each serie is mapped by MapperRSToFFHelperOne, not by HelperTwo as the base
            // reference is.
            RSVChartSerieArray gr = RSVChartSerieArray.EMPTY;

            for (int i = 0; i < series.size(); i++)
            {
                elmevio.reportschema.document.RSChartSerie serie = series.get(i);
                gr = gr.add(MapperRSToFFHelperOne.map(serie));
            }
            return gr;
        }

        private static RSVChartLabels map(elmevio.reportschema.document.RSChartLabels labels)
        {

            // Only the label expression is written, mapped by MapperRSToFFHelperOne.
            RSVChartLabels gr = RSVChartLabels.create(MapperRSToFFHelperOne.map(labels.getExpr()));

            return gr;
        }

    }
}
