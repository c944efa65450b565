/*
 * Object that processes its references, given an int array of offsets.
 */
namespace elmevio.pdfgenerator.references
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface PdfReference
	{
		void processRefs(int[] offsets);
	}
}
