/*
 * Declares a metrics lookup by font name, bold and italic flags. The FontM it returns gives the
 * scale, ascent, descent and per-character width.
 */
using com.ms.vjsharp.cor;
using String = System.String;

namespace elmevio.sybelia.fontms
{
	[JavaInterface]
	public interface FontMS
	{
		FontMS.FontM getFontMetrics(String font, bool bold, bool italic);

		[JavaFlags(1545)]
		[JavaInterface]
		public interface FontM
		{
			int getScale();
			int getAscent();
			int getDescent();
			int getWidth(char ch);
			String getFontName();
		}
	}
}
