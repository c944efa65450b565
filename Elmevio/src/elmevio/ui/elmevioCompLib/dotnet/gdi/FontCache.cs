/*
 * Caches GDI fonts keyed by name, height, bold and italic, and selects one into a device context
 * only when any of the four differs from the last call. Fonts are created on first use through
 * Win32Gdi.createFont. They stay in the cache until dispose, which selects the stock system font
 * into hdc and then deletes them all.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using ocean.common;

namespace elmevio.ui.elmevioCompLib.dotnet.gdi
{
   public class FontCache
   {
      private IDictionary cache;

      private string lastName;
      private int lastHeight;
      private bool lastBold;
      private bool lastItalic;

      private readonly Monitor cacheSync = new Monitor();

      public FontCache()
      {
         cache = new HybridDictionary();
      }

      public void resetLast()
      {
         lastName = null;
         // -1 makes the height comparison differ for any height passed later other than -1, so the
         // next setFont selects its font.
         lastHeight = -1;
         lastBold = false;
         lastItalic = false;
      }

      public void setFont(IntPtr hdc, string name, int height, bool bold, bool italic)
      {
         lock (cacheSync)
         {
            if (name != lastName || height != lastHeight || bold != lastBold || italic != lastItalic)
            {
               lastName = name;
               lastHeight = height;
               lastBold = bold;
               lastItalic = italic;

               Win32Gdi.SelectObject(hdc, cacheFont(name, height, bold, italic));
            }
         }
      }

      private IntPtr cacheFont(string name, int height, bool bold, bool italic)
      {
         string key = mkFontKey(name, height, bold, italic);

         object found = cache[key];
         if (found != null)
            return (IntPtr)found;

         IntPtr font = Win32Gdi.createFont(name, height, bold, italic);
         cache[key] = font;

         return font;
      }

      public void dispose(IntPtr hdc)
      {
         lock (cacheSync)
         {
            // Selecting the stock font first means no cached font is still selected while
            // DeleteObject runs. The cache is left null, so the instance can't be used again.
            Win32Gdi.setDefaultFont(hdc);

            for (IDictionaryEnumerator e = cache.GetEnumerator(); e.MoveNext(); )
            {
               IntPtr font = (IntPtr)e.Value;
               Win32Gdi.DeleteObject(font);
            }

            cache.Clear();
            cache = null;
         }
      }

      private static string mkFontKey(string font, int height, bool bold, bool italic)
      {
         // Four letters encode the bold/italic pair, one letter for each combination.
         string bi = bold
            ? (italic ? "a" : "b")
            : (italic ? "c" : "d");
         // The height becomes a single character: bold, not italic, height 12 and "Arial" give "b"
         // + (char)12 + "Arial".
         return bi + (char)height + font;
      }
   }

}
