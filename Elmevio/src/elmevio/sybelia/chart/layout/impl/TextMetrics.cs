using System;
using elmevio.reportschema.document;
using ocean.common;
using elmevio.sybelia.fontms;
using elmevio.sybelia.chart.layout.impl.types;
using com.ms.vjsharp.lang;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.chart.layout.impl
{
    /// <summary>
    /// Provide abilities to calculate some textmetrics.
    /// </summary>
    public class TextMetrics
    {
        private readonly FontMS fms;

        public TextMetrics(FontMS fms)
        {
            this.fms = fms;
        }

        /// <summary>
        /// Only difference between the outgoing and the incoming RSFont is the font size.
        /// </summary>
        /// <param name="font">a reportschema font element</param>
        /// <param name="fs">font size</param>
        /// <returns>a new reportschema font element with new font size</returns>
        public static RSFont changeFontSize(RSFont font, double fs)
        {
            // Font sizes must be positive; the check rejects zero and negative sizes.
            Err.ensure(fs > 0);
            RSFont newfont = font.setFontSize(LengthHelper.createPt(fs));
            return newfont;
        }

        /// <summary>
        /// Support calculating textwidth within VCTextLayouter in pt, so information delivers 
        /// as font points.
        /// </summary>
        /// <param name="style">a reportschema font element</param>
        /// <returns>font size specified at the incoming reportschema font</returns>
        public static long getPtFontSize(RSFont style)
        {
            long fontSize = LengthHelper.calcPt(style.getFontSize());
            return fontSize;
        }

        public static long getLogPxFontSize(RSFont style)
        {
            long fontSize = getFontSize(style);
            return fontSize;
        }

        private static long getFontSize(RSFont style)
        {
            long fontSize = LengthHelper.calcLogPx(style.getFontSize());
            return fontSize;
        }

        private long getDensity(RSFont style)
        {
            long density = LengthHelper.calcLogPx(style.getDensity());
            return density;
        }

        /// <summary>
        /// Calculate the length of the text string at layouting within 
        /// VCTextLayouter in pt.
        /// Incoming RSFont could contain a font name which doesn't exist at the System,
        /// so that's why fontmetrix with fontangels have used to find and tranlation 
        /// of the font size at this system.
        /// </summary>
        /// <param name="text">String</param>
        /// <param name="style">a reportschema font element</param>
        /// <returns>text measure</returns>
        public virtual Measure getTextMeasure(string text, RSFont style)
        {

            // The size is in logical pixels. Glyph metrics are in font units and get rescaled by
            // size divided by the font's scale.
            long fontSize = getFontSize(style);
            long density = this.getDensity(style);
            FontMS.FontM fontMetrics = this.getFontMetrics(style);
            int fontScale = fontMetrics.getScale();

            long textTopFont = fontMetrics.getAscent();
            // The bottom is measured from the top of the ascent, so it is the full line height.
            long textBottomFont = fontMetrics.getAscent() + fontMetrics.getDescent();

            long textWidth = getWidth(fontMetrics, text, (long)fontSize, (long)density);

            Measure textMeasure = Measure.create(scale(textTopFont, fontSize, fontScale), textWidth, scale(textBottomFont, fontSize, fontScale));

            return textMeasure;
        }

        private FontMS.FontM getFontMetrics(RSFont style)
        {
            string fontName = style.getFontName();
            bool fontBold = style.getBold();
            bool fontItalic = style.getItalic();

            // calculate textwidth for layouting a label
            FontMS.FontM fontMetrics = fms.getFontMetrics(fontName, fontBold, fontItalic);
            return fontMetrics;
        }

        /// <summary>
        /// Integer arithmetic: the product is taken before the division to keep precision, and the
        /// result truncates. For example, with a value of 800, size 12 and scale 1000, the result
        /// is 9.
        /// </summary>
        private static long scale(long value, long fontSize, int scale)
        {
            long scale2 = (value * fontSize) / scale;
            return scale2;
        }

        /// <summary>
        /// Calculate the length of a substring within a text string at layouting
        /// within VCTextLayouter in pt.
        /// Incoming RSFont could contain a font name which doesn't exist at the System,
        /// so that's why fontmetrix with fontangels have used to find and tranlation 
        /// of the font size at this system.
        /// A new substring is processed for every loop and length of the textsubstring
        /// calculated. If the calculated length of this textstring plus the calculated
        /// length of all previous text substrings are greater than breakwidth, then a 
        /// string breakindex is return with the position inside of the incoming text
        /// where to break the text.
        /// </summary>
        /// <param name="text">String</param>
        /// <param name="fromIx">int</param>
        /// <param name="style">a reportschema font element</param>
        /// <param name="width">break width</param>
        /// <returns>index where to break the text</returns>
        public virtual int getTextBreakIx(string text, int fromIx, RSFont style, long width)
        {

            long fontSize = getFontSize(style);
            long density = this.getDensity(style);
            FontMS.FontM fontMetrics = this.getFontMetrics(style);
            long totwidth = 0;
				
            for (int i = fromIx; i < text.Length; i++)
            { 
                // Widths are summed one character at a time, including the per-character density
                // spacing, so the result matches getWidth for the whole string.
                long restWidth = getWidth(fontMetrics, text[i], (long)fontSize, (long)density);
				totwidth += restWidth; 
					 
                // we found a non-convienient break point
                if (totwidth > width) 
                    return i;				 
			}

			// The rest of the text fits, so the break is at the end of the string.
			return text.Length;
		}

        private static long getWidth(FontMS.FontM fm, string text, long fontSize, long density)
        {
            long width = 0;

            for (int i = 0, l = text.Length; i < l; i++)
            {
                width += getWidth(fm, text[i], (long)fontSize, (long)density);
            }
            return width;
        }

        private static long getWidth(FontMS.FontM fm, char ch, long fontSize, long density)
        {
            // Density is added as extra spacing after each character. Every width must come out
            // positive, otherwise the break search could not progress.
            long i = scale(fm.getWidth(ch), fontSize, fm.getScale()) + (int)density;
            Err.ensure(i > 0);
            return i;
        }
    }
}
