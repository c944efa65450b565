/*
 * One charset of a font: add characters, report when full, and write itself as a single
 * FontReference.
 */
namespace elmevio.pdfgenerator.fonts
{
	using elmevio.pdfgenerator.references;
	using elmevio.pdfgenerator.utils;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface FontCharset
	{
		FontItem tryAddChar(int uCode);
		bool isFull();
		FontReference write(TextFileWriter writer, Encryptor encrOrNull);
	}
}
