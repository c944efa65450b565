/*
 * Builds a combo box for choosing an underline style from six fixed styles, with an owner-drawn
 * picture for each item. create hands construction to the UI thread through UIThread.postDlg,
 * which calls invokeCreate with the same arguments. invokeCreate builds an instance whose
 * ListAction ties the setter, the enabled model and the current-value model to the constant list.
 * getHandle then creates the ComboBox with undrStylePainter as the item painter. Item 0 is painted
 * as the dictionary's "none" text and every other item as a sample line.
 */
using System;

using ocean.common;
using ocean.delegates;
using ocean.models;

using elmevio.reportschema.@base;

using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.comps;
using elmevio.ui.compLib.dotnet.helpers;

using elmevio.ui.framework;
using elmevio.ui.elmevioCompLib.dotnet.helpers;
using elmevio.ui.lang;
using System.Windows.Forms;
using System.Drawing;

using Menu = elmevio.ui.compLib.@base.Menu;
using ComboBox = elmevio.ui.compLib.dotnet.comps.ComboBox;
using Color = System.Drawing.Color;

namespace elmevio.ui.elmevioCompLib.dotnet.comps
{
   public class UnderlineSel
   {
      /// <summary>
      /// Same signature as create, so postDlg can forward the six arguments unchanged to
      /// invokeCreate.
      /// </summary>
      private delegate CompHandle Create(Model m, ArgProc setter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary);

      public static CompHandle create(Model m, ArgProc setter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary)
      {
         return (CompHandle)UIThread.postDlg(new Create(invokeCreate), m, setter, enabled, focusTransfer, menu, dictionary);
      }

      /// <summary>
      /// Order matters: the painter treats index 0 as the "none" entry and takes every other item
      /// from this same array by its item index.
      /// </summary>
      private static readonly Underline[] UNDERLINES = new Underline[] { Underline.createNone(), Underline.createSingle(), Underline.createDouble(), Underline.createStrong(), Underline.createDotted(), Underline.createDashed() };

      private static CompHandle invokeCreate(Model m, ArgProc setter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary)
      {
         UnderlineSel me = new UnderlineSel(m, setter, enabled, focusTransfer, menu, dictionary);
         return me.getHandle();
      }

      private readonly Menu menu;
      private readonly ListAction action;
      private readonly Proc focusTransfer;
      private readonly Dictionary dictionary;

      private UnderlineSel(Model m, ArgProc setter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary)
      {
         this.menu = menu;
         this.focusTransfer = focusTransfer;
         this.dictionary = dictionary;

         Model itemsModel = new ConstModel(UNDERLINES);
         Filter itemFilter = new FilterDelegate(undrFilter);

         action = new ListAction(setter, enabled, m, itemsModel, itemFilter);
      }

      private CompHandle getHandle()
      {
         ComboBox.ItemPainter painter = new ComboBox.ItemPainter(undrStylePainter);
         return ComboBox.create(action, painter, focusTransfer, menu);
      }

      /// <summary>
      /// Used as the list's filter, turning each Underline item into its ToString text.
      /// </summary>
      private object undrFilter(object o)
      {
         return o.ToString();
      }
      private void undrStylePainter(DrawItemEventArgs e)
      {
         e.DrawBackground();

         // Worked example: bounds X=0, Y=20, width 100 and height 16 give left 10, right 90 and
         // middle 28. The sample line is then 80 pixels long, vertically centred, with a 10-pixel
         // margin on each side.
         int left = e.Bounds.X + 10;
         int right = e.Bounds.Right - 10;
         int middle = e.Bounds.Y + e.Bounds.Height / 2;

         if (e.Index == 0)
         {
            Font noneFont = FontFactory.createFont("Arial", 8);

            // Centres the text rather than a line: for Y=20, height 16 and a font 13 high,
            // (16-13)/2 is 1 by integer division, so middle is 21 and the text is drawn from 20.
            middle = e.Bounds.Y + (e.Bounds.Height - noneFont.Height) / 2;

            e.Graphics.DrawString((string)dictionary.getNone().get(), noneFont, Brushes.Black, left, middle - 1);
            return;
         }

         // e.Index is used directly as an index into UNDERLINES, the same array that was given to
         // the items model.
         Underline underline = UNDERLINES[e.Index];
         Color col = Color.Black;
         // Every sample is drawn black and 1.0 wide, whatever the selection state of the item.
         UnderlineHelper.drawUnderline(e.Graphics, underline, col, 1.0f, left, right - left, middle);
      }

   }

}
