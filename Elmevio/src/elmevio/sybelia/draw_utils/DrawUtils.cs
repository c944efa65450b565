/*
 * Turns drawing requests for lines, rectangles, backgrounds, images and text into DrawCmd objects
 * and appends them, in call order, to the accumulator given at construction; disposeDrawCmds hands
 * the collected commands back. Line colors and the main text color pass through color(), which
 * swaps in a fixed gray while inactive drawing is on. Text goes through drawString, which may
 * queue a gray offset shade, then the text itself, each followed by underline and strike lines
 * built with drawLine.
 */
using System;
using ocean.common;
using elmevio.sybelia.impl;
using elmevio.reportschema.@base;
using elmevio.renderschema;
using LineStyle = elmevio.renderschema.LineStyle;
using elmevio.reportschema.document;
using schema.runtime.datatypes;

namespace elmevio.sybelia.draw_utils {
	
	public class DrawUtils {
		
		/// <summary>
		/// Returned by color() in place of any requested color while drawInactive is true.
		/// </summary>
		public  const System.String INACTIVE_FG_COLOR = "#AAAAAA";
		
		private /*final*/ DrawingAccumulator acc;
		/// <summary>
		/// Starts false; while true, every color routed through color() becomes INACTIVE_FG_COLOR,
		/// graying lines and text queued afterwards.
		/// </summary>
		private /*boolean*/ bool drawInactive;
		/// <summary>
		/// When true, drawColorTextToken replaces text that begins with a space by a run of dots.
		/// </summary>
		private /*final*/ /*boolean*/ bool showSpecialSigns;
		
		public DrawUtils(DrawingAccumulator acc, /*boolean*/ bool showSpecialSigns){
			this.showSpecialSigns = showSpecialSigns;
			drawInactive = false;
			this.acc = acc;
		}
		public virtual void  setDrawInactive(/*boolean*/ bool drawInactive){
			this.drawInactive = drawInactive;
		}
		public virtual /*boolean*/ bool getDrawInactive(){
			/*boolean*/ bool retValue = (/*boolean*/bool) drawInactive;
			return retValue;
		}
		public virtual void  drawCmd(DrawCmd cmd){
			acc.add(cmd);
		}
		public virtual DrawCmds disposeDrawCmds(){
			DrawCmds retValue = (DrawCmds) acc.dispose();
			return retValue;
		}
		public virtual void  drawLine(long x1, long y1, long x2, long y2, LineStyle style, long thickness, Color color){
			// A transparent color queues nothing, and a color value that is neither transparent
			// nor a concrete color throws.
			if (color.isTransparent()) {
			}
			else if(color.isColor()) {
				drawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x2, y2, style, thickness, this.color(color.asColor()))));
			}
			else {
				throw Err.errM(color);
			}
		}
		public virtual void  drawRect(Rect rect, LineStyle style, long thickness, Color color){
			long l = rect.getX();
			long t = rect.getY();
			// Right and bottom edges are x+w and y+h, so a rect at 10,10 sized 20x5 gets edges at
			// 30 and 15; neighbouring lines share their corner points.
			long r = l+rect.getW();
			long b = t+rect.getH();
			drawLine(l, t, r, t, style, thickness, color);
			drawLine(l, b, r, b, style, thickness, color);
			drawLine(l, t, l, b, style, thickness, color);
			drawLine(r, t, r, b, style, thickness, color);
		}
		public virtual void  drawBg(Rect rect, System.String color){
			drawCmd(DrawCmd.createBgRect(DrawBgRect.create(rect, color)));
		}
		public virtual void  drawImage(Rect rect, /*int*/ int imageWidth, /*int*/ int imageHeight, SchemaBinary imageData){
			long x = rect.getX();
			long y = rect.getY();
			long width = rect.getW();
			long height = rect.getH();
			drawCmd(DrawCmd.createImage(DrawImage.create(x, y, imageHeight, imageWidth, height, width, imageData)));
		}
		public virtual void  drawImage(Rect rect, RSChartImage image){
			drawImage(rect, image.getWidth(), image.getHeigth(), image.getData());
		}
		/// <summary>
		/// isText adds the shade, underline and strike; without it only the glyphs are queued.
		/// </summary>
		public virtual void  drawString(System.String text, RSFont font, long textBase, Rect rect, long lineH, /*boolean*/ bool isText){
			Color co = font.getColor();
			if (co.isTransparent()) {
			}
			else if(co.isColor()) {
				drawColorTextToken(color(co.asColor()), text, font, textBase, rect, lineH, isText);
			}
			else {
				throw Err.errM(co);
			}
		}
		private void  drawColorTextToken(System.String color, System.String text, RSFont font, long textBase, Rect rect, long lineH, /*boolean*/ bool isText){
			int i, l;
			// Every character is replaced, not only spaces, so "  a" becomes three dots; text with
			// no leading space is left as is.
			if (text.StartsWith(" ", StringComparison.Ordinal) && this.showSpecialSigns){
				l = text.Length;
				text = "";
				for (i=0; i<l; i++){
					text += "·";
				}
			}
			// The shade is queued before the text and the decorations after it, so the command
			// list keeps that order.
			if (isText){
				drawShade(font, text, rect, textBase, lineH);
			}
			long x = rect.getX();
			DrawText txt = DrawText.create(x, textBase, font.getBold(), font.getItalic(), font.getFontName(), getFontSize(font), getDensity(font), text, this.color(color));
			drawCmd(DrawCmd.createText(txt));
			if (isText){
				drawTextSpecial(rect, textBase, lineH, font);
			}
		}
		public virtual void  drawColorHTabToken(System.String color, long signWidth, RSFont signFont, System.String  text, long textBase, Rect rect){
			// Centers the sign in the rect: x=100, width 40, signWidth 10 gives 100+20-5 = 115.
			long x = rect.getX()+rect.getW()/2-signWidth/2;
			DrawText txt = DrawText.create(x, textBase, /*false*/ false, /*false*/ false, signFont.getFontName(), getFontSize(signFont), getDensity(signFont), text, this.color(color));
			drawCmd(DrawCmd.createText(txt));
		}
		private void  drawShade(RSFont font, System.String text, Rect rect, long @base, long lineH){
			Shade sh = font.getShade();
			if (sh.isNone()) {
			}
			else if(sh.isSome()) {
				DrawText sh_txt = null;
				long x = rect.getX();
				long h = rect.getH();
				// The shade is shifted by fractions of the rect height: for h=300 it moves 10
				// right and 12 down, and its gray does not go through color().
				sh_txt = DrawText.create(x+h/30, @base+h/25, font.getBold(), font.getItalic(), font.getFontName(), getFontSize(font), getDensity(font), text, "#C0C0C0");
				drawCmd(DrawCmd.createText(sh_txt));
				Rect rr2 = Rect.create(rect.getX()+h/30, rect.getY()+h/25, rect.getW(), rect.getH());
				// The shade's underline and strike take the shade gray from this recolored font
				// and use the same offsets as the shaded text.
				RSFont rrf = font.setColor(Color.createColor("#C0C0C0"));
				drawTextSpecial(rr2, @base+h/25, lineH, rrf);
			}
			else {
				throw Err.errM(sh);
			}
		}
		public virtual void  drawTextSpecial(Rect rect, long textBase, long lineH, RSFont font){
			Underline u = font.getUnderline();
			// A None underline is filtered out here, so drawUnderline never reaches the branch in
			// getLineStyle that throws on None.
			if (!u.eq(Underline.createNone())){
				drawUnderline(font, rect, textBase, lineH);
			}
			Strike s = font.getStrike();
			if (!s.eq(Strike.createNone())){
				drawStrike(font, rect, textBase);
			}
		}
		private void  drawStrike(RSFont font, Rect rect, long @base){
			long l = rect.getX();
			long t = rect.getY();
			long width = rect.getW();
			long h = rect.getH();
			// For h=40 the line is 2 thick at t+18, just above mid-height; a double strike draws
			// at y+2 and y-2 instead.
			long lineW = h/20;
			long y = t+(h/2)-lineW;
			Strike st = font.getStrike();
			if (st.isNone()) {
			}
			else if(st.isSingle()) {
				drawLine(l, y, l+width, y, LineStyle.createSolid(), lineW, font.getColor());
			}
			else if(st.isDouble()) {
				long yy = y + lineW;
				drawLine(l, yy, l+width, yy, LineStyle.createSolid(), lineW, font.getColor());
				yy = y - lineW;
				drawLine(l, yy, l+width, yy, LineStyle.createSolid(), lineW, font.getColor());
			}
			else {
				throw Err.errM(st);
			}
		}
		private void  drawUnderline(RSFont font, Rect rect, long @base, long lineH){
			// For lineH=64: lineW=4 and delta=3 by integer division; a double underline uses 1, a
			// strong one 6.
			long lineW = lineH/16;
			Underline u = font.getUnderline();
			/*boolean*/ bool isDouble = u.eq(Underline.createDouble());
			/*boolean*/ bool isStrong = u.eq(Underline.createStrong());
			long delta = 3*lineW/4;
			if (isDouble){
				delta /= 2;
			}
			if (isStrong){
				delta *= 2;
			}
			// Half of one pixel in logical units, added to both the underline width and its
			// vertical position.
			long dText = LengthHelper.calcLogPx(LengthHelper.createPx(1))/2;
			long l = rect.getX()+delta/2;
			long width = rect.getW()-delta+dText;
			long y = @base+(delta+1)/2+lineW+dText;
			LineStyle ls = getLineStyle(u);
			drawLine(l, y, l+width, y, ls, delta, font.getColor());
			if (isDouble){
				// The second line of a double underline sits three thicknesses below the first.
				y += 3*delta;
				drawLine(l, y, l+width, y, ls, delta, font.getColor());
			}
		}
		private LineStyle getLineStyle(Underline underline){
			LineStyle r;
			if (underline.isDashed()) {
				r = LineStyle.createDashed();
			}
			else if(underline.isDotted()) {
				r = LineStyle.createDotted();
			}
			else if(underline.isDouble()) {
				r = LineStyle.createSolid();
			}
			else if(underline.isSingle()) {
				r = LineStyle.createSolid();
			}
			else if(underline.isStrong()) {
				r = LineStyle.createSolid();
			}
			else if(underline.isNone()) {
				throw Err.err();
			}
			else {
				throw Err.errM(underline);
			}
			return r;
		}
		private long getDensity(RSFont f){
			// Density and font size are both converted to logical pixels through
			// LengthHelper.calcLogPx before being put into a DrawText.
			long retValue = (long) LengthHelper.calcLogPx(f.getDensity());
			return retValue;
		}
		private long getFontSize(RSFont f){
			long retValue = (long) LengthHelper.calcLogPx(f.getFontSize());
			return retValue;
		}
		public virtual System.String color(System.String color){
			System.String retValue;
			if (drawInactive) {
				retValue = INACTIVE_FG_COLOR;
			}
			else {
				retValue = color;
			}
			return retValue;
		}
	}
}
