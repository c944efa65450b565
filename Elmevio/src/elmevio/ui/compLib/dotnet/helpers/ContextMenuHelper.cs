/*
 * Provides a context menu that rebuilds its items from a Menu each time it pops up, using
 * MenuHelper.createMenu. cmDisposer is registered with the caller's MultiDisposer, so disposing
 * the owner also releases whatever the last popup built.
 */
using System;
using System.Windows.Forms;
using elmevio.ui.compLib.@base;
using ocean.common;
using Menu = elmevio.ui.compLib.@base.Menu;
using ContextMenu = System.Windows.Forms.ContextMenu;

namespace elmevio.ui.compLib.dotnet.helpers {
    public class ContextMenuHelper {

        //------------------------------------

        public static ContextMenu createContextMenu(Menu menu, elmevio.ui.framework.ImageSet imageSet, ocean.common.MultiDisposer disp, Control ctrl) {
            return new MyContextMenu(menu, imageSet, disp, ctrl);
        }
        //------------------------------------

        private class MyContextMenu : ContextMenu {
            private readonly Menu menu;
            private readonly elmevio.ui.framework.ImageSet imageSet;
            private readonly Control ctrl;
            /// <summary>
            /// cmDisposer covers only the items currently shown; it is disposed and handed out
            /// again on every popup.
            /// </summary>
            private MultiDisposer cmDisposer = new MultiDisposer();


            public MyContextMenu(Menu menu, elmevio.ui.framework.ImageSet imageSet, ocean.common.MultiDisposer disp, Control ctrl) {
                this.menu = menu;
                this.imageSet = imageSet;
                this.ctrl = ctrl;

                disp.add(cmDisposer);
            }
            //----------------------

            protected override void OnPopup(EventArgs e) {
                // don't do that again, but clear the old things
                cmDisposer.dispose();
                MenuItems.Clear();

                // The new items get the same cmDisposer that the next popup disposes, so each
                // build is released before the next one is made.
                MenuItem[] items = MenuHelper.createMenu(menu, imageSet, cmDisposer, ctrl);
                MenuItems.AddRange(items);
            }
            //----------------------

        } // class MyContextMenu
    } // class ContextMenuHelper
} // namespace
