namespace elmevio.pdfgenerator.references
{
	/// <summary>
	/// A written /Page object and its content stream.
	/// </summary>
	public class PageReference : PdfReference
	{
		public readonly SimpleReference mainRef;

		public readonly SimpleReference contentRef;

		public PageReference(SimpleReference mainRef, SimpleReference contentRef)
		{
			this.mainRef = mainRef;
			this.contentRef = contentRef;
		}

		public virtual void processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
			contentRef.processRefs(offsets);
		}
	}
}
