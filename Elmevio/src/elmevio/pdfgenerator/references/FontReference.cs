/*
 * PdfReference that also exposes its main SimpleReference.
 */
namespace elmevio.pdfgenerator.references
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	[JavaInterfaces("1;elmevio/pdfgenerator/references/PdfReference;")]
	public interface FontReference : PdfReference
	{
		SimpleReference getMainReference();
	}
}
