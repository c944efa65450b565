/*
 * Renders one report chart as an HTML image. It evaluates the chart's data without a size limit
 * and fits the chart's pixel size into the width of its surrounding context. It then has the chart
 * printed to an image description and registers that image with the URI generator to get its
 * address. The resulting image tag is wrapped in a link when an enclosing link is given.
 */
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.sybelia.fontms;
using elmevio.sybelia.data;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.reportschema.document;
using elmevio.renderschema;
using elmevio.sybelia.chart.@intf.types;
using elmevio.sybelia.chart.print;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.common;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.external;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker
{
	public class RSChartWalker
	{
		private readonly Length contextWidth;

		private readonly DataContext data;

		private readonly RSContentElemPtr elemPtr;

		private readonly URIGenerator uriGen;

		/// <summary>
		/// Link of an enclosing element; when non-null, the image is wrapped in it.
		/// </summary>
		private readonly LinkData parentLinkOrNull;

		public RSChartWalker(
			Length contextWidth, 
			DataContext data, 
			RSContentElemPtr elemPtr, 
			LinkData parentLinkOrNull, 
			URIGenerator uriGen)
		{
			this.contextWidth = contextWidth;
			this.data = data;
			this.elemPtr = elemPtr;
			this.uriGen = uriGen;
			this.parentLinkOrNull = parentLinkOrNull;
		}

		public virtual HTMLTagArray walk(RSChart chart, FontMS fms)
		{

			ChartDataOpt cht_data = data.evaluateChart(chart, ChartDataSizeLimit.createNolimit());

			int height = (int)LengthHelper.calcPx(chart.getHeight());
			int width = (int)LengthHelper.calcPx(chart.getWidth());
			int parentWidth = (int)LengthHelper.calcPx(contextWidth);
        
			// Shrinks an over-wide chart to the context width while keeping its aspect ratio. For
			// example, 800x400 px in a 600 px context becomes 600x300. The product is taken in
			// double so the ratio is not lost to integer division, then truncated.
			if (width > parentWidth)
			{
				height = (int)((double)height * parentWidth / width);
				width = parentWidth;
			}

			// The fitted pixel sizes are turned back into lengths and then into the logical pixel
			// unit that the chart printer takes.
			long wantedWidth = LengthHelper.calcLogPx(LengthHelper.createPx(width));
			long wantedHeight = LengthHelper.calcLogPx(LengthHelper.createPx(height));

			ImageDesc imDesc = ChartPrint.printChart(ChartWithData.create(chart, cht_data, wantedWidth, wantedHeight), fms);
			string uri = uriGen.chartEncountered(elemPtr, imDesc);
			HTMLTag tag = HTMLTagHelper.createImageTag(uri);
        
			LinkData link = parentLinkOrNull;
			if (link != null) tag = this.createLink(tag, link);

			HTMLTagArray res = HTMLTagArray.EMPTY.add(tag);
			return res;
		}
        
		private HTMLTag createLink(HTMLTag tag, LinkData link)
		{
			string uriOrNull = uriGen.tryEncodeLink(link.getData(), link.getContextPtr());
			
			// When the link cannot be encoded to a URI (null), the bare image tag is returned
			// without a link.
			HTMLTag ret = uriOrNull==null?tag:HTMLTagHelper.createLinkTag(HTMLTagArray.EMPTY.add(tag), uriOrNull);
			return ret;
		}
	}
}
