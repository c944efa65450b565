/*
 * Caches GDI pens by line style, thickness and color, and selects a pen into a device context only
 * when one of the three differs from the last setPen. setPen maps the LineStyle to a PS_ value.
 * cachePen then builds a key and, on a miss, creates a geometric pen through Win32Gdi.createPen.
 * dispose selects the stock black pen before deleting every cached pen, and it sets the cache to
 * null, so the instance can't be used after that.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using ocean.common;
using elmevio.renderschema;

namespace elmevio.ui.elmevioCompLib.dotnet.gdi
{
   public class PenCache
   {
      private IDictionary cache;

      private LineStyle lastStyle = null;
      private int lastThick;
      private string lastColor = null;

      private readonly Monitor cacheSync = new Monitor();

      public PenCache()
      {
         cache = new HybridDictionary();
      }

      public void resetLast()
      {
         lastStyle = null;
         // -1 makes the thickness comparison differ for any later thickness other than -1, so the
         // next setPen selects its pen.
         lastThick = -1;
         lastColor = null;
      }

      public void setPen(IntPtr hdc, LineStyle style, int thick, string color)
      {
         lock (cacheSync)
         {
            if (style != lastStyle || thick != lastThick || color != lastColor)
            {
               lastStyle = style;
               lastThick = thick;
               lastColor = color;

               // getStyle throws for a LineStyle that is none of solid, dotted, dashed or
               // dot-dash, before any pen is selected.
               int psStyle = getStyle(style);

               Win32Gdi.SelectObject(hdc, cachePen(psStyle, thick, color));
            }
         }
      }

      private IntPtr cachePen(int psStyle, int thick, string color)
      {
         string key = mkPenKey(psStyle, thick, color);

         object found = cache[key];
         if (found != null)
            return (IntPtr)found;

         // Colors are parsed only on a cache miss, so a malformed color throws the first time it
         // is used and no pen is stored for it.
         int c = ColorCache.mkBGR(color);
         // A thickness of 0 or less is raised to 1, so every pen created here has a width of at
         // least 1.
         thick = Math.Max(1, thick);

         IntPtr pen = Win32Gdi.createPen(psStyle, thick, c);
         cache[key] = pen;

         return pen;
      }

      public void dispose(IntPtr hdc)
      {
         lock (cacheSync)
         {
            Win32Gdi.setDefaultPen(hdc);

            for (IDictionaryEnumerator e = cache.GetEnumerator(); e.MoveNext(); )
            {
               IntPtr pen = (IntPtr)e.Value;
               Win32Gdi.DeleteObject(pen);
            }

            cache.Clear();
            cache = null;
         }
      }

      private static int getStyle(LineStyle style)
      {
         if (style.isSolid())
            return Win32Gdi.PS_SOLID;

         if (style.isDotted())
            return Win32Gdi.PS_DOT;

         if (style.isDashed())
            return Win32Gdi.PS_DASH;

         if (style.isDotdash())
            return Win32Gdi.PS_DASHDOT;

         throw Err.err();
      }

      private static string mkPenKey(int psStyle, int thick, string color)
      {
         // The key is the color string followed by style and thickness, each stored as one
         // character: "#000000", PS_DASH and 2 give "#000000" + (char)1 + (char)2.
         return color + (char)psStyle + (char)thick;
      }
   }
}
