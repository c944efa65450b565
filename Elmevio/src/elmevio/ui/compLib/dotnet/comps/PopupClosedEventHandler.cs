/*
 * Declares the delegate type for popup closed events, taking the sender and PopupClosedEventArgs.
 */
using System;
using System.Windows.Forms;

namespace elmevio.ui.compLib.dotnet.comps
{
	public delegate void PopupClosedEventHandler(Object sender, PopupClosedEventArgs e);
}
