/*
 * Groups the /Pages object with the objects written before it, so one processRefs call hands the
 * same offsets array to each of them in a fixed order: the main object, then the page, font,
 * image, gradient and function arrays, then the alpha state and the CalRGB colour space.
 */
namespace elmevio.pdfgenerator.references
{
	/// <summary>
	/// The written /Pages object with everything written before it: the pages, fonts, images,
	/// gradients, functions, the alpha state and the CalRGB colour space.
	/// </summary>
	public class PagesReference : PdfReference
	{
		public readonly SimpleReference mainRef;

		private readonly PageReference[] pageRefs;

		private readonly FontReference[] fontRefs;

		private readonly SimpleReference[] imageRefs;

		/// <summary>
		/// This array and the function array may be null when the document has none; processAll
		/// then skips them.
		/// </summary>
		private readonly SimpleReference[] gradientRefsOrNull;

		private readonly SimpleReference[] functionRefsOrNull;

		private readonly SimpleReference alphaRef;

		private readonly SimpleReference calRgbRef;

		public PagesReference(SimpleReference mainRef, PageReference[] pageRefs, FontReference[] fontRefs, SimpleReference[] imageRefs, SimpleReference[] gradientRefsOrNull, SimpleReference[] functionRefsOrNull, SimpleReference alphaRef, SimpleReference calRgbRef)
		{
			this.mainRef = mainRef;
			this.pageRefs = pageRefs;
			this.fontRefs = fontRefs;
			this.imageRefs = imageRefs;
			this.gradientRefsOrNull = gradientRefsOrNull;
			this.functionRefsOrNull = functionRefsOrNull;
			this.alphaRef = alphaRef;
			this.calRgbRef = calRgbRef;
		}

		public virtual void processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
			processAll(pageRefs, offsets);
			processAll(fontRefs, offsets);
			processAll(imageRefs, offsets);
			processAll(gradientRefsOrNull, offsets);
			processAll(functionRefsOrNull, offsets);
			// Unlike the two optional arrays, these are called without a null check, so both must
			// be set.
			alphaRef.processRefs(offsets);
			calRgbRef.processRefs(offsets);
		}

		/// <summary>
		/// A null array returns at once and an empty one does nothing; elements are not checked, so
		/// each must be non-null.
		/// </summary>
		private static void processAll(PdfReference[] refsOrNull, int[] offsets)
		{
			if (refsOrNull == null)
			{
				return;
			}
			for (int i = 0; i < refsOrNull.Length; i++)
			{
				refsOrNull[i].processRefs(offsets);
			}
		}
	}
}
