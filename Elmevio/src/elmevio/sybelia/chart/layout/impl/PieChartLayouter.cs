/*
 * Lays out a pie chart region in which each data series becomes one pie, placed in a grid of equal
 * cells over the given area. layout builds a one-shot instance holding the position, size, chart
 * schema and text metrics. doLayout walks the series and pairs data series i with rsChart series i
 * for its border, fill and label. For each pie, calcPercents turns values into degrees, addPiePart
 * adds the slices, and in 3D sortPieParts reorders them. A label strip is kept at the bottom of
 * each cell, and all pies go into one VCDataRgn covering the full area.
 */
using System;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using ocean.common;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.chart.types;
using elmevio.sybelia.chart.layout.impl.types;
using com.ms.vjsharp.util;

namespace elmevio.sybelia.chart.layout.impl
{
    /// <summary>
    /// Knows how to generate a piechart layout based on a VCChartData-object.
    /// </summary>
    public class PieChartLayouter
    {
        private readonly ChartDataOpt dataOpt;
        private readonly RSChart rsChart;
        private readonly Dim dim;
        private readonly long px;
        private readonly long py;
        private readonly bool is3D;
        private readonly TextMetrics tm;

        /// <summary>
        /// Share of each cell's height reserved for the series label, so a 200-high cell gives the
        /// label 20 and the pie 180.
        /// </summary>
        private const double LABEL_PART = 0.1;

        private PieChartLayouter(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, TextMetrics tm)
        {
            this.dataOpt = dataOpt;
            this.rsChart = rsChart;
            this.dim = dim;
            this.px = px;
            this.py = py;
            this.is3D = rsChart.getIs3D();
            this.tm = tm;
        }

        public static VCDataRgn layout(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, TextMetrics tm)
        {
            PieChartLayouter layouter = new PieChartLayouter(px, py, dim, dataOpt, rsChart, tm);

            return layouter.doLayout();
        }

        private VCDataRgn doLayout()
        {

            // Stays empty when the data is an error, so an error gives a region with no pies; any
            // other non-data state throws below.
            Pies pies = Pies.EMPTY;

            ChartDataOpt data = dataOpt;
            if (data.isData())
            {
                ChartDataSerieArray dataSerie = data.asData().getData();
                                
                // look for number of rows, col at pie diagram
                int serieSize = dataSerie.size();
                // Starts the grid as a square near the square root of the series count, so 5
                // series start from 2 by 2.
                int col = Utilities.doubleToInt(Math.Sqrt(serieSize));
                int rows = col;
                int ctr = 0;
                // Grows rows on even passes and col on odd passes until the grid holds every
                // series: for 5, 2x2=4 is too small, rows becomes 3, and 2x3=6 stops. With no
                // series the loop never runs and no pie is made.
                while ((col * rows < serieSize))
                {
                    col += ctr % 2; rows += (ctr + 1) % 2;
                    ctr++;
                }
								
                for (int i = 0; i < serieSize; i++)
                {
                    ChartDataSerie serieData = dataSerie.get(i);
                    // calculate the data view dimension
                    Dim rdim = dim.setW(dim.getW() / rows);
                    // Width is split by rows and height by col, so rows counts cells across and
                    // col counts cells down.
                    rdim = rdim.setH(dim.getH() / col);

                    // Fills the grid row by row: with rows = 3, series 4 gets m = 1 and n = 1, the
                    // middle cell of the second band.
                    int m = i / rows;
                    int n = i % rows;

                    // Indexes the schema series by the data series index, so rsChart needs at
                    // least as many series as the data.
                    RSChartSerie rsChartSerie = rsChart.getSeries().get(i);
                    var borderLine = rsChartSerie.getLineStyle();
                    bool isAlpha = rsChartSerie.getFillColor().getIsAlpha();
                    var label = rsChartSerie.getLabel();

                    Pie pie = this.doLayout(n * rdim.getW(), m * rdim.getH(), rdim, serieData, borderLine, isAlpha, label);
                    pies = pies.add(pie);
                }
            }
            else if (!data.isError())
            {
                throw Err.errM(data);
            }

            VCDataRgn dataRgn = VCDataRgn.mkPie(px, py, dim.getW(), dim.getH(), pies);

            return dataRgn;
        }

        private Pie doLayout(long x, long y, Dim pdim, ChartDataSerie seriedata, RSBorderLine borderLine, bool isAlpha, RSChartLabel label)
        {
            // calculate depth per piePart
            long depth = is3D ? VCLayouterConfig.getDefDepth(Math.Min(pdim.getW(), pdim.getH())) : 0;
            Pieparts pieParts = Pieparts.EMPTY;
            // Radius is 80% of half the shorter cell side, taken before the label strip is cut
            // off: a 200x100 cell gives 50, then 40.
            long piesize = Math.Min(pdim.getH(), pdim.getW()) / 2;
            piesize = Utilities.doubleToLong(piesize * 0.8);

            if (seriedata.isSerie())
            {
                // Angles are built up in order: values 1, 1 and 2 become 90, 90 and 180 degrees,
                // giving slices 0–90, 90–180 and 180–360.
                NumberArray serie = calcPercents(seriedata.asSerie());
			
                double starttime = 0;
                double endtime = 0;
                for (int i = 0, l = serie.size(); i < l; i++)
                {
                    endtime = starttime + serie.get(i);
                    if (i == (l - 1)) endtime = 360;	//at end set endtime to 100%, to prevent rounding errors
                    // A zero value adds no slice but still moves the start angle. The colour index
                    // is the value's position, so colours stay tied to positions even when slices
                    // are skipped.
                    if (serie.get(i) != 0)
                        pieParts = addPiePart(pieParts, starttime, endtime, piesize, VCLayoutHelper.createFillColor(isAlpha, i), borderLine, depth);
                    starttime = endtime;
                }

                if (is3D) pieParts = sortPieParts(pieParts);
            }
            else if (!seriedata.isError())
            {
                throw Err.errM(seriedata);
            }

			// The label takes the bottom LABEL_PART of the cell. The pie keeps the rest, and the
			// label is placed at its lower edge.
			Dim labelDim = pdim.setH(Utilities.doubleToLong(pdim.getH() * LABEL_PART));
			VCLabel vcLabel = VCTextLayouter.layoutToFit(labelDim, label.getText(), label.getFont(), Align.createCenter(), tm, true);
			pdim = pdim.setH(pdim.getH() - labelDim.getH());
            vcLabel = vcLabel.setY(y + pdim.getH());
            vcLabel = vcLabel.setX(x);

            // Passes the centre of the reduced pie area along with its full width and height.
            Pie pie = Pie.create(x + pdim.getW() / 2, y + pdim.getH() / 2, pdim.getW(), pdim.getH(), pieParts, vcLabel);

            return pie;
        }

        /// <summary>
        /// In 3D, a slice that crosses 180 degrees is split there: 120–240 becomes 120–180 and
        /// 180–240. The flags passed to PiePart.create differ between the two halves. Slices in 2D
        /// are still wrapped in PiePart3D with depth 0.
        /// </summary>
        private Pieparts addPiePart(Pieparts pieparts, double startangle, double stopangle, long radius, FillColor fillColorTransp, RSBorderLine borderLine, long depth)
        {
		    if (is3D && startangle < 180 && stopangle > 180)
		    {
			    PiePart3D piePart1 = PiePart3D.create(PiePart.create(startangle, 180, radius, fillColorTransp, borderLine, true, false), depth);
			    pieparts = pieparts.add(piePart1);

			    PiePart3D piePart2 = PiePart3D.create(PiePart.create(180, stopangle, radius, fillColorTransp, borderLine, false, true), depth);
			    pieparts = pieparts.add(piePart2);
		    }
		    else
		    {
			    PiePart3D piePart = PiePart3D.create(PiePart.create(startangle, stopangle, radius, fillColorTransp, borderLine, true, true), depth);
			    pieparts = pieparts.add(piePart);
		    }
		    return pieparts;
        }

        /// <summary>
        /// This converts values to degrees of a full circle, using absolute values. Zero entries
        /// give zero degrees, so the result has the same length as the input. If every value is
        /// zero the total is zero, and every entry of the result is zero.
        /// </summary>
        private NumberArray calcPercents(NumberArray serie)
        {
            NumberArray percentage = NumberArray.EMPTY;
            double total = 0;
		
            for (int i = 0; i < serie.size(); i++)
                total += Math.Abs(serie.get(i));

            for (int i = 0; i < serie.size(); i++)
            {
                // Tests the raw value, so when all values are zero the division by a zero total is
                // never reached.
                if (serie.get(i) != 0)
                    percentage = percentage.add((Math.Abs(serie.get(i)) / total) * 360);
                else
                    percentage = percentage.add(0);
				
            }

            return percentage;
        }

        /// <summary>
        /// Finds i, the first part ending at or after 90, and j, the first from i ending after 270.
        /// It emits parts i down to 0, then the last part down to j+1, then i+1 up to j. Stop
        /// angles 60, 120, 200, 300 and 360 give i=1 and j=3, so the order is 1, 0, 4, 2, 3.
        /// </summary>
        private Pieparts sortPieParts(Pieparts pieparts)
        {
            Pieparts sortedParts = Pieparts.EMPTY;
		
		    int i = 0;
		    int j = 0;
            int size = pieparts.size();

            if (size == 0) return sortedParts;
		
		    while (i < size)
		    {
			    if (pieparts.get(i).getPiepart().getStopangle() >= 90)
				    break;

                i++;
            }

            j = i;

		    while (j < size)
		    {
			    if (pieparts.get(j).getPiepart().getStopangle() > 270)
				    break;
			    j++;
		    }
			
			for (int c = i; c >= 0; c--)
				sortedParts = sortedParts.add(pieparts.get(c));

			for (int c = size - 1 ; c > j; c--)
				sortedParts = sortedParts.add(pieparts.get(c));

			for (int c = i + 1; c <= j; c++)
				sortedParts = sortedParts.add(pieparts.get(c));

            return sortedParts;
        }
    }
}
