/*
 * Font that extends FontMetric with character registration, kerning between two chars, and writing
 * itself out as an array of FontReference values.
 */
namespace elmevio.pdfgenerator.fonts
{
	using elmevio.pdfgenerator.intf;
	using elmevio.pdfgenerator.references;
	using elmevio.pdfgenerator.utils;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	[JavaInterfaces("1;elmevio/pdfgenerator/intf/FontMetric;")]
	public interface Font : FontMetric
	{
		/// <summary>
		/// Takes an int rather than a char, so it accepts a wider range than getWidth and
		/// getKerning.
		/// </summary>
		FontItem tryAddChar(int uCode) ;
		int getKerning(char c1, char c2) ;
		FontReference[] write(TextFileWriter writer, Encryptor encrOrNull) ;
	}
}
