/*
 * Wraps the GDI and user32 calls that rendering needs: creating, selecting and deleting brushes,
 * pens and fonts, text output, paths and arcs, filling and inverting rectangles, and reading
 * printer offsets. Callers mostly use the public helpers. These convert managed rectangles to
 * RECT, fill in the many CreateFont and ExtCreatePen arguments, and put stock objects back into a
 * device context. The caches in this namespace pair those helpers with DeleteObject, selecting a
 * stock object before deleting cached handles, because GDI won't delete an object that is still
 * selected into a device context.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;

using zalvoza.ocean.sybelia;

namespace elmevio.ui.elmevioCompLib.dotnet.gdi
{
   /// <summary>
   /// The attribute skips the runtime's security stack walk on each unmanaged call. All members are
   /// static, and the private constructor prevents instances.
   /// </summary>
   [SuppressUnmanagedCodeSecurity]
   public class Win32Gdi
   {
      /// <summary>
      /// These private constants carry the Win32 values of the same names and are passed straight
      /// to the imported functions.
      /// </summary>
      private const uint FALSE = 0;
      private const uint TRUE = 1;

      private const int R2_XORPEN = 7;


      private const int WHITE_BRUSH = 0;

      private const int FW_BOLD = 700;
      private const int FW_NORMAL = 400;
      private const int DEFAULT_CHARSET = 1;

      private const int OUT_DEFAULT_PRECIS = 0;
      private const int CLIP_DEFAULT_PRECIS = 0;
      private const int DEFAULT_QUALITY = 0;
      private const int PROOF_QUALITY = 2;
      private const int FF_DONTCARE = 0;

      /// <summary>
      /// Public so that callers can pass them to SetBkMode and SetTextAlign.
      /// </summary>
      public const int TRANSPARENT = 1;

      public const int TA_BASELINE = 24;

      /// <summary>
      /// Public so that PenCache can map line styles; createPen ORs one of them into the geometric
      /// pen style.
      /// </summary>
      public const int PS_SOLID = 0;
      public const int PS_DASH = 1;
      public const int PS_DOT = 2;
      public const int PS_DASHDOT = 3;

      public const int PS_NULL = 5;

      private const int PS_GEOMETRIC = 0x00010000;
      private const int PS_ENDCAP_SQUARE = 0x0100;
      private const int PS_JOIN_BEVEL = 0x1000;

      private const int BS_SOLID = 0;

      private const int GRAY_BRUSH = 2;
      private const int BLACK_PEN = 7;

      private const int SYSTEM_FONT = 13;

      [DllImport("gdi32.dll")]
      private static extern int SetROP2(IntPtr hdc, int fnDrawMode);

      [DllImport("gdi32.dll")]
      public static extern bool Rectangle(IntPtr hdc, int ulCornerX, int ulCornerY, int lrCornerX, int lrCornerY);

      [DllImport("gdi32.dll")]
      private static extern IntPtr GetStockObject(int fnObject);

      [DllImport("gdi32")]
      public static extern IntPtr CreateSolidBrush(int crColor);

      /// <summary>
      /// RECT is a class, so it is marshalled by reference as the pointer FillRect and InvertRect
      /// expect, and [In] means nothing is copied back.
      /// </summary>
      [DllImport("user32.dll")]
      private static extern int FillRect(IntPtr hdc, [In] RECT r, IntPtr hbrush);

      [DllImport("user32.dll")]
      private static extern int InvertRect(IntPtr hdc, [In] RECT r);

      [DllImport("gdi32")]
      public static extern IntPtr CreatePen(int nPenStyle, int nWidth, int crColor);

      /// <summary>
      /// createPen passes a count of 0 and a null style array, which is what ExtCreatePen takes
      /// when no user-defined dash pattern is used.
      /// </summary>
      [DllImport("gdi32")]
      private static extern IntPtr ExtCreatePen(int dwPenStyle, int dwWidth, LOGBRUSH lplb, int dwStyleCount, int[] lpStyle);

      [DllImport("gdi32")]
      public static extern int MoveToEx(IntPtr hdc, int x, int y, POINT lastPoint);

      [DllImport("gdi32")]
      public static extern int LineTo(IntPtr hdc, int x, int y);

      [DllImport("gdi32.dll")]
      private static extern IntPtr CreateFont(int nHeight, int nWidth, int nEscapement, int nOrientation, int fnWeight, uint fdwItalic, uint fdwUnderline, uint fdwStrikeOut, uint fdwCharSet, uint fdwOutputPrecision, uint fdwClipPrecision, uint fdwQuality, uint fdwPitchAndFamily, string lpszFace);

      [DllImport("gdi32.dll")]
      public static extern bool AngleArc(IntPtr hdc, int x, int y, int dwRadius, float eStartAngle, float eSweepAngle);

      [DllImport("gdi32.dll")]
      public static extern bool StrokeAndFillPath(IntPtr hdc);

      [DllImport("gdi32.dll")]
      public static extern bool EndPath(IntPtr hdc);

      [DllImport("gdi32.dll")]
      public static extern bool BeginPath(IntPtr hdc);


      [DllImport("gdi32.dll")]
      public static extern bool DeleteObject(IntPtr hObject);

      [DllImport("gdi32.dll")]
      public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

      [DllImport("gdi32.dll")]
      private static extern IntPtr GetDC(IntPtr hWnd);

      [DllImport("gdi32.dll")]
      private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

      [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
      public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);

      [DllImport("gdi32.dll")]
      public static extern bool SetBkMode(IntPtr hdc, int iMode);

      [DllImport("gdi32.dll")]
      public static extern bool SetTextAlign(IntPtr hdc, uint fMode);

      [DllImport("gdi32.dll")]
      public static extern int SetTextColor(IntPtr hdc, int crColor);

      [DllImport("gdi32.dll")]
      private static extern int GetDeviceCaps(IntPtr hdc, int capindex);

      private const int PHYSICALOFFSETX = 112;
      private const int PHYSICALOFFSETY = 113;


      /// <summary>
      /// Sequential layout in the field order of the Win32 LOGBRUSH; as a class it is passed to
      /// ExtCreatePen by pointer.
      /// </summary>
      [StructLayout(LayoutKind.Sequential)]
      class LOGBRUSH
      {
         readonly uint lbStyle;
         readonly int lbColor;
         readonly int lbHatch;

         /// <summary>
         /// Builds a solid brush description with the given BGR color; the hatch value doesn't
         /// matter for BS_SOLID.
         /// </summary>
         public LOGBRUSH(int lbColor)
         {
            this.lbStyle = BS_SOLID;
            this.lbColor = lbColor;
            this.lbHatch = 0;
         }

         public LOGBRUSH(uint lbStyle, int lbColor, int lbHatch)
         {
            this.lbStyle = lbStyle;
            this.lbColor = lbColor;
            this.lbHatch = lbHatch;
         }
      }

      [StructLayout(LayoutKind.Sequential)]
      public class POINT
      {
         readonly int x;
         readonly int y;

         public POINT(int x, int y)
         {
            this.x = x;
            this.y = y;
         }
      }

      [StructLayout(LayoutKind.Sequential)]
      class RECT
      {
         public readonly int left;
         public readonly int top;
         public readonly int right;
         public readonly int bottom;

         public RECT(int left, int top, int right, int bottom)
         {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
         }
      }

      private Win32Gdi()
      {
      }

      /// <summary>
      /// Selects the stock gray brush, releasing whatever brush was selected; BrushCache calls this
      /// before deleting its brushes.
      /// </summary>
      public static void setDefaultBrush(IntPtr hdc)
      {
         IntPtr defaultBrush = GetStockObject(GRAY_BRUSH);
         SelectObject(hdc, defaultBrush);
      }

      public static void setDefaultPen(IntPtr hdc)
      {
         IntPtr defaultPen = GetStockObject(BLACK_PEN);
         SelectObject(hdc, defaultPen);
      }

      public static void setDefaultFont(IntPtr hdc)
      {
         IntPtr defaultFont = GetStockObject(SYSTEM_FONT);
         SelectObject(hdc, defaultFont);
      }

      public static void fillRect(IntPtr hdc, RectangleF r, IntPtr hbrush)
      {
         // The casts truncate the float coordinates toward zero: X=1.7 and Right=10.9 give left 1
         // and right 10.
         FillRect(hdc, new RECT((int)r.X, (int)r.Y, (int)r.Right, (int)r.Bottom), hbrush);
      }

      public static void invertRect(IntPtr hdc, RectangleF r)
      {
         InvertRect(hdc, new RECT((int)r.X, (int)r.Y, (int)r.Right, (int)r.Bottom));
      }

      public static void invertOnGraphics(Graphics g, RectInt r)
      {
         // The handle from GetHdc has to be released with ReleaseHdc before the Graphics is used
         // again, so the two calls enclose InvertRect.
         IntPtr hdc = g.GetHdc();
         // RectInt's x and y become left and top, and getSecX/getSecY become right and bottom.
         InvertRect(hdc, new RECT(r.x, r.y, r.getSecX(), r.getSecY()));
         g.ReleaseHdc(hdc);
      }

      public static IntPtr createPen(int psStyle, int nWidth, int crColor)
      {
         // A geometric pen, unlike a cosmetic one, keeps dashed and dotted styles at widths over
         // 1. Square end caps and bevel joins apply, and the LOGBRUSH supplies the color.
         return ExtCreatePen(Win32Gdi.PS_GEOMETRIC | Win32Gdi.PS_ENDCAP_SQUARE | Win32Gdi.PS_JOIN_BEVEL | psStyle, nWidth, new LOGBRUSH(crColor), 0, null);
      }

      public static IntPtr createFont(string fontName, int fontHeight, bool bold, bool italic)
      {
         // Weight 700 for bold, 400 otherwise; italic is passed to CreateFont as 1 or 0.
         int weight = bold ? Win32Gdi.FW_BOLD : Win32Gdi.FW_NORMAL;
         uint it = italic ? Win32Gdi.TRUE : Win32Gdi.FALSE;
         
         // Negating font height is essential !
         return Win32Gdi.CreateFont(-fontHeight, 0, 0, 0, weight, it, FALSE, FALSE, (uint)DEFAULT_CHARSET, OUT_DEFAULT_PRECIS, CLIP_DEFAULT_PRECIS, PROOF_QUALITY, FF_DONTCARE, fontName);
      }

      /// <summary>
      /// PHYSICALOFFSETX is the distance, in device units, from the left edge of the physical page
      /// to the printable area; it is meaningful for printer device contexts.
      /// </summary>
      public static int getHardMarginLeft(IntPtr hdc)
      {
         int left = GetDeviceCaps(hdc, PHYSICALOFFSETX);
         return left;
      }

      /// <summary>
      /// Same as the left margin, but from the top edge of the physical page, through
      /// PHYSICALOFFSETY.
      /// </summary>
      public static int getHardMarginTop(IntPtr hdc)
      {
         int top = GetDeviceCaps(hdc, PHYSICALOFFSETY);
         return top;
      }

   }
}
