/*
 * Measures how wide a string is drawn in a given font, in whole pixels, using GenericTypographic
 * to leave out the padding MeasureString adds by default.
 */
using System;

using System.Drawing;

namespace elmevio.ui.compLib.dotnet.helpers
{
    public class StringMeasure 
    {
        public static int measureDisplayStringWidth(System.Drawing.Graphics g, String str, System.Drawing.Font font)
        {
            System.Drawing.StringFormat format = System.Drawing.StringFormat.GenericTypographic;
            // Math.Round rounds halves to even, so a measured 10.5 becomes 10.
            int width = (int) Math.Round(g.MeasureString(str, font, new PointF(0F, 0F), format).Width);
            return width;
        }
    }
}
