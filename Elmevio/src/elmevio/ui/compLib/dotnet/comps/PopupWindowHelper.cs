using System;
using System.Drawing;
using System.Windows.Forms;

namespace elmevio.ui.compLib.dotnet.comps
{
	/// <summary>
	/// Shows one borderless popup form (such as the colour chooser of a ColorCombo) at a screen
	/// point, owned by the form of the control that opens it. When the popup loses the focus it is
	/// closed, unless a PopupCancel handler sets Cancel; PopupClosed is raised once it has closed.
	/// </summary>
	public class PopupWindowHelper
	{
		public event PopupCancelEventHandler PopupCancel;
		public event PopupClosedEventHandler PopupClosed;

		private Form popupOrNull;

		public PopupWindowHelper()
		{
			popupOrNull = null;
		}

		public virtual void ShowPopup(Form owner, Form popup, Point location)
		{
			ClosePopup();
			popupOrNull = popup;
			popup.StartPosition = FormStartPosition.Manual;
			popup.Location = location;
			popup.Deactivate += new EventHandler(doDeactivate);
			if (owner != null)
			{
				popup.Show(owner);
			}
			else
			{
				popup.Show();
			}
		}

		public virtual void ClosePopup()
		{
			Form popup = popupOrNull;
			if (popup != null)
			{
				// Cleared first: closing deactivates the form, which must not close it twice.
				popupOrNull = null;
				popup.Deactivate -= new EventHandler(doDeactivate);
				popup.Close();
				popup.Dispose();
				if (PopupClosed != null)
				{
					PopupClosed(this, new PopupClosedEventArgs(popup));
				}
			}
		}

		private void doDeactivate(object sender, EventArgs e)
		{
			Form popup = popupOrNull;
			if (popup != null && popup == sender)
			{
				PopupCancelEventArgs args = new PopupCancelEventArgs(popup, Cursor.Position);
				if (PopupCancel != null)
				{
					PopupCancel(this, args);
				}
				if (!args.Cancel)
				{
					ClosePopup();
				}
			}
		}
	}
}
