/*
 * Collects the images and charts met during an export and returns the link under which each one
 * should be referenced. Each item is named by ImagesLinker.encode from its position pointer, and
 * that name is passed through the ImageURIGenerator to form the returned link. Images are
 * deduplicated by binary content, but every chart call adds a new entry. The collections are
 * replaced on each add, and getImages and getCharts return whatever has been gathered so far.
 */
using elmevio.sybelia.clipboard.html.exportHtml.external.impl;
using elmevio.sybelia.clipboard.html.exportHtml.external.types;
using elmevio.renderschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.@base;
using schema.runtime.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.external
{
	public class ImageAccumulator
	{
		private readonly ImageURIGenerator uriGen;

		private ImageAccumulator(ImageURIGenerator uriGen)
		{
			this.uriGen = uriGen;

			this.images = HTMLImages.EMPTY;
			this.htmlCharts = HTMLCharts.EMPTY;
		}

		public static ImageAccumulator create(ImageURIGenerator uriGen)
		{
			ImageAccumulator created = new ImageAccumulator(uriGen);

			return created;
		}

		/// <summary>
		/// The paragraph position is fixed at 0, so the name depends only on the element pointer.
		/// Each call appends a chart, even when the same element is seen again.
		/// </summary>
		public virtual string chartEncountered(RSContentElemPtr elemPtr, ImageDesc chart)
		{
			ImagePtr ptr = ImagePtr.create(elemPtr, 0);
			string uri = ImagesLinker.encode(ptr);

			HTMLChart htmlChart = HTMLChart.create(chart, uri);
			htmlCharts = htmlCharts.add(htmlChart);

			//filtered source uri ( can be client page )
			string uriForSourceImage = uriGen.createLink(uri);

			return uriForSourceImage;
		}

		/// <summary>
		/// If equal image data was already collected, the earlier name is reused, so identical
		/// images at two places share one entry and one link. Otherwise a new name is built from
		/// the element pointer and paragraph position.
		/// </summary>
		public virtual string imageEncountered(RSContentElemPtr elemPtr, int parElemPos, RSImage image)
		{
			//string link reference = hashed address
			//image puller should create url => filepath

			//ensure no duplities
			string hash = tryFind(image.getData());

			if (hash == null)
			{
				ImagePtr ptr = ImagePtr.create(elemPtr, parElemPos);
				hash = ImagesLinker.encode(ptr);

				HTMLImage htmlImg = HTMLImage.create(image.getData(), hash);
				images = images.add(htmlImg);
			}

			string filteredHash = uriGen.createLink(hash);
			return filteredHash;
		}

		// returns hash
		private string tryFind(SchemaBinary data)
		{
			for (int i = 0; i < images.size(); i++)
			{
				HTMLImage img = images.get(i);

				if ((img.getData().GetHashCode() == data.GetHashCode()) && (img.getData().Equals(data)))
				{
					string hash = img.getName();
					return hash;
				}
			}

			return null;
		}

		/// <summary>
		/// add returns the collection that replaces the field, so these are reassigned rather than
		/// mutated in place.
		/// </summary>
		private HTMLImages images;
		private HTMLCharts htmlCharts;

		public HTMLImages getImages()
		{
			HTMLImages ret = this.images;
			return ret;
		}

		public HTMLCharts getCharts()
		{
			HTMLCharts ret = this.htmlCharts;
			return ret;
		}
	}
}
