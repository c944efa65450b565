/*
 * Holds one font variant's ascent, descent and scale and measures character widths on demand,
 * caching each one under a lock. getCharWidth measures through a fresh FontMetricsRetriever every
 * time and disposes it afterwards. A measured width of zero falls back to twice the descent, or to
 * the scale when the descent is zero; with a descent of 13107, a zero-width character gets 26214.
 */
using System;
using System.Collections;
using Monitor = ocean.common.Monitor;
using FontMS = elmevio.logic.intf.FontMS;

namespace elmevio.ui.host.dotnet.fmtr.impl
{
	public class FontMetricsImpl : FontMS.FontM
	{
		private String fontName;
		private bool bold;
		private bool italic;
		private int scale;
		private readonly Monitor sync;
		private readonly Hashtable widths; //<char, Integer>
		private int ascent;
		private int descent;

		public FontMetricsImpl(String fontName,
		bool bold,
		bool italic,
		int ascent,
		int descent,
		int scale)
		{
			this.widths = new Hashtable();
			this.sync = new Monitor();
			this.fontName= fontName;
			this.bold = bold;
			this.italic = italic;
			this.scale = scale;
			this.ascent = ascent;
			this.descent = descent;
		}

		public int getWidth(char ch)
		{
			lock (sync)
			{
				Object objV = widths[ch];
				if (objV != null)
				{
					return (int) objV;
				}
				int v = getCharWidth(ch);
				widths[ch] = v;
				return v;
			}
		}

		/// <summary>
		/// This method is public and uncached; getWidth is the cached entry point.
		/// </summary>
		public int getCharWidth(char ch)
		{
			using (FontMetricsRetriever retriever = new FontMetricsRetriever(fontName, bold, italic, scale))
			{
				int v = retriever.getWidth(ch);
				if (v == 0)
				{
					if (descent != 0)
					{
						v = 2 * descent;
					}
					else
					{
						v = scale;
					}
				}
				return v;
			}
		}

		public int getAscent()
		{
			return ascent;
		}

		public int getDescent()
		{
			return descent;
		}

		public int getScale()
		{
			return scale;
		}

		public String getFontName()
		{
			return fontName;
		}
	}
}
