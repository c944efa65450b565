/*
 * Turns parsed AFM font metrics into lookups keyed by Unicode code. The static factory parses a
 * stream or takes an AFM, maps each glyph to a code through the UnicodeMapper, and builds width
 * and kern-pair maps; the instance then serves these along with the ascender, descender and names.
 * Kern pairs name their glyphs, so they can only be mapped through the name-to-code map filled
 * during the width pass, which must therefore run first. No method changes the maps after
 * construction.
 */
namespace elmevio.pdfgenerator.utils
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;
	using AFM = elmevio.pdfgenerator.types.AFM;
	
	public class AFMMapper
	{
		private readonly java.util.HashMap widths;
		private readonly java.util.HashMap kernPairs;
		private readonly elmevio.pdfgenerator.types.AFM afm;
		private readonly UnicodeMapper uMapper;
		private readonly int ascender;
		private readonly int descender;
		
		public static AFMMapper create(java.io.InputStream @is, UnicodeMapper uMapper)
		{
			// Both arguments are checked with Err.errN before the stream is parsed.
			Err.errN(@is);
			Err.errN(uMapper);
			elmevio.pdfgenerator.types.AFM afm = AFMParser.parse(@is);
			AFMMapper result = create(afm, uMapper);
			return result;
		}
		
		/// <summary>
		/// Keys the widths and kerning by Unicode code: a glyph's code comes from its name, or, for
		/// a mapper that knows byte codes only (a symbolic font's), from its code in the font.
		/// Without Ascender and Descender lines the font box gives them.
		/// </summary>
		private static AFMMapper create(elmevio.pdfgenerator.types.AFM afm, UnicodeMapper uMapper)
		{
			java.util.HashMap widths = new java.util.HashMap();
			java.util.HashMap codes = new java.util.HashMap();
			elmevio.pdfgenerator.types.AFMCharMetrics metrics = afm.getCharMetrics();
			for (int i = 0; i < metrics.size(); i++)
			{
				elmevio.pdfgenerator.types.AFMCharMetric metric = metrics.get(i);
				java.lang.Integer code = null;
				// The glyph name is tried first, and the code in the font is the fallback. A
				// negative code is never passed to the mapper.
				if (metric.tryGetN() != null)
				{
					code = uMapper.getCode(metric.tryGetN());
				}
				if (code == null && metric.getC() >= 0)
				{
					code = uMapper.getCode(metric.getC());
				}
				// A glyph with no code or no WX is left out, so getWidth gives 0 for it. A later
				// glyph that maps to the same code replaces the earlier width.
				if (code != null && metric.tryGetWx() != null)
				{
					widths.put(code, metric.tryGetWx());
					// Only named glyphs that got a width enter the name-to-code map, so kern pairs
					// naming any other glyph are dropped below.
					if (metric.tryGetN() != null)
					{
						codes.put(metric.tryGetN(), code);
					}
				}
			}
			java.util.HashMap kernPairs = new java.util.HashMap();
			elmevio.pdfgenerator.types.AFMKernPairs pairs = afm.getKernPairs();
			for (int i = 0; i < pairs.size(); i++)
			{
				elmevio.pdfgenerator.types.AFMKernPair pair = pairs.get(i);
				java.lang.Integer first = (java.lang.Integer)codes.get(pair.getFirst());
				java.lang.Integer second = (java.lang.Integer)codes.get(pair.getSecond());
				// Pairs without an X value, as read from KPY lines, are skipped.
				if (first != null && second != null && pair.tryGetX() != null)
				{
					kernPairs.put(kernKey(first.intValue(), second.intValue()), pair.tryGetX());
				}
			}
			elmevio.pdfgenerator.types.AFMBox box = afm.getFontBBox();
			// E.g. a font box of -200 -300 1000 900 with no Ascender or Descender lines gives
			// ascender 900 and descender -300.
			int ascender = afm.tryGetAscender() != null ? afm.tryGetAscender().intValue() : box.getUry();
			int descender = afm.tryGetDescender() != null ? afm.tryGetDescender().intValue() : box.getLly();
			return new AFMMapper(afm, uMapper, widths, kernPairs, ascender, descender);
		}
		
		/// <summary>
		/// Packs the two codes into one 64-bit key with the first code in the high half, e.g. (65,
		/// 86) becomes 0x0000004100000056.
		/// </summary>
		private static java.lang.Long kernKey(int uCode1, int uCode2)
		{
			return new java.lang.Long(((long)uCode1 << 32) | (long)uCode2);
		}
		
		private AFMMapper(elmevio.pdfgenerator.types.AFM afm, UnicodeMapper uMapper, java.util.HashMap widths, java.util.HashMap kernPairs, int ascender, int descender)
		{
			this.afm = afm;
			this.widths = widths;
			this.kernPairs = kernPairs;
			this.uMapper = uMapper;
			this.ascender = ascender;
			this.descender = descender;
		}
		
		public virtual UnicodeMapper getUnicodeMapper()
		{
			UnicodeMapper result = uMapper;
			return result;
		}
		
		public virtual System.String getFontName()
		{
			System.String result = afm.getFontName();
			return result;
		}
		
		public virtual System.String getFamilyName()
		{
            string result = afm.tryGetFamilyName();
			return result;
		}
		
		/// <summary>
		/// Returns the AFM's WX value in the AFM's units, or 0 for a code with no recorded width.
		/// </summary>
		public virtual int getWidth(int uCode)
		{
			int result;
			java.lang.Integer width = (java.lang.Integer)widths.get(new java.lang.Integer(uCode));
			if (width == null)
			{
				result = 0;
			}
			else
			{
				result = width.intValue();
			}
			return result;
		}
		
		/// <summary>
		/// The horizontal adjustment of the pair in font units, 0 when the font has none.
		/// </summary>
		public virtual int getKerning(int uCode1, int uCode2)
		{
			java.lang.Integer kern = (java.lang.Integer)kernPairs.get(kernKey(uCode1, uCode2));
			return kern == null ? 0 : kern.intValue();
		}
		
		public virtual int getAscender()
		{
			int result = ascender;
			return result;
		}
		
		public virtual int getDescender()
		{
			int result = descender;
			return result;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object t = base.MemberwiseClone();
			return t;
		}
		
		public override System.String ToString()
		{
			System.String s = ObjectImpl.jloToString(this);
			return s;
		}
	}
}
