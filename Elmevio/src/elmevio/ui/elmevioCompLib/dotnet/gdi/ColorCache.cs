/*
 * Sets a device context's text color only when the color string differs from the one set last.
 * mkBGR converts "#RRGGBB" strings into the BGR integer that GDI takes; BrushCache and PenCache
 * use the same conversion.
 */
using System;
using System.Globalization;
using ocean.common;

namespace elmevio.ui.elmevioCompLib.dotnet.gdi
{
   public class ColorCache
   {
      private string lastColor;

      private Monitor sync = new Monitor();

      public ColorCache()
      {
      }

      /// <summary>
      /// Makes the next setTextColor call SetTextColor even when the color is the same.
      /// </summary>
      public void resetLast()
      {
         lock (sync)
         {
            lastColor = null;
         }
      }

      public void setTextColor(IntPtr hdc, string color)
      {
         lock (sync)
         {
            if (color != lastColor)
            {
               lastColor = color;
               Win32Gdi.SetTextColor(hdc, mkBGR(color));
            }
         }
      }

      public static int mkBGR(string color)
      {
         if (color[0] != '#' || color.Length != 7)
            throw Err.err("Invalid color format = " + color);

         int bgr;
         try
         {
            int red = int.Parse(color.Substring(1, 2), NumberStyles.HexNumber);
            int green = int.Parse(color.Substring(3, 2), NumberStyles.HexNumber);
            int blue = int.Parse(color.Substring(5, 2), NumberStyles.HexNumber);
            // Red goes in the low byte and blue in the high byte: "#102030" gives red 0x10, green
            // 0x20, blue 0x30 and bgr 0x302010.
            bgr = blue << 16 | green << 8 | red;
         }
         catch
         {
            // Any parse failure, such as non-hex digits, becomes the same format error as a bad
            // prefix or length.
            throw Err.err("Invalid color format = " + color);
         }

         return bgr;
      }
   }
}
