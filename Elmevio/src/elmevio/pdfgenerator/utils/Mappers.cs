/*
 * Keeps a static registry from FontEntry keys to AFM metric mappers, filled once by the static
 * constructor from bundled resources. Three families are registered under all four style keys with
 * one shared mapper and a common Unicode mapper. The symbol and dingbat fonts are registered once
 * each, under the style inferred from their full font name. getAFMMapper serves lookups, and
 * getFontNames lists one name per family through FontEntriesNames.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using elmevio.pdfgenerator.resources;

namespace elmevio.pdfgenerator.utils
{
	public class Mappers
	{
		/// <summary>
		/// Maps FontEntry keys to AFMMapper values. It is written only during static
		/// initialization.
		/// </summary>
		private static readonly java.util.HashMap afmMappers = new java.util.HashMap(80);
		/// <summary>
		/// Built first in the static constructor because the symbol AFM registration and
		/// getUMapperSymbTT both use it.
		/// </summary>
		private static readonly UnicodeMapper uMapperSymbTT;
		
		static Mappers()
		{
			uMapperSymbTT = createUnicodeMapper("res/ccharset/uni4wins.ccs", ocean.pdfgenerator.codec.CharsetCodec.CCSV2);
			
			UnicodeMapper uMapperAll = createUnicodeMapper("res/ccharset/uni8859.ccs", ocean.pdfgenerator.codec.CharsetCodec.CCSV1);

			addAfmMappers("Afm/tim_____.afm", uMapperAll);
			addAfmMappers("Afm/hv______.afm", uMapperAll);
			addAfmMappers("Afm/cour____.afm", uMapperAll);

			addAfmMapper("Afm/sy______.afm", uMapperSymbTT);
			
			// AFMMapper.create refuses a null mapper; the dingbats' glyph names come from their glyph list.
			addAfmMapper("Afm/d050000l.afm", createUnicodeMapper(Config.FN_UNICODE_GLYPH_ZAPF, UnicodeMapper.TYPE_SYMBZAPF));
		}
		
		private static UnicodeMapper createUnicodeMapper(System.String fileName, int type)
		{
			UnicodeMapper ret = UnicodeMapper.create(Resources.tryGetInputStream(fileName), type);
			Err.errN(ret);
            return ret;
        }
		
		/// <summary>
		/// The family name is normalized by FontEntry, so registering the same family and style
		/// again replaces the earlier mapper.
		/// </summary>
		private static void  addAfmMapper(System.String famName, bool isBold, bool isItalic, AFMMapper mapper)
		{
			FontEntry entry = new FontEntry(famName, isBold, isItalic);
			afmMappers.put(entry, mapper);
		}
		
		private static void  addAfmMapper(System.String afmFileName, UnicodeMapper uMapper)
		{
			java.io.InputStream stm = Resources.tryGetInputStream(afmFileName);
            AFMMapper m = AFMMapper.create(stm, uMapper);
			System.String fullName = m.getFontName();
			// Style comes from substrings of the full name. For example, "Name-BoldOblique" gives
			// a key with both bold and italic set.
			bool isBold = isFontBold(fullName);
			bool isItalic = isFontItalic(fullName);
			addAfmMapper(m.getFamilyName(), isBold, isItalic, m);
		}
		
		/// <summary>
		/// All four style keys map to the same mapper object, so any style requested for these
		/// families gets identical metrics.
		/// </summary>
		private static void  addAfmMappers(System.String afmFileName, UnicodeMapper uMapper)
		{
            java.io.InputStream stm = elmevio.pdfgenerator.resources.Resources.tryGetInputStream(afmFileName);
            
			AFMMapper m = AFMMapper.create(stm, uMapper);
			System.String famName = m.getFamilyName();
			addAfmMapper(famName, true, true, m);
			addAfmMapper(famName, false, true, m);
			addAfmMapper(famName, true, false, m);
			addAfmMapper(famName, false, false, m);
		}
		
		public static AFMMapper getAFMMapper(FontEntry fe)
		{
            // Returns null when no mapper was registered for that family and style.
            AFMMapper ret = (AFMMapper)afmMappers.get(fe);
			return ret;
		}
		
		public static UnicodeMapper getUMapperSymbTT()
		{
            UnicodeMapper ret = uMapperSymbTT;
			return ret;
		}
		
		public static bool isFontBold(System.String name)
		{
            // Matching is case-insensitive and uses substrings. For italic, either "italic" or
            // "oblique" counts.
            return (com.ms.vjsharp.lang.StringImpl.indexOf(com.ms.vjsharp.lang.StringImpl.toLowerCase(name), "bold") >= 0)!=false;
		}
		
		public static bool isFontItalic(System.String name)
		{
			return (com.ms.vjsharp.lang.StringImpl.indexOf(com.ms.vjsharp.lang.StringImpl.toLowerCase(name), "italic") >= 0 || com.ms.vjsharp.lang.StringImpl.indexOf(com.ms.vjsharp.lang.StringImpl.toLowerCase(name), "oblique") >= 0)!=false;
		}
		
		public static System.String[] getFontNames()
		{
            System.String[] ret = FontEntriesNames.getNames(afmMappers, new AfmFontNameGetter());
            return ret;
        }

		public class AfmFontNameGetter : FontNameGetter
		{
			public virtual System.String tryGetBestFontName(System.Object mapper)
			{
				AFMMapper m = (AFMMapper) mapper;
				return m.getFontName();
			}

			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

        public new virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
