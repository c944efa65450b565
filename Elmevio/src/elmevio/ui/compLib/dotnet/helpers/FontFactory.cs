/*
 * Creates fonts, trying the Font constructor up to MAX_TRY times when it throws
 * ArithmeticException and logging each such failure through Err.info. Any other exception escapes
 * at once. The shorter overloads default to FontStyle.Regular and GraphicsUnit.Point.
 */
using System;
using System.Drawing;
using ocean.common;

namespace elmevio.ui.compLib.dotnet.helpers {

    // Handles the exception thrown by a buggy SystemFontMetrics class
    public class FontFactory {
        //-------- Members

        private const int MAX_TRY = 4;

	//-------- Ctors

	public static Font createFont(string fontName, float size, FontStyle style, GraphicsUnit unit) {
            Font font = null;
            // The loop stops at the first success. If the first two attempts throw and the third
            // succeeds, three constructions run and two info messages are logged.
            for (int i = 0; null == font && i < MAX_TRY; i++) {
                try {
                    font = new Font(fontName, size, style, unit);
                }
                catch (ArithmeticException exc) {
                    Err.info(exc, ".NET bug workaround, SystemFontMetrics " + exc.Message);
                }
            }
            // If all four attempts throw, font is still null here and is reported by Err.errN.
            Err.errN(font);

            return font;
	}
        //---------
        public static Font createFont(string fontName, float size) {
            return createFont(fontName, size, FontStyle.Regular, GraphicsUnit.Point);
        }
        //---------
        public static Font createFont(string fontName, float size, FontStyle style) {
            return createFont(fontName, size, style, GraphicsUnit.Point);
        }
        //---------
        public static Font createFont(string fontName, float size, GraphicsUnit unit) {
            return createFont(fontName, size, FontStyle.Regular, unit);
        }
        //========================================

    } // class FontFactory 
} // namespace
