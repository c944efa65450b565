/*
 * Derives a font variant's ascent and descent in scaled units from a 1-pixel font's family metrics
 * and returns them in a FontMetricsImpl. If the font name makes font creation throw
 * ArgumentException, DEFAULT_FONT is used instead, the substitution is logged, and the fallback
 * name is stored in the result.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ocean.common;
using FontMS = elmevio.logic.intf.FontMS;

namespace elmevio.ui.host.dotnet.fmtr.impl
{
	public class SystemFontMetrics : FontMS
	{
		private readonly int fontScale;
		
		public SystemFontMetrics(int fontScale)
		{
			this.fontScale = fontScale;
		}

		public FontMS.FontM getFontMetrics(String fontName, bool bold, bool italic)
		{
			FontStyle style = FontMetricsRetriever.getFontStyle(bold, italic);
			Font font = null;
			try
			{
				font = elmevio.ui.compLib.dotnet.helpers.FontFactory.createFont(fontName, 
					1.0f, style, GraphicsUnit.Pixel);
			}
			catch (System.ArgumentException e)
			{
				String newFontName = FontsMetricsImpl.DEFAULT_FONT;
				Err.info(e, "Cann't create font: '" + fontName + "'. Font '" + newFontName + "' created instead");
				fontName = newFontName;
				font = elmevio.ui.compLib.dotnet.helpers.FontFactory.createFont(fontName, 
					1.0f, style, GraphicsUnit.Pixel);
			}
			
			Err.errN(font);
			
			FontFamily fontFamily = font.FontFamily;
			double lineSpacing = fontFamily.GetLineSpacing(style);
			double ascent = fontFamily.GetCellAscent(style);
			double descent = fontFamily.GetCellDescent(style);
			
			// The gap between the line spacing and ascent plus descent is split evenly, so that
			// ascent plus descent equals the line spacing. For example, spacing 1200, ascent 900
			// and descent 200 give 950 and 250. With a height of 1.2 and a scale of 1000, ascentV
			// is 1.2*950*1000/1200 = 950 and descentV is 250.
			double differ = (lineSpacing - (ascent + descent)) / 2;
			ascent += differ;
			descent += differ;

			double fontHeight = font.GetHeight(96);
			// The checked casts throw OverflowException rather than wrapping around.
			int ascentV = checked((int) ((fontHeight * ascent * fontScale) / lineSpacing));
			int descentV = checked((int) ((fontHeight * descent * fontScale) / lineSpacing));

			return new FontMetricsImpl(fontName, bold, italic, ascentV, descentV, fontScale);
		}
	}
}
