/*
 * Acts as the facade that the HTML converter uses for every outgoing reference: image and chart
 * names go to an ImageAccumulator that this instance owns, and content links go to an optional
 * LinkEncoder. The image-only factory leaves the encoder null, so tryEncodeLink then returns null
 * for every link. The other factory wraps a LinkGeneratorIntf both as the image link generator and
 * as part of the LinkEncoder. Images and charts gathered during a conversion are read back from
 * the same instance.
 */
using elmevio.sybelia.clipboard.html.exportHtml.external.impl;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.renderschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.exportHtml.external
{
	//friend to RSContentToHtmlConverter?
	public class URIGenerator
	{
		private readonly ImageAccumulator imgAcc;
		private readonly LinkEncoder linkEncoderOrNull /* null = dont create links */;

		private URIGenerator(ImageURIGenerator imgURIGen, LinkEncoder linkEncoderOrNull) /* null = dont create links */
		{
			this.imgAcc = ImageAccumulator.create(imgURIGen);
			this.linkEncoderOrNull = linkEncoderOrNull;
		}

		public static URIGenerator create(ImageURIGenerator imgURIGen)
		{
			URIGenerator uriGen = new URIGenerator(imgURIGen, null);
			return uriGen;
		}

		//dsp is needed for page hash encoding
		public static URIGenerator create(LinkGeneratorIntf linkGen, ReportSchema report, DataMode data)
		{
			ImageURIGenerator imgGen = new ImageLinkGenerator(linkGen);

			LinkEncoder linkEnc = new LinkEncoder(report, data, linkGen);
			URIGenerator uriGen = new URIGenerator(imgGen, linkEnc);

			return uriGen;
		}

		public virtual string imageEncountered(RSContentElemPtr elemPtr, int parElemPos, RSImage image)
		{
			string createdLink = imgAcc.imageEncountered(elemPtr, parElemPos, image);
			return createdLink;
		}

		public virtual string chartEncountered(RSContentElemPtr elemPtr, ImageDesc chart)
		{
			string createdLink = imgAcc.chartEncountered(elemPtr, chart);
			return createdLink;
		}

		/// <summary>
		/// Returns null when this instance was created without a link encoder, and otherwise
		/// whatever the encoder produces.
		/// </summary>
		public string tryEncodeLink(RSContentLinkDest linkDest, RSReportContPtr contentPtr)
		{
			LinkEncoder enc = linkEncoderOrNull;

			if (enc == null) return null;

			string encoded = enc.encode(linkDest, contentPtr);
			return encoded;
		}

		//only montior result page... probably doesn't works for columns - >text
		public HTMLImages getImages()
		{
			HTMLImages images = imgAcc.getImages();
			return images;
		}

		public HTMLCharts getCharts()
		{
			HTMLCharts charts = imgAcc.getCharts();
			return charts;
		}

		/// <summary>
		/// Adapts LinkGeneratorIntf to ImageURIGenerator by forwarding the image name to
		/// createImageLink unchanged.
		/// </summary>
		public class ImageLinkGenerator : ImageURIGenerator
		{
			public readonly LinkGeneratorIntf dsp;

			public ImageLinkGenerator(LinkGeneratorIntf dsp)
			{
				this.dsp = dsp;
			}

			public virtual string createLink(string imageName)
			{
				string imgLink = dsp.createImageLink(imageName);
				return imgLink;
			}
		}
	}
}
