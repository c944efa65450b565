/*
 * Measures text in logical pixels using per-font character metrics from the FontMS passed at
 * construction. Each public measure converts the style's font size and density with
 * LengthHelper.calcLogPx and looks up metrics by font name, bold and italic. A character's width
 * is its raw glyph width scaled by fontSize/scale, plus density. getTextMeasure adds scaled ascent
 * and height, and getTextBreakIx walks the same widths to find where a line overflows.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using elmevio.sybelia.fontms;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.common;
namespace elmevio.sybelia.common
{
 public class TextMetrics
 {
  private readonly FontMS fms;
  public readonly String DEFAULT_FONT_NAME = "Arial";
  public TextMetrics(FontMS fms)
  {
   this.fms = fms;
  }
  
 /**
  * use with caution. can affect updated TextMetrics
  */
  public virtual FontMS getFontMS() {
   
   return this.fms;
  }
  
  public virtual long getTextWidth(String text, RSFont style) {   
  
   long fontSize = this.getFontSize(style);
   long density = this.getDensity(style);
   FontMS.FontM fm = this.getFontMetrics(style);

   long width = getWidth(fm, text, fontSize, density);
   return width;
  }
  
  private long getFontSize(RSFont style) {
  
   return LengthHelper.calcLogPx(style.getFontSize());
  }
  
  private long getDensity(RSFont style) {

   return LengthHelper.calcLogPx(style.getDensity());
  }
  
  /// <summary>
  /// Ascent and height are scaled here, while width already comes scaled from getWidth.
  /// Measure.create takes ascent, width and height in that order.
  /// </summary>
  public virtual Measure getTextMeasure(String text, RSFont style) {
   
   long fontSize = this.getFontSize(style);
   long density = this.getDensity(style);
   FontMS.FontM fm = this.getFontMetrics(style);
   int scale = fm.getScale();
   long ascent = fm.getAscent();
   long height = ascent + fm.getDescent();

   long width = getWidth(fm, text, fontSize, density);
   Measure m = Measure.create(TextMetrics.scale(ascent, fontSize, scale), width, TextMetrics.scale(height, fontSize, scale));
   return m;
  }
  
  private 
   FontMS.FontM getFontMetrics(RSFont style) {

   String fontName = style.getFontName();
   bool bold = style.getBold();
   bool italic = style.getItalic();
   FontMS.FontM fm = fms.getFontMetrics(fontName, bold, italic);
   return fm;
  }
  
  /// <summary>
  /// Multiplies before dividing to keep precision: raw 500 at font size 20 and scale 1000 gives 10.
  /// The long division truncates, so raw 49 gives 0.
  /// </summary>
  private static long scale(long value, long fontSize, int scale) {
   
   long s_value = value * fontSize / (long)scale;
   return s_value;
  }

  /// <summary>
  /// Returns the index of the first character that pushes the running total from fromIx past width,
  /// so fromIx..ix-1 fit. If that first character alone overflows, it returns fromIx. If everything
  /// fits, or fromIx is past the end, it returns text.Length.
  /// </summary>
  public virtual int getTextBreakIx(String text, int fromIx, RSFont style, long width) {

   long fontSize = this.getFontSize(style);
   long density = this.getDensity(style);
   FontMS.FontM fm = this.getFontMetrics(style);
   long tw = 0;
   for(int ix = fromIx; ix < text.Length; ix ++) {

    long chw = getWidth(fm, text[ix], fontSize, density);
    tw += chw;
    
    if(tw > width) {
     
     int lastOkIx = ix; // -> substring(ix)
     return lastOkIx;
    }
   }
   int needOfChars = text.Length;
   return needOfChars;
  }
  
  private static long getWidth(FontMS.FontM fm, String text, long fontSize,long density) {
   
   long w = 0;
   for(int ix = 0, len = text.Length; ix < len; ix ++) {

    long chw = getWidth(fm, text[ix], fontSize, density );
    
    w += chw;
   }
   return w;
  }

  private static long getWidth(FontMS.FontM fm, char ch, long fontSize,long density) {

   // Density is added once per character, so a 10-pixel glyph with density 1 counts as 11.
   long w = scale(fm.getWidth(ch), fontSize, fm.getScale()) + (int)density;
   
   // A non-positive width is reported with its character and font, then SybeliaErr.ensure enforces
   // w > 0.
   if( w <= 0 ) SybeliaErr.inconsistentData("TextMetrics.getWidth() width=" + w + " ch=" + ch + " fm=" + fm + " font="+fm.getFontName());
   SybeliaErr.ensure(w > 0);
   
   return w;
  }
  
  /// <summary>
  /// Checks unscaled metrics: the space width and ascent plus descent must both be positive.
  /// </summary>
  public virtual bool isCorrectFont(RSFont style) {
   
   FontMS.FontM fm = this.getFontMetrics(style);
   if(getWidth(fm) > 0 
       && this.getHeight(fm) > 0) return true;
    
   return false;
  }
  
  private 
   int getHeight(FontMS.FontM fm) {

   int height = fm.getAscent() + fm.getDescent();
   return height;
  }
  
  private static long getWidth(FontMS.FontM fm) {
  
   int width = fm.getWidth(' ');
   int ret = width;
   return (long)ret;
  }
 }
}
