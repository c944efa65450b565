/*
 * Turns a chart and its data into an image description: VChartLayouter lays the chart out using
 * the font metrics, VChartRgnUpdater.updateRgn adjusts the resulting region with two zero
 * arguments, and VChartDraw draws it.
 */
using elmevio.sybelia.chart.draw;
using elmevio.sybelia.chart.intf;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.chart.intf.types.doc;
using elmevio.sybelia.chart.layout;
using elmevio.sybelia.fontms;
using elmevio.renderschema;

namespace elmevio.sybelia.chart.print
{
	public class ChartPrint
	{
		public static ImageDesc printChart(ChartWithData chart, FontMS fms)
		{
			VChartRgn rgn = VChartLayouter.layout(chart, fms);
			ImageDesc img = VChartDraw.drawVChart(VChartRgnUpdater.updateRgn(rgn, 0L, 0L));
			return img;
		}
	}
}
