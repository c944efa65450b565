/*
 * Two event-argument types that carry the popup Form involved in a popup notification; neither
 * raises events itself. PopupClosedEventArgs holds only the form. PopupCancelEventArgs also holds
 * the cursor location and a writable Cancel flag, so handlers that share one instance each see the
 * flag as the previous handler left it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ocean.common;
using ocean.delegates;
using ocean.models;
using java.lang;

using Action = elmevio.ui.compLib.@base.Action;
using BoolOption = elmevio.ui.framework.types.BoolOption;
using Color = System.Drawing.Color;
using Disposable = ocean.common.Disposable;
using ImageSet = elmevio.ui.framework.ImageSet;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Menu = elmevio.ui.compLib.@base.Menu;
using Model = ocean.models.Model;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using MultiDisposer = ocean.common.MultiDisposer;

namespace elmevio.ui.compLib.dotnet.comps
{
    public class PopupClosedEventArgs : EventArgs
    {
        public Form Popup { get { return popup; } }
        Form popup = null;

        public PopupClosedEventArgs(Form popup)
        {
            this.popup = popup;
        }
    }

    public class PopupCancelEventArgs : EventArgs
    {
        Point location;
        public Form Popup { get { return popup; } }
        public Point CursorLocation { get { return location; } }
        bool cancel = false;
        Form popup = null;

        public PopupCancelEventArgs(Form popup, Point location)
        {
            this.popup = popup;
            this.location = location;
            cancel = false;
        }

        /// <summary>
        /// False at construction; any handler may set it, and the value stays as the last writer
        /// left it.
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
