using elmevio.logic.intf.types;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace elmevio.ui.elmevioCompLib.dotnet.comps
{
   ///<summary>
   /// Helper simple/rapid action in layout.
   ///</summary>
   public class ReportViewHelper
   {
      /// <summary>
      /// Positive when pnt lies lower than point; for example, pnt.getY() of 120 and point.Y of 100
      /// give 20.
      /// </summary>
      public static int yDif(Pnt pnt, Point point)
      {
         return pnt.getY() - point.Y;
      }

      ///<summary>
      /// Convert to RewindDir
      ///</summary>
      public static RewindDir getRewindDir(int dif)
      {
         // A difference from -11 to 11 inclusive gives middle. 12 or more gives up, and -12 or
         // less gives down.
         if (dif > 11)
            return RewindDir.createUp();
         else if (dif < -11)
            return RewindDir.createDown();
         return RewindDir.createMiddle();
      }

      ///<summary>
      /// Convert from Point to Pnt
      ///</summary>
      public static Pnt convert(Point p)
      {
         Pnt pnt = Pnt.create(p.X, p.Y);
         return pnt;
      }

      ///<summary>
      /// Checks that its right button.
      ///</summary>
      public static bool isRightButton(MouseEventArgs arg)
      {
         return arg.Button == MouseButtons.Right;
      }

      ///<summary>
      /// Checks that is middle button.
      ///</summary>
      public static bool isMiddleButton(MouseEventArgs arg)
      {
         return arg.Button == MouseButtons.Middle;
      }

   }

}
