namespace elmevio.pdfgenerator.references
{
	/// <summary>
	/// The written /Catalog object and the page tree it points to; processing it fills the
	/// offsets of every object reachable from the catalog.
	/// </summary>
	public class CatalogReference : PdfReference
	{
		public readonly SimpleReference mainRef;

		public readonly PagesReference pagesRef;

		public CatalogReference(SimpleReference mainRef, PagesReference pagesRef)
		{
			this.mainRef = mainRef;
			this.pagesRef = pagesRef;
		}

		public virtual void processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
			pagesRef.processRefs(offsets);
		}
	}
}
