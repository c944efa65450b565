/*
 * Declares the delegate type for popup cancel events, taking the sender and PopupCancelEventArgs.
 */
using System;
using System.Windows.Forms;

namespace elmevio.ui.compLib.dotnet.comps
{
	public delegate void PopupCancelEventHandler(Object sender, PopupCancelEventArgs e);
}
