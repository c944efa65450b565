/*
 * Previews a font option as sample text in a small box. On each model change, the FontOption from
 * the model has any unset property filled in from the default font, and the result is cached in
 * lastFont. Painting then creates a GDI font from it, works out ascent, descent and a
 * sub/superscript shift, and centers the text. It then draws shade, background, underline, text
 * and strike-through. If the font cannot be created, a not-supported message in a fixed font is
 * shown instead.
 */
namespace elmevio.ui.elmevioCompLib.dotnet.comps {
	using System.Drawing;
	using Drawing=System.Drawing.Drawing2D;
	using System;
	using System.Windows.Forms;
	using ocean.common;
	using elmevio.logic.intf.types;
	using elmevio.ui.compLib.dotnet.comps;
	using elmevio.ui.compLib.dotnet.helpers;
	using elmevio.ui.framework;
	using elmevio.ui.framework.types;
	using ocean.delegates;
	using ocean.models;
	using elmevio.reportschema.@base;
	using elmevio.ui.elmevioCompLib.dotnet.helpers;
	using elmevio.ui.lang;
	using Text=System.String;
	using Painter = elmevio.ui.elmevioCompLib.dotnet.helpers.Painter;

	public class FontStyleView {
		private readonly FontOption defFont;
		private readonly Model fontM;
		private readonly string caption;
		private readonly PaintControl comp;
		private readonly Disposable disposer;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Model value after merging with defFont in calcFontOption; doViewPaint reads only this.
		/// </summary>
		private FontOption lastFont;
		private delegate CompHandle Create(Model m, string caption,
		                                   Dim size, FontOption defaultFont, Dictionary dictionary);
		public static CompHandle create(Model m, string caption,
		                                Dim size, FontOption defaultFont, Dictionary dictionary) {
			return (CompHandle)UIThread.postDlg(
				new Create(invokeCreate), m, caption, size, defaultFont, dictionary);
		}
		private static CompHandle invokeCreate(Model m, string caption, Dim size, FontOption defaultFont, Dictionary dictionary) {
			return new FontStyleView(m, caption, size, defaultFont,
			                         dictionary).getHandle();
		}
		private FontStyleView(Model m, string caption,
		                      Dim size, FontOption defaultFont, Dictionary dictionary) {
			this.fontM = m;
			this.caption = caption;
			this.defFont = defaultFont;
			this.dictionary = dictionary;
			this.comp = PaintControl.create(new PaintControl.PaintHandler(this.doViewPaint));
			this.comp.getNativeComp().Size = new Size(size.getW(), size.getH());
			Proc proc = new ProcDelegate(new ProcHandler(this.doViewModelChanged));
			// comp is created first because doViewModelChanged calls needPaint. This run fills
			// lastFont before the listener is attached, so the first paint has a value.
			proc.run();
			disposer = fontM.addListener(new WinFormsQueue(this.comp.getNativeComp()), proc);
		}
		private CompHandle getHandle() {
			Model constPreferredSizeModel = CompHelper.getConstPreferredSizeModel(this.comp.getNativeComp());
			return CompHelper.createHandleWithDisposer(this.comp.getNativeComp(),
			constPreferredSizeModel, disposer, new CompHelper.GotoClose(gotoClose));
		}

		bool disposing = false;
		private void gotoClose() {
			disposing = true;
		}

		private void doViewModelChanged() {
			if (disposing) return;
			FontOption fo =(FontOption) fontM.get();
			lastFont = calcFontOption(fo, defFont);
			comp.needPaint();
		}

		private void doViewPaint(Graphics g, Size size, System.Drawing.Color bg) {
			g.Clear(System.Drawing.Color.White);
			FontOption fo = lastFont;
			// A null caption means the font's own name is shown as the sample.
			string text = caption==null ? fo.tryGetFontName() : caption;
			System.Drawing.Font f = getDotnetFont(fo);
			// getDotnetFont returns null when creation failed. The message is then centered
			// horizontally with its top at mid-height and framed, and nothing else is painted.
			if (f == null) { 
				text = (string)dictionary.getFontNotSupported().get();
				f = elmevio.ui.compLib.dotnet.helpers.FontFactory.createFont("Arial", 12);
				SizeF ssize = g.MeasureString(text, f);
				int sw = (int)ssize.Width;
				g.DrawString(text, f, Brushes.Black, (size.Width - sw) / 2, size.Height / 2);
				g.DrawRectangle(Pens.DarkGray, 0, 0, size.Width, size.Height);
				return;
			}
			float RATE = 0.666f;
			System.Drawing.FontFamily family = f.FontFamily;
			// Splits the font's line height in integer math by the family's cell ascent/descent
			// ratio: a height of 20 with cell ascent 3 and descent 1 gives ascent 15 and decent 5.
			int ascent = f.Height * family.GetCellAscent(f.Style)
				/ (family.GetCellAscent(f.Style) + family.GetCellDescent(f.Style));
			int decent = f.Height - ascent;
			int sub = 0;
			// sub shifts the baseline. Both cases start at (decent - ascent) / 2, e.g. (5 - 15) /
			// 2 = -5, which raises the text; a subscript then adds (int)(0.666 * 20) = 13, giving
			// 8, which lowers it. The font is recreated at two thirds of its size, and ascent and
			// decent are scaled to match (10 and 3).
			if (fo.tryGetSubSup().isSub() || fo.tryGetSubSup().isSup()) {
				sub = (decent - ascent) / 2;
				if (fo.tryGetSubSup().isSub()) sub += (int)(RATE * (decent + ascent));
				f = elmevio.ui.compLib.dotnet.helpers.FontFactory.createFont(f.Name,
					(int)(f.Size * RATE), f.Style);
				ascent = (int)(ascent * RATE);  
				decent = (int)(decent * RATE);
			}
			// Centers the glyph box vertically: a height of 40, ascent 15 and sub 0 give y = 27,
			// baseline 27, text top 12 and bottom 32.
			int sub2 = ascent - sub;
			int y = (size.Height + sub2) / 2;
			int x = 0;
			int width = stringWidth(g, text, f, fo);
			// Text narrower than the box is centered, and guide lines run from each edge halfway
			// to the text: a box of 200 with text 60 wide gives x = 70, with lines from 0 to 35
			// and from 164 to 199.
			if (width < size.Width) {
				x = (size.Width - width) / 2;
				g.DrawLine(Pens.Black, 0, y, x / 2, y);
				g.DrawLine(Pens.Black, size.Width - x / 2 - 1, y, size.Width - 1, y);
			}
			// Layers are painted in this order, each over the earlier ones; positions tied to the
			// text use the shifted baseline y + sub.
			drawShade(g, fo, text, f, x, (int)f.GetHeight(), y + sub - ascent);
			int baseline = y + sub;
			drawBackground(g, fo, x, baseline - ascent, width, ascent + decent);
			drawUnderline(g, fo, f, x, width, baseline);
			drawText(g, text, fo, f, x, y + sub - ascent);
			drawStrike(g, fo, f, x, width, baseline - ascent / 2);

			g.DrawRectangle(Pens.DarkGray, 0, 0, size.Width, size.Height);
		}
		/// <summary>
		/// Extra pixels between characters, taken from the density length and truncated; 0 when
		/// unset.
		/// </summary>
		private static int getDensity(FontOption fo) {
			float density = 0;
			Length le = fo.tryGetDensity();
			if (le != null) {
				density =  LengthHelper.calcPx(le);
			}
			return (int)density;
		}
		private static int stringWidth(Graphics g, string s,  System.Drawing.Font f, FontOption fo) {
			float x = 0, y = 0;
			PointF p = new PointF(x, y);
			StringFormat tmp = new StringFormat();
			// Trailing spaces are measured so that prefixes ending in a space, which drawString
			// measures, keep their width. Density is added once per character: a measured 50.7
			// with density 2 and 5 characters gives (int)60.7 = 60.
			tmp.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			SizeF sz = new SizeF();
			sz = g.MeasureString(s, f, p, tmp);
			int result=0;
			int density = getDensity(fo);
			result =  (int)(sz.Width + density * s.Length);
			return result;
		}

		private static void drawBackground(Graphics g, FontOption fo,
		                                   int sx, int sy, int width, int height) {
			elmevio.reportschema.@base.Color bg = fo.tryGetBgColor();
			if (bg == null) return;
			if (bg.isColor()) {
				System.Drawing.Color color = Painter.ParseColor(bg.asColor());
				using(Brush b = new SolidBrush(color)) {
					g.FillRectangle(b, sx, sy, width, height);
				}
			} else if (bg.isTransparent()) { // do nothing;
			} else throw Err.err();
		}

		private static float calcThick(System.Drawing.Font f) {
			// Integer division of the font height: a height of 36 gives 2, and any height under 18
			// gives 0.
			return f.Height / 18;
		}
		private static void drawUnderline(Graphics g, FontOption fo,
		                                  System.Drawing.Font f, int x, int width, int y) {
			elmevio.reportschema.@base.Color color = fo.tryGetColor();
			if (color == null) return;
			if (color.isColor()) {
				float thick = calcThick(f);
				// Moves the underline down by half its thickness so it sits below the baseline.
				// UnderlineHelper draws the style chosen by the underline option.
				y = y + (int)(thick / 2);
				System.Drawing.Color c = Painter.ParseColor(color.asColor());
				UnderlineHelper.drawUnderline(g, fo.tryGetUnderline(), c, calcThick(f), x, width, y);
			} else if (color.isTransparent()) { // do nothing
			} else throw Err.err();
		}
		private static void drawText(Graphics g, string text,
		                             FontOption fo, System.Drawing.Font f, int x, int y) {
			elmevio.reportschema.@base.Color color = fo.tryGetColor();
			if (color == null) return;
			if (color.isColor()) {
				using(Brush brush = new SolidBrush(Painter.ParseColor(
						color.asColor()))) {
					drawString(g, brush, text, fo, f, x, y);
				}
			} else if (color.isTransparent()) {
			} else throw Err.err();
		}
		private static void drawString(Graphics g, Brush b, string text,
		                               FontOption fo, System.Drawing.Font f, int x, int y) {
			int xx = x;
			int ww = 0;
			int dit = getDensity(fo);
			// Draws one character at a time so the density gap applies. Each character goes at x
			// plus the measured width of the text before it. Because a space is prepended and x is
			// moved left by one space width, the first real character lands exactly at the x
			// passed in.
			text = " " + text ;
			x = x - stringWidth(g, " ", f, fo);
			for(int i = 0; i < text.Length; i++) {
				ww = stringWidth(g, text.Substring(0, i), f, fo);
				xx = x + ww;
				string c = text.Substring(i, 1);
				g.DrawString(c, f, b, xx, y);
			}
		}
		private static void drawShade(Graphics g, FontOption fo,
		                              string text, System.Drawing.Font f, int x, int h, int y) {
			elmevio.reportschema.@base.Shade shade =  fo.tryGetShade();
			if (shade == null || shade.isNone()) return;
			else {
				// The shadow offset grows with font height but is at least one pixel each way: h =
				// 60 gives 2 across and 2.4 down, which truncates to 2 when added to y.
				double d = Math.Max(1.0 , h / 30.0);
				double dy = Math.Max(1.0 , h / 25.0);
				System.Drawing.Color color = Painter.ParseColor("#c0c0c0");
				using(Brush b = new SolidBrush(color)) {
					drawString(g, b, text, fo, f, (int)(x + d), (int)(y + dy));
				}
			}
		}
		private static void drawStrike(Graphics g, FontOption fo,
		                               System.Drawing.Font f, int x, int width, int y) {
			elmevio.reportschema.@base.Color color = fo.tryGetColor();
			if (color == null) return;
			if (color.isColor()) {
				// The strike position arrives as mid-ascent. A strike of none draws nothing,
				// single draws one line there, and any other kind draws two lines, one thickness
				// above and one below it.
				if (fo.tryGetStrike().isNone()) return;
				float thick = calcThick(f);
				Pen p = new Pen(Painter.ParseColor(color.asColor()), thick);
				try {
					if (fo.tryGetStrike().isSingle()) {
						g.DrawLine(p, x,  y, x + width, y );
					} else {
						y = (int) (y - thick);
						g.DrawLine(p, x,  y, x + width, y );
						y = (int)(y + thick*2);
						g.DrawLine(p, x,  y , x + width, y );
					}
				} finally { p.Dispose(); }
			} else if (color.isTransparent()) { // do nothing
			} else throw Err.err();
		}
		private static System.Drawing.Font getDotnetFont(FontOption fo) {
			System.Drawing.Font f = null;
			try {
				// Starts from no style flags and adds italic and bold. Any exception while reading
				// the options or creating the font is logged and null is returned, which
				// doViewPaint turns into the not-supported message.
				System.Drawing.FontStyle st = (System.Drawing.FontStyle)(0);
				if (fo.tryGetItalic().booleanValue())
					st |= System.Drawing.FontStyle.Italic;
				if (fo.tryGetBold().booleanValue())
					st |= System.Drawing.FontStyle.Bold;
            
				f = elmevio.ui.compLib.dotnet.helpers.FontFactory.createFont(
					fo.tryGetFontName(), (float)fo.tryGetFontSize().getValue(), st);
			} catch (System.Exception e) {
				Err.info(e, "can't create font = " + fo);
			}
  
			return f;
		}

		/// <summary>
		/// Fills each unset property from defFont and keeps those already set; a property null in
		/// both stays null. Each setter's result is reassigned, so later checks run on the returned
		/// object.
		/// </summary>
		private static FontOption calcFontOption(FontOption lastFont, FontOption defFont) {
			if (lastFont.tryGetBgColor()==null)
				lastFont = lastFont.setBgColor(defFont.tryGetBgColor());
			if (lastFont.tryGetBold()==null)
				lastFont = lastFont.setBold(defFont.tryGetBold());
			if (lastFont.tryGetColor()==null)
				lastFont = lastFont.setColor(defFont.tryGetColor());
			if (lastFont.tryGetFontName()==null)
				lastFont = lastFont.setFontName(defFont.tryGetFontName());
			if (lastFont.tryGetFontSize()==null)
				lastFont = lastFont.setFontSize(defFont.tryGetFontSize());
			if (lastFont.tryGetDensity()==null)
				lastFont = lastFont.setDensity(defFont.tryGetDensity());
			if (lastFont.tryGetItalic()==null)
				lastFont = lastFont.setItalic(defFont.tryGetItalic());
			if (lastFont.tryGetStrike()==null)
				lastFont = lastFont.setStrike(defFont.tryGetStrike());
			if (lastFont.tryGetSubSup()==null)
				lastFont = lastFont.setSubSup(defFont.tryGetSubSup());
			if (lastFont.tryGetUnderline()==null)
				lastFont = lastFont.setUnderline(defFont.tryGetUnderline());
			if (lastFont.tryGetShade()==null)
				lastFont = lastFont.setShade(defFont.tryGetShade());
			return lastFont;
		}	
	}
}
