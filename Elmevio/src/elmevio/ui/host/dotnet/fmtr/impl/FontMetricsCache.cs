/*
 * Wraps another FontMS and remembers its answers, so that each combination of font, boldness and
 * italic is requested from it once. A call is first compared with the single previous request, and
 * on a match the previous metrics are returned. Otherwise it looks up a Hashtable keyed by a style
 * letter plus the font name: bold italic Arial is "aArial" and plain Arial is "dArial". Both
 * checks, the table update and the wrapped call all run under one lock.
 */
using System;
using System.Collections;
using Monitor = ocean.common.Monitor;
using FontMS = elmevio.logic.intf.FontMS;

namespace elmevio.ui.host.dotnet.fmtr.impl
{
	public class FontMetricsCache : FontMS
	{
		private readonly Monitor sync = new Monitor();
		private readonly Hashtable cache; //<String, FontMetrics>
		private readonly FontMS baseGetter;
		//last result..
		private System.String lastFont;
		private System.Boolean lastBold;
		private System.Boolean lastItalic;
		private FontMS.FontM lastMetrics;

		public FontMetricsCache(FontMS baseGetter)
		{
			this.baseGetter = baseGetter;
			cache = new Hashtable();
		}
		
		public FontMS.FontM getFontMetrics(String font, bool bold, bool italic)
		{
			lock (sync)
			{
				if (lastFont == font && lastBold == bold && lastItalic == italic)
				{
					return lastMetrics;
				}
				lastFont = font;
				lastBold = bold;
				lastItalic = italic;
				lastMetrics = retrieveFontMetrics(font, bold, italic);
				return lastMetrics;
			}
		}

		private FontMS.FontM retrieveFontMetrics(String font, bool bold, bool italic)
		{
			Object key = getFontKey(font, bold, italic);
			FontMS.FontM fm = (FontMS.FontM) cache[key];
			if (fm == null)
			{
				fm = baseGetter.getFontMetrics(font, bold, italic);
				cache[key] = fm;
			}
			return fm;
		}

		private static Object getFontKey(String font, bool bold, bool italic)
		{
			System.String variant;
			if (bold == true)
			{
				if (italic == true)
				{
					variant = "a";
				}
				else
				{
					variant = "b";
				}
			}
			else 
			{
				if (italic == true)
				{
					variant = "c";
				}
				else
				{
					variant = "d";
				}
			}
			return variant + font;
		}
	}
}
