using System;
using System.Drawing;
using System.Windows.Forms;
using elmevio.ui.compLib.dotnet.helpers;
using ocean.common;


namespace elmevio.ui.host.dotnet.fmtr.impl
{
	/// <summary>
	/// Measures single characters with a font of MEASURE_SIZE pixels on a Panel's Graphics, then
	/// divides by that size and multiplies by the scale so that results are integers in scaled
	/// units. The widths are those of a 1-pixel font; measured at 1 pixel, libgdiplus (Mono) rounds
	/// each of them to a whole pixel.
	/// </summary>
	public class FontMetricsRetriever : System.IDisposable
	{
		private Panel panel = new Panel();
		private StringFormat format;
		private double scale;
		private Graphics graphics;
		private Font font;
		private const float MEASURE_SIZE = 1000.0f;

		public FontMetricsRetriever(System.String name, 
			bool bold, bool italic, double scale)
		{
			format = StringFormat.GenericTypographic;
			// Typographic format without padding; without this flag a trailing space, and so a
			// lone space, would measure zero width.
			format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			this.scale = scale;
			panel = new Panel();
			graphics = panel.CreateGraphics();
			font = FontFactory.createFont(name, MEASURE_SIZE, 
				getFontStyle(bold, italic), GraphicsUnit.Pixel);
		}

		public static FontStyle getFontStyle(bool bold, bool italic)
		{
			FontStyle style = FontStyle.Regular;
			if (bold)
			{
				style |= FontStyle.Bold;
			}
			if (italic)
			{
				style |= FontStyle.Italic;
			}
			return style;
		}
		
		public int getWidth(int c)
		{
			String s = System.Convert.ToString((char) c);
			SizeF sizeF = graphics.MeasureString(s, font, int.MaxValue, format);
			double width = sizeF.Width;
			
			width *= (double)scale / MEASURE_SIZE;
			// Rejects negative or out-of-range widths before the checked cast; the cast also
			// throws on overflow.
			Err.errB(width < 0 || width > 2147483647d);
			return checked((int) width);
		}

		/// <summary>
		/// The font is not disposed here.
		/// </summary>
		public void Dispose()
		{
			graphics.Dispose();
			panel.Dispose();
		}
	}
}
