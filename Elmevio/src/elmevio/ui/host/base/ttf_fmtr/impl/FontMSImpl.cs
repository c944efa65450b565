/*
 * Hands out font metrics for one scale, creating each font and style once and caching it under a
 * key made from the font name plus "b" for bold and "i" for italic.
 */
using elmevio.logic.intf;
using FontM = elmevio.logic.intf.FontMS.FontM;
using elmevio.pdfgenerator.ttf;
using System;
using System.Collections;
using ocean.common;
namespace elmevio.ui.host.@base.ttf_fmtr.impl {

	public class FontMSImpl : FontMS {
		private readonly Hashtable fonts;
		private readonly int scale;
		private readonly String[] ttfPathsOrNull;

		public FontMSImpl(int scale, String[] ttfPathsOrNull) {
			this.fonts = new Hashtable();
			this.scale = scale;
			this.ttfPathsOrNull = ttfPathsOrNull;
		}

		public virtual FontM getFontMetrics(string font, bool bold, bool italic) {
			// E.g. font "Mono" requested bold and italic gives the key "Monobi".
			String name = font + (bold ? "b" : "") + (italic ? "i" : "");
			FontM res= (FontM)fonts[name];
			if (res != null )
			    return res;
            res= FontMImpl.create(scale, font, bold, italic, ttfPathsOrNull );
            fonts[name]= res;
            return res;		    
		}
	}
} /*FuncBlockEnd*/ /*ClassEnd*/
