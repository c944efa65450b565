/*
 * Wraps a double-buffered custom control whose whole painting goes to a PaintHandler, which
 * receives the graphics, the current size and the background color. The control is created on the
 * UI thread, and needPaint invalidates it so the handler runs on the next paint.
 */
using System;
using ocean.common;
using ocean.models;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.dotnet.helpers;
using System.Windows.Forms;
using System.Drawing;

namespace elmevio.ui.compLib.dotnet.comps
{
	public class PaintControl
	{
		private readonly MyControl comp;

		private readonly PaintHandler ph;

		public delegate void PaintHandler(Graphics g, Size s, Color bg);

		public static PaintControl create(PaintHandler ph)
		{
			Create c = new Create(invokeCreate);
			return (PaintControl)UIThread.postDlg(c, new Object[] { ph });
		}

		private delegate PaintControl Create(PaintHandler ph);

		private static PaintControl invokeCreate(PaintHandler ph)
		{
			return new PaintControl(ph);
		}

		private PaintControl(PaintHandler ph)
		{
			this.ph = ph;
			this.comp = new MyControl();
			comp.Paint += new PaintEventHandler(doPaint);
		}

		public Control getNativeComp()
		{
			return comp;
		}

		private class MyControl : Control
		{
			public MyControl()
			{
				this.TabStop = false;

				// With these three styles, all drawing happens in the Paint event and goes to an
				// off-screen buffer, which avoids flicker.
				this.SetStyle(ControlStyles.DoubleBuffer, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.UserPaint, true);

				CompHelper.initControl(this);
			}
		}

		private void doPaint(Object sender, PaintEventArgs e)
		{
			ph.Invoke(e.Graphics, comp.Size, comp.BackColor);
		}

		public void needPaint()
		{
			comp.Invalidate();
		}
	}
}
