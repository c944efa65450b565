/*
 * A font metric whose ascent and descent are fixed at construction, while widths are looked up in
 * the TrueType core on each call.
 */
using FontMetric = elmevio.pdfgenerator.intf.FontMetric;
using TTFontCore = elmevio.pdfgenerator.fonts.TTFontCore;
using com.ms.vjsharp.cor;
namespace elmevio.pdfgenerator.ttf
{
	[JavaInterfaces("1;elmevio/pdfgenerator/intf/FontMetric;")]
	public class TTFFontMetricImpl:FontMetric
	{
		private readonly int ascent;
		private readonly int descent;
		private readonly TTFontCore fontCore;
		
		public TTFFontMetricImpl(int ascent, int descent, TTFontCore fontCore)
		{
			this.ascent = ascent;
			this.descent = descent;
			this.fontCore = fontCore;
		}
		public virtual int getAscent()
		{
			return ascent;
		}
		public virtual int getDescent()
		{
			return descent;
		}
		public virtual int getWidth(char ch)
		{
			// Maps the character to a glyph index, then reads that glyph's point width.
			return fontCore.getPtWidth(fontCore.getGlyphIndex(ch));
		}
	}
}
