/*
 * Builds a combo box or a list for picking one of four dash styles, driven by a PenStyle model.
 * The ListAction's selected value is the dash taken from selectedStyle, and a user pick is passed
 * to dashSetter. Each row is painted as a sample line that uses the current pen's color and
 * thickness with that row's dash.
 */
using System;
using ocean.common;
using ocean.delegates;
using ocean.models;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.dotnet.helpers;
using System.Drawing.Drawing2D;
using System.Drawing;
using Color = System.Drawing.Color;

namespace elmevio.ui.compLib.dotnet.comps
{
	public class PenSel
	{
		/// <summary>
		/// The order matters: lineStylePainter indexes this array with the row index, and the list
		/// is sized to its length of four rows.
		/// </summary>
		private static readonly elmevio.ui.compLib.types.DashStyle[] DASH_STYLES = new elmevio.ui.compLib.types.DashStyle[] {
			elmevio.ui.compLib.types.DashStyle.createSolid(),
			elmevio.ui.compLib.types.DashStyle.createDotted(),
			elmevio.ui.compLib.types.DashStyle.createDashed(),
			elmevio.ui.compLib.types.DashStyle.createDotdash()
		};

		private readonly ListAction action;
		private readonly Proc focusTransfer;
		private readonly Model selectedStyle;

		public static CompHandle createCombo(Model selectedStyle,
			ArgProc dashSetter, Model enabled, Proc focusTransfer)
		{
			CreateCombo c = new CreateCombo(invokeCreateCombo);
			return (CompHandle)UIThread.postDlg(c, new Object[] { selectedStyle, dashSetter, enabled, focusTransfer });
		}

		private delegate CompHandle CreateCombo(Model selectedStyle,
			ArgProc dashSetter, Model enabled, Proc focusTransfer);

		private static CompHandle invokeCreateCombo(Model selectedStyle,
			ArgProc dashSetter, Model enabled, Proc focusTransfer)
		{
			return new PenSel(selectedStyle, dashSetter, enabled, focusTransfer).getComboHandle();
		}

		public static CompHandle createList(Model selectedStyle,
			ArgProc dashSetter, Model enabled, Proc focusTransfer)
		{
			CreateList c = new CreateList(invokeCreateList);
			return (CompHandle)UIThread.postDlg(c, new Object[] { selectedStyle, dashSetter, enabled, focusTransfer });
		}

		private delegate CompHandle CreateList(Model selectedStyle,
			ArgProc dashSetter, Model enabled, Proc focusTransfer);

		private static CompHandle invokeCreateList(Model selectedStyle,
			ArgProc dashSetter, Model enabled, Proc focusTransfer)
		{
			return new PenSel(selectedStyle, dashSetter, enabled, focusTransfer).getListHandle();
		}

		private PenSel(Model selectedStyle,
			ArgProc dashSetter, Model enabled, Proc focusTransfer)
		{
			this.selectedStyle = selectedStyle;
			this.focusTransfer = focusTransfer;

			// The values are constant, the selection is derived from the PenStyle's dash, and the
			// filter supplies each row's text for matching and lookup.
			Model valuesModel = new ConstModel(DASH_STYLES);
			Filter dashFromPenStyle = new FilterDelegate(getDashFromModel);
			Filter toStringFilter = new FilterDelegate(dashFilter);
			action = new ListAction(dashSetter, enabled,
				new FilterModel(selectedStyle, dashFromPenStyle), valuesModel, toStringFilter);
		}

		private CompHandle getComboHandle()
		{
			ComboBox.ItemPainter painter = new ComboBox.ItemPainter(lineStylePainter);
			return ComboBox.create(action, painter, focusTransfer);
		}

		private CompHandle getListHandle()
		{
			ComboBox.ItemPainter painter = new ComboBox.ItemPainter(lineStylePainter);
			// Requests one row per dash style and a preferred width of 100.
			return List.create(DASH_STYLES.Length, 100, action, painter);
		}

		private Object getDashFromModel(Object o)
		{
			PenStyle ps = (PenStyle)o;
			// A null PenStyle yields a null dash.
			if (ps != null)
			{
				return ps.getDash();
			}
			return null;
		}

		private Object dashFilter(Object o)
		{
			return o.ToString();
		}

		private void lineStylePainter(System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			// Every row uses the current pen's color and thickness. If there is no pen style or
			// its color is transparent, only the background and the focus rectangle are drawn.
			PenStyle ps = (PenStyle)selectedStyle.get();
			if (ps == null)
			{
				return;
			}
			if (ps.getColor().isTransparent())
			{
				return;
			}
			if (ps.getColor().isColor())
			{
				Color bgc = ColorHelper.toColor(ps.getColor().asColor());
				Pen p = new Pen(bgc, (float)ps.getThickness());

				elmevio.ui.compLib.types.DashStyle ds = DASH_STYLES[e.Index];
				if (ds.isSolid())
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				}
				else if (ds.isDotted())
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				}
				else if (ds.isDashed())
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				}
				else if (ds.isDotdash())
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
				}

				// Draws a horizontal line centered in the row and inset 5 px. For bounds X 0,
				// width 100 and height 16, the line runs from 5 to 95 at y 8.
				int margin = 5;
				int X1 = e.Bounds.X + margin;
				int X2 = e.Bounds.Right - margin;
				int Y = e.Bounds.Y + (e.Bounds.Height / 2);
				e.Graphics.DrawLine(p, X1, Y, X2, Y);

				p.Dispose();
				return;
			}
			// A color that is neither transparent nor a plain color is reported through Err.err.
			throw Err.err();
		}
	}
}
