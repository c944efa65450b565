/*
 * Names the glyph-list and font-metric text files used for PDF output, the default Type 1 and
 * TrueType font names and a scale factor, all as constants. The static constructor builds the list
 * of TrueType font folders once.
 */
using System;
using java.io;


namespace elmevio.pdfgenerator.resources {
	public class Config {
				
		/// <summary>
		/// Glyph list file names, given as bare names with no folder part.
		/// </summary>
		public const string FN_UNICODE_GLYPH_STANDARD =  "aglfn13.txt";
		public const string FN_UNICODE_GLYPH_SYMBOL = "symbol.txt";
		public const string FN_UNICODE_GLYPH_ZAPF = "zdingbat.txt";
		
		/// <summary>
		/// Metric file names for the fourteen standard Type 1 fonts, each the font name plus
		/// ".afm.txt"; the Times oblique constants point to the Italic files.
		/// </summary>
		public const string FN_AFM_COURIER = "Courier.afm.txt";
		public const string FN_AFM_COURIER_BOLD = "Courier-Bold.afm.txt";
		public const string FN_AFM_COURIER_BOLD_OBLIQUE = "Courier-BoldOblique.afm.txt";
		public const string FN_AFM_COURIER_OBLIQUE = "Courier-Oblique.afm.txt";
		public const string FN_AFM_HELVETICA = "Helvetica.afm.txt";
		public const string FN_AFM_HELVETICA_BOLD = "Helvetica-Bold.afm.txt";
		public const string FN_AFM_HELVETICA_BOLD_OBLIQUE = "Helvetica-BoldOblique.afm.txt";
		public const string FN_AFM_HELVETICA_OBLIQUE = "Helvetica-Oblique.afm.txt";
		public const string FN_AFM_SYMBOL = "Symbol.afm.txt";
		public const string FN_AFM_TIMES_BOLD = "Times-Bold.afm.txt";
		public const string FN_AFM_TIMES_BOLD_OBLIQUE = "Times-BoldItalic.afm.txt";
		public const string FN_AFM_TIMES_OBLIQUE = "Times-Italic.afm.txt";
		public const string FN_AFM_TIMES = "Times-Roman.afm.txt";
		public const string FN_AFM_ZAPFDINGBATS = "ZapfDingbats.afm.txt";
		
		public const string T1_DEFAULT_FONT = "Helvetica";
		public const string TT_DEFAULT_FONT = "Arial"; 
		
		public const int SCALE_FACTOR = 1000;
				
		/// <summary>
		/// TrueType folders searched for every report (each is read without its subfolders; a
		/// missing one is skipped): the Windows fonts folder under com.ms.windir, and the Debian
		/// ones under /usr/share/fonts/truetype.
		/// </summary>
		public static readonly String[] TT_FONTS_COMMON_DIRS;
		
		/// <summary>
		/// Runs once, before the first use of TT_FONTS_COMMON_DIRS, and is the only place that
		/// field is set.
		/// </summary>
		static Config() {
			// The folder is read from the Java system properties and falls back to C:\WINDOWS when
			// absent; a value of "D:\WIN" gives D:\WIN, then File.separator, then Fonts.
			String windir = (String) java.lang.System.getProperties().get("com.ms.windir");
			TT_FONTS_COMMON_DIRS = new String[] {
				(windir != null ? windir : "C:\\WINDOWS") + File.separator + "Fonts",
				"/usr/share/fonts/truetype/msttcorefonts",
				"/usr/share/fonts/truetype/liberation",
				"/usr/share/fonts/truetype/dejavu" };
		}
	}		
}
