/*
 * Font measurements: ascent, descent and the width of one char.
 */
namespace elmevio.pdfgenerator.intf
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface FontMetric
	{
		int getAscent();
		int getDescent();
		int getWidth(char ch);
	}
}
