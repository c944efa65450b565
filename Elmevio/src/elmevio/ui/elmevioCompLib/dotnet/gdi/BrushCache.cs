/*
 * Keeps solid GDI brushes, one per color value, and remembers the color selected last so that a
 * repeated request skips SelectObject. The brushes stay owned by the cache until dispose deletes
 * them, so callers of createBrush should leave deletion to dispose.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using ocean.common;

namespace elmevio.ui.elmevioCompLib.dotnet.gdi
{
   public class BrushCache
   {
      private IDictionary cache;

      /// <summary>
      /// Color string and brush handle from the latest setSolidColor; createBrush returns lastBrush
      /// directly when asked for the same color.
      /// </summary>
      private string lastColor;
      private IntPtr lastBrush;

      private Monitor sync = new Monitor();

      public BrushCache()
      {
         cache = new HybridDictionary();
      }

      /// <summary>
      /// Makes the next setSolidColor select its brush into the device context even when the color
      /// string is unchanged.
      /// </summary>
      public void resetLast()
      {
         lock (sync)
         {
            lastColor = null;
            lastBrush = IntPtr.Zero;
         }
      }

      public void setSolidColor(IntPtr hdc, string color)
      {
         lock (sync)
         {
            // This compares strings, so "#ff0000" after "#FF0000" selects again, yet both map to
            // the same integer key and share one brush.
            if (color != lastColor)
            {
               lastColor = color;
               lastBrush = cacheBrush(color);
               Win32Gdi.SelectObject(hdc, lastBrush);
            }
         }
      }

      public IntPtr createBrush(string color)
      {
         lock (sync)
         {
            if (color == lastColor)
               return lastBrush;
            return cacheBrush(color);
         }
      }

      private IntPtr cacheBrush(string color)
      {
         // The key is the BGR integer from ColorCache.mkBGR, which throws for anything that isn't
         // "#RRGGBB".
         int c = ColorCache.mkBGR(color);

         object found = cache[c];
         if (found != null)
            return (IntPtr)found;

         IntPtr brush = Win32Gdi.CreateSolidBrush(c);
         cache[c] = brush;

         return brush;
      }

      public void dispose(IntPtr hdc)
      {
         lock (sync)
         {
            // The default brush is selected first so that no cached brush is still selected in hdc
            // while it is deleted. The cache is left null, so the instance can't be used again.
            Win32Gdi.setDefaultBrush(hdc);

            for (IDictionaryEnumerator e = cache.GetEnumerator(); e.MoveNext(); )
            {
               IntPtr brush = (IntPtr)e.Value;
               Win32Gdi.DeleteObject(brush);
            }

            cache.Clear();
            cache = null;
         }
      }
   }
}
