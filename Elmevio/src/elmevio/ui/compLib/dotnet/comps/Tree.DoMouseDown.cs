using System;
using System.Drawing;
using System.Windows.Forms;
using elmevio.ui.compLib.types;
using Size = System.Drawing.Size;

namespace elmevio.ui.compLib.dotnet.comps
{
	public partial class Tree
	{
		/// <summary>
		/// A press on a node opens the drag-free zone around the point (a drag starts once the
		/// pointer leaves it; a right press starts a special drag) and counts the clicks: a second
		/// one at the same point within the double-click time hands the node to the double-click
		/// handler. Shift+left selects the range at once; other left and middle presses only
		/// highlight the node, and the release decides (see DoMouseUp). A right press on a node
		/// outside the selection selects it alone, so the context menu acts on it.
		/// </summary>
		private void DoMouseDown(Object sender, MouseEventArgs e)
		{
			MyTreeNode tNode = comp.GetNodeForLocation(e.X, e.Y);
			if (tNode == null)
			{
				return;
			}
			TreeNodePtr ptr = tNode.GetPtr();
			Size dragSize = SystemInformation.DragSize;
			this.dragFreeBounds = new Rectangle(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2, dragSize.Width, dragSize.Height);
			this.special = e.Button == MouseButtons.Right;

			System.DateTime now = System.DateTime.Now;
			System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
			if (isClickTimeOK(now) && isClickPointOK(point))
			{
				clickCount++;
			}
			else
			{
				clickCount = 1;
			}
			lastClickTime = now;
			lastClickPoint = point;

			switch (e.Button)
			{
				case MouseButtons.Left:
					if (clickCount == 2)
					{
						treeMM.handleDoubleClick(ptr);
					}
					else if ((Control.ModifierKeys & Keys.Shift) != 0)
					{
						treeMM.selectAsRange(ptr);
					}
					else
					{
						tNode.Highlight(true);
						toBeSelected = true;
					}
					break;
				case MouseButtons.Right:
					if (!isNodeSelected(ptr))
					{
						treeMM.selectAsSingle(ptr);
					}
					break;
				case MouseButtons.Middle:
					tNode.Highlight(true);
					toBeSelected = true;
					break;
			}
		}
	}
}
