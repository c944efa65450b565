/*
 * Gives per-character widths, ascent and descent for one font, style and scale, read from a
 * TrueType font metric made at creation. Each character's width is computed on first request and
 * kept in a hashtable keyed by its character code, so later requests for it skip the font lookup.
 * A character with no positive width in the font falls back to twice the descent, or to the scale
 * when the descent is not positive.
 */
using elmevio.logic.intf;
using FontM = elmevio.logic.intf.FontMS.FontM;
using System;
using System.Collections;
using ocean.common;
using elmevio.pdfgenerator.intf;
using elmevio.pdfgenerator.ttf;
using elmevio.ui.appLogic.fmtr;
namespace elmevio.ui.host.@base.ttf_fmtr.impl {

	public class FontMImpl : FontM {
		private readonly String fontName;
		private readonly Hashtable chars;
		private readonly int scale;
		private readonly int ascent ,descent;

		private readonly FontMetric ttf;

		private FontMImpl(int scale, string fontName, int ascent, int descent,
				FontMetric ttf ) {
			this.scale = scale;
			this.ascent = ascent;
			this.descent = descent;
			this.fontName = fontName;
			chars = new Hashtable(256);
			this.ttf = ttf;
		}

		/// <summary>
		/// Throws when no metric can be made for the name and style; ascent and descent are read
		/// once here and stored.
		/// </summary>
		public static FontM create( int scale, String fontName, bool bold, bool italic, String[] ttfPathsOrNull) {
		    FontMetric ttf = FontsFactory.tryCreate(fontName, bold, italic, ttfPathsOrNull );
		    if (ttf == null)
		        throw Err.err("Can not create default font font metrics");

		    return new FontMImpl(scale, fontName, ttf.getAscent(), ttf.getDescent(), ttf);

		}

		public virtual string getFontName() {
			return fontName;
		}

		public virtual int getScale(){
			return scale;
		}

		public virtual int getAscent() {
			return ascent;
		}

		public virtual int getDescent() {
			return descent;
		}

		public virtual int getWidth(char ch) {
			java.lang.Integer key = new java.lang.Integer((int)ch);
			java.lang.Integer val = (java.lang.Integer)this.chars[key] ;
			if (val == null) {
				val = new java.lang.Integer(this.getCharWidth(ch));
				this.chars[key] = val;
				return val.intValue();
			}
			return val.intValue();
		}

		/// <summary>
		/// E.g. a zero width with descent 200 gives 400; with descent 0 and scale 12 it gives 12.
		/// </summary>
		private int getCharWidth(char ch)
		{
            int res = ttf.getWidth(ch);
            if (res <= 0) {
				return descent > 0 ? (2 * descent) : (getScale());
			} else
				return res;

		}
	}
} /*FuncBlockEnd*/ /*ClassEnd*/
