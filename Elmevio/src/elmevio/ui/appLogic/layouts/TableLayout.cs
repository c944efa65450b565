/*
 * Arranges layout items into a grid with a fixed number of columns, filled row by row.
 * getDimensions measures every item, taking each column's width from its widest item and each
 * row's height from its tallest, with any TableMargin constraint added to the preferred size.
 * getPrefSize reports the summed totals. layout measures again, spreads the gap between the area
 * and those totals evenly over columns and rows, and emits one rectangle per item in input order.
 */
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using ocean.common;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.layouts
{

		public partial class TableLayout : Layout
		{

				/// <summary>
				/// Cells per row; the constructor rejects zero or negative counts, so the row-count
				/// division in getDimensions always has a positive divisor.
				/// </summary>
				private readonly int columns;

				public TableLayout(int columns)
				{
						Err.ensure(columns > 0);
						this.columns = columns;
				}

				/// <summary>
				/// An empty array gives 0 by 0, and the area argument is never read.
				/// </summary>
				public virtual Dim getPrefSize(LayoutDataArray array, Dim area)
				{
						int width = 0;
						int height = 0;
						if (array.size() > 0)
						{
								Dimensions dims = this.getDimensions(array);
								width = dims.width;
								height = dims.height;
						}
						Dim retval = Dim.create(width, height);
						return retval;
				}

				public virtual RectArray layout(LayoutDataArray array, Dim area)
				{
						RectArray retval = new RectArray();
						if (array.size() > 0)
						{
								Dimensions dims = this.getDimensions(array);
								retval = this.layout(array, dims, area);
						}
						return retval;
				}

				private RectArray layout(LayoutDataArray array, Dimensions dims, Dim area)
				{
						RectArray list = new RectArray();
						int y = 0;
						int i = 0;
						int data_length = array.size();
						int data_index = 0;
						// Integer division drops any remainder, and an area smaller than the
						// content gives a negative gap that shrinks cells; width 100, content 80
						// and 3 columns give a gap of 6, leaving 2 unused.
						int horizontal_gap = (area.getW() - dims.width) / dims.columnsWidth.Length;
						int vertical_gap = (area.getH() - dims.height) / dims.rowsHeight.Length;
						// i counts rows; each inner pass fills up to columns cells, and the last
						// row stops early when items run out.
						while (data_index < data_length)
						{
								int x = 0;
								int row_height = dims.rowsHeight[i] + vertical_gap;
								for (int col = 0, col_length = this.columns; col < col_length && data_index < data_length; data_index++, col++)
								{
										int cell_width = dims.columnsWidth[col] + horizontal_gap;
										Rect rect = this.getRect(x, y, cell_width, row_height, array.get(data_index));
										list = list.add(rect);
										x += cell_width;
								}
								y += row_height;
								i++;
						}
						return list;
				}

				private Dimensions getDimensions(LayoutDataArray array)
				{
						int index = 0;
						// Rounds up so a partial last row counts: 5 items in 2 columns give 3
						// rows.
						int rows_count = (int) System.Math.Ceiling((double) array.size() / (double) this.columns);
						int max_width = 0;
						int height = 0;
						int[] columns_width = new int[this.columns];
						int[] rows_height = new int[rows_count];
						for (int i = 0; i < rows_count; i++)
						{
								for (int j = 0; j < this.columns; j++)
								{
										// Ends the final partial row; its empty columns keep the
										// widths measured in earlier rows.
										if (index >= array.size())
										{
												break;
										}
										LayoutData data = array.get(index);
										Dim dim = getSize(data);
										columns_width[j] = System.Math.Max(columns_width[j], dim.getW());
										rows_height[i] = System.Math.Max(rows_height[i], dim.getH());
										index++;
								}
								height += rows_height[i];
						}
						foreach (int column_width in columns_width)
						{
								max_width += column_width;
						}
						Dimensions retval = new Dimensions(this, max_width, height, columns_width, rows_height);
						return retval;
				}

				private static Dim getSize(LayoutData data)
				{
						Dim dim = data.getPrefSize();
						ImmOption constrain = data.getConstrain();
						// An empty option leaves the size unchanged; any option that is neither a
						// value nor none raises an error.
						if (constrain.isValue())
						{
								TableMargin margin = (TableMargin) constrain.asValue();
								int w = dim.getW() + margin.getHorizontal();
								int h = dim.getH() + margin.getVertical();
								dim = Dim.create(w, h);
						}
						else if (!constrain.isNone())
						{
								throw Err.err();
						}
						Dim retval = dim;
						return retval;
				}

				public static ImmOption createMargin(int top, int left, int bottom, int right)
				{
						// TableMargin.create receives left, top, then the horizontal and vertical
						// sums, not the parameters in their own order.
						ImmOption retval = ImmOption.createValue((ImmObject) TableMargin.create(left, top, left + right, top + bottom));
						return retval;
				}

				/// <summary>
				/// Holds the grid totals together with the width of each column and the height of
				/// each row, indexed by column and row number.
				/// </summary>
				private class Dimensions
				{

						public readonly int width;

						public readonly int height;

						public readonly int[] columnsWidth;

						public readonly int[] rowsHeight;

						private TableLayout thisParent;

						public Dimensions(TableLayout thisParent, int width, int height, int[] columnsWidth, int[] rowsHeight)
						{
								this.thisParent = thisParent;
								this.width = width;
								this.height = height;
								this.columnsWidth = columnsWidth;
								this.rowsHeight = rowsHeight;
						}
				}
		}
}
