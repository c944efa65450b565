namespace elmevio.pdfgenerator.utils
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;
	using AFM = elmevio.pdfgenerator.types.AFM;
	
	/// <summary>
	/// Per-font lookup of widths, kerning and vertical metrics built from a parsed AFM file and a
	/// Unicode mapper.
	/// </summary>
	public class AFMMapper
	{
		private readonly java.util.HashMap widths;
		private readonly java.util.HashMap kernPairs;
		private readonly elmevio.pdfgenerator.types.AFM afm;
		private readonly UnicodeMapper uMapper;
		private readonly int ascender;
		private readonly int descender;
		
		public static AFMMapper create(java.io.InputStream is_Renamed, UnicodeMapper uMapper)
		{
			// Both arguments are checked for null before the stream is parsed.
			Err.errN(is_Renamed);
			Err.errN(uMapper);
			elmevio.pdfgenerator.types.AFM afm = AFMParser.parse(is_Renamed);
			AFMMapper result = create(afm, uMapper);
			return result;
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
		
		public virtual int getWidth(int uCode)
		{
			int result;
			// Widths are keyed by Unicode code point as boxed integers.
			java.lang.Integer width = (java.lang.Integer)widths.get(new java.lang.Integer(uCode));
			if (width == null)
			{
				// Code points missing from the map get width 0 rather than an error.
				result = 0;
			}
			else
			{
				result = width.intValue();
			}
			return result;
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
