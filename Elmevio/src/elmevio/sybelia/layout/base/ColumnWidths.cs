using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.sybelia.layout.@base
{
	/// <summary>
	/// Column widths of grids and tables for a given total width in logical pixels. A column with
	/// a width keeps it (a percentage is taken of the total width); the width left over is shared
	/// evenly by the columns without one. A hidden column is 0 wide and its share goes to the
	/// visible ones. The results stay indexed by schema column.
	/// </summary>
	public class ColumnWidths
	{
		public static LengthArray calcColWidths(RSGrid rs, long width)
		{
			return calcColWidths(rs, width, null);
		}

		public static LengthArray calcColWidths(RSGrid rs, long width, bool[] cellVisibleOrNull)
		{
			RSGridColumns columns = rs.getColumns();
			Length[] widths = new Length[columns.size()];
			for (int i = 0; i < widths.Length; i++)
			{
				widths[i] = columns.get(i).tryGetWidth();
			}
			return calcWidths(widths, width, cellVisibleOrNull);
		}

		public static LengthArray calcCellWidths(RSTable rs, long width)
		{
			return calcCellWidths(rs, width, null);
		}

		public static LengthArray calcCellWidths(RSTable rs, long width, bool[] cellVisibleOrNull)
		{
			RSTableCols cols = rs.getCols();
			Length[] widths = new Length[cols.size()];
			for (int i = 0; i < widths.Length; i++)
			{
				widths[i] = cols.get(i).tryGetWidth();
			}
			return calcWidths(widths, width, cellVisibleOrNull);
		}

		/// <summary>
		/// For example a total of 1000 with widths [200, none, 30%, none] gives [200, 250, 300, 250].
		/// </summary>
		private static LengthArray calcWidths(Length[] widthsOrNull, long width, bool[] cellVisibleOrNull)
		{
			long[] logWidths = new long[widthsOrNull.Length];
			long used = 0;
			int autoCount = 0;
			for (int i = 0; i < widthsOrNull.Length; i++)
			{
				if (!isVisible(cellVisibleOrNull, i))
				{
					logWidths[i] = 0;
				}
				else if (widthsOrNull[i] == null)
				{
					logWidths[i] = -1;
					autoCount++;
				}
				else
				{
					logWidths[i] = System.Math.Max(0L, LengthHelper.calcLogPxRelative(widthsOrNull[i], width));
					used += logWidths[i];
				}
			}
			long rest = System.Math.Max(0L, width - used);
			LengthArray result = LengthArray.EMPTY;
			for (int i = 0; i < logWidths.Length; i++)
			{
				if (logWidths[i] < 0)
				{
					// The last automatic column takes the rounding remainder, so the columns fill
					// the total exactly.
					long share = rest / autoCount;
					logWidths[i] = autoCount == 1 ? rest : share;
					rest -= logWidths[i];
					autoCount--;
				}
				result = result.add(LengthHelper.createLogPx(logWidths[i]));
			}
			return result;
		}

		private static bool isVisible(bool[] cellVisibleOrNull, int ix)
		{
			return cellVisibleOrNull == null || ix >= cellVisibleOrNull.Length || cellVisibleOrNull[ix];
		}

		public static long[] asLogPx(LengthArray widths)
		{
			long[] result = new long[widths.size()];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = LengthHelper.calcLogPx(widths.get(i));
			}
			return result;
		}

		public static LengthArray asPtLength(long[] logWidths)
		{
			LengthArray result = LengthArray.EMPTY;
			for (int i = 0; i < logWidths.Length; i++)
			{
				result = result.add(LengthHelper.createPt(LengthHelper.calcPt(logWidths[i])));
			}
			return result;
		}

		/// <summary>
		/// The left edge of every column, the first at 0.
		/// </summary>
		public static long[] calcX(LengthArray widths)
		{
			long[] result = new long[widths.size()];
			long x = 0;
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = x;
				x += LengthHelper.calcLogPx(widths.get(i));
			}
			return result;
		}

		public static long totalSum(LengthArray widths)
		{
			long sum = 0;
			for (int i = 0; i < widths.size(); i++)
			{
				sum += LengthHelper.calcLogPx(widths.get(i));
			}
			return sum;
		}
	}
}
