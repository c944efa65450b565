/*
 * Immutable record of a GCellRgns value, a long totalH and an int rowsNum; of the three, only
 * cells is checked for null. Each set method returns a new copy with one field replaced. eq
 * compares the fields in declaration order. GetHashCode folds the fields into a base-31 polynomial
 * using explicit unchecked arithmetic and caches the result.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using elmevio.sybelia.sybelia_doc;
namespace elmevio.sybelia.layout.types
{
	/// GridRowsRgns
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class GridRowsRgns:ImmObject
	{
		private const int TYPE_HASH=-1804115527;

		/// <summary>
		/// Cached hash; 0 means not computed. Here a result of 0 is not replaced, so a combination
		/// that happens to equal 0 is recomputed on every call.
		/// </summary>
		private int hash = 0;
		private readonly GCellRgns cells;
		private readonly long totalH;
		private readonly int rowsNum;

		private GridRowsRgns(GCellRgns cells, long totalH, int rowsNum)
		{
			this.cells = cells;
			this.totalH = totalH;
			this.rowsNum = rowsNum;
		}

		public static GridRowsRgns create(GCellRgns cells, long totalH, int rowsNum)
		{
			SchemaException.ensure(cells != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		public virtual GCellRgns getCells()
		{
			return cells;
		}

		public virtual long getTotalH()
		{
			return totalH;
		}

		public virtual int getRowsNum()
		{
			return rowsNum;
		}

		public virtual GridRowsRgns setCells(GCellRgns cells)
		{
			SchemaException.ensure(cells != null);
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		public virtual GridRowsRgns setTotalH(long totalH)
		{
			SchemaException.ensure(true);
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		public virtual GridRowsRgns setRowsNum(int rowsNum)
		{
			SchemaException.ensure(true);
			return new GridRowsRgns(cells, totalH, rowsNum);
		}

		public override bool Equals(object obj)
		{
			return obj is GridRowsRgns && eq((GridRowsRgns)obj);
		}

		public override int GetHashCode()
		{
			// The field is read once into a local, and that local is what gets returned.
			int h = hash;
			if (h == 0)
			{
				// The unchecked block makes the multiplications by 31 wrap around instead of
				// throwing OverflowException, even in a checked build.
				unchecked
				{
					h = TYPE_HASH;
					h = h * 31 + cells.GetHashCode();
					// Folds the 64-bit height into 32 bits by XORing its high half into its low
					// half. For example, totalH = 0x1_0000_0002 becomes 0x1_0000_0002 ^ 0x1 =
					// 0x1_0000_0003, and the cast keeps 3.
					h = h * 31 + (int)(totalH ^ (long)((ulong)totalH >> 32));
					h = h * 31 + rowsNum;
				}
				hash = h;
			}
			return h;
		}

		public virtual bool eq(GridRowsRgns obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// The nested eq on cells runs first; the two numeric checks run only if cells match.
			return eqCells(this, obj) && eqTotalH(this, obj) && eqRowsNum(this, obj);
		}

		private static bool eqCells(GridRowsRgns o1, GridRowsRgns o2)
		{
			GCellRgns f1 = o1.getCells();
			GCellRgns f2 = o2.getCells();
			// cells is non-null after create or setCells, so in practice this is just f1.eq(f2).
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		private static bool eqTotalH(GridRowsRgns o1, GridRowsRgns o2)
		{
			long f1 = o1.getTotalH();
			long f2 = o2.getTotalH();
			return f1 == f2;
		}

		private static bool eqRowsNum(GridRowsRgns o1, GridRowsRgns o2)
		{
			int f1 = o1.getRowsNum();
			int f2 = o2.getRowsNum();
			return f1 == f2;
		}

		public override string ToString()
		{
			StringBuffer str = new StringBuffer();
			str.append("{");
			str.append("cells=");
			// Output has the form {cells=C, totalH=1200, rowsNum=3}, where C is the text from
			// GCellRgns's ToString.
			str.append(getCells());
			str.append(", ");
			str.append("totalH=");
			str.append(getTotalH());
			str.append(", ");
			str.append("rowsNum=");
			str.append(getRowsNum());
			str.append("}");
			return str.ToString();
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone()
		{
			// The clone is shallow and shares the same GCellRgns reference.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
