using elmevio.ui.framework.types;
using ocean.common;

namespace elmevio.ui.appLogic.layouts
{
	/// <summary>
	/// The layout most panels use. In grid form (columns, rows, hGap, vGap) it places the children
	/// row by row: column widths and row heights are the largest preferred sizes in each, a count of
	/// 0 means "as many as the children need" (both 0: one column), and any width the area has beyond
	/// the preferred one goes to the last column. In aligned form (horizontal, vertical, gap) it stacks
	/// the children in one column at their preferred sizes and aligns them in the area; NONE stretches
	/// them to the full width, or keeps them at the top.
	/// </summary>
	public class UniLayout : elmevio.ui.framework.Layout
	{
		public sealed class Align
		{
			internal readonly int kind;

			internal Align(int kind)
			{
				this.kind = kind;
			}
		}

		public static readonly Align NONE = new Align(0);
		public static readonly Align LEFT = new Align(1);
		public static readonly Align RIGHT = new Align(2);
		public static readonly Align CENTER = new Align(3);
		public static readonly Align TOP = new Align(4);
		public static readonly Align BOTTOM = new Align(5);

		private readonly int columns;
		private readonly int rows;
		private readonly int hGap;
		private readonly int vGap;
		private readonly Align hAlign;
		private readonly Align vAlign;

		public UniLayout(int columns, int rows) : this(columns, rows, 0, 0)
		{
		}

		public UniLayout(int columns, int rows, int hGap, int vGap)
		{
			Err.ensure(columns >= 0 && rows >= 0);
			this.columns = columns;
			this.rows = rows;
			this.hGap = hGap;
			this.vGap = vGap;
		}

		public UniLayout(Align hAlign, Align vAlign) : this(hAlign, vAlign, 0)
		{
		}

		public UniLayout(Align hAlign, Align vAlign, int gap) : this(1, 0, 0, gap)
		{
			Err.errN(hAlign);
			Err.errN(vAlign);
			this.hAlign = hAlign;
			this.vAlign = vAlign;
		}

		private int getColumns(int count)
		{
			int rval;
			if (columns > 0)
			{
				rval = columns;
			}
			else if (rows > 0)
			{
				rval = (count + rows - 1) / rows;
			}
			else
			{
				rval = 1;
			}
			return rval < 1 ? 1 : rval;
		}

		private int[] getWidths(LayoutDataArray ldata, int cols)
		{
			int[] rval = new int[cols];
			for (int i = 0, size = ldata.size(); i < size; i++)
			{
				rval[i % cols] = System.Math.Max(rval[i % cols], ldata.get(i).getPrefSize().getW());
			}
			return rval;
		}

		private int[] getHeights(LayoutDataArray ldata, int cols)
		{
			int size = ldata.size();
			int[] rval = new int[(size + cols - 1) / cols];
			for (int i = 0; i < size; i++)
			{
				rval[i / cols] = System.Math.Max(rval[i / cols], ldata.get(i).getPrefSize().getH());
			}
			return rval;
		}

		private static int sum(int[] values, int gap)
		{
			int rval = 0;
			for (int i = 0; i < values.Length; i++)
			{
				rval += values[i];
			}
			if (values.Length > 1)
			{
				rval += gap * (values.Length - 1);
			}
			return rval;
		}

		public virtual Dim getPrefSize(LayoutDataArray ldata, Dim area)
		{
			int cols = getColumns(ldata.size());
			Dim rval = Dim.create(sum(getWidths(ldata, cols), hGap), sum(getHeights(ldata, cols), vGap));
			return rval;
		}

		public virtual RectArray layout(LayoutDataArray ldata, Dim area)
		{
			RectArray rval;
			if (hAlign == null)
			{
				rval = layoutGrid(ldata, area);
			}
			else
			{
				rval = layoutAligned(ldata, area);
			}
			return rval;
		}

		private RectArray layoutGrid(LayoutDataArray ldata, Dim area)
		{
			RectArray rval = RectArray.EMPTY;
			int size = ldata.size();
			if (size > 0)
			{
				int cols = getColumns(size);
				int[] widths = getWidths(ldata, cols);
				int[] heights = getHeights(ldata, cols);
				int extra = area.getW() - sum(widths, hGap);
				if (extra > 0)
				{
					widths[cols - 1] += extra;
				}
				int y = 0;
				for (int i = 0; i < size; i++)
				{
					int col = i % cols;
					int row = i / cols;
					if (col == 0 && row > 0)
					{
						y += heights[row - 1] + vGap;
					}
					int x = 0;
					for (int c = 0; c < col; c++)
					{
						x += widths[c] + hGap;
					}
					rval = rval.add(Rect.create(x, y, widths[col], heights[row]));
				}
			}
			return rval;
		}

		private RectArray layoutAligned(LayoutDataArray ldata, Dim area)
		{
			RectArray rval = RectArray.EMPTY;
			int size = ldata.size();
			int total = getPrefSize(ldata, area).getH();
			int y;
			if (vAlign == CENTER)
			{
				y = System.Math.Max(0, (area.getH() - total) / 2);
			}
			else if (vAlign == BOTTOM)
			{
				y = System.Math.Max(0, area.getH() - total);
			}
			else
			{
				y = 0;
			}
			for (int i = 0; i < size; i++)
			{
				Dim pref = ldata.get(i).getPrefSize();
				int w = System.Math.Min(pref.getW(), area.getW());
				int x;
				if (hAlign == RIGHT)
				{
					x = area.getW() - w;
				}
				else if (hAlign == CENTER)
				{
					x = (area.getW() - w) / 2;
				}
				else if (hAlign == LEFT)
				{
					x = 0;
				}
				else
				{
					x = 0;
					w = area.getW();
				}
				rval = rval.add(Rect.create(System.Math.Max(0, x), y, w, pref.getH()));
				y += pref.getH() + vGap;
			}
			return rval;
		}
	}
}
