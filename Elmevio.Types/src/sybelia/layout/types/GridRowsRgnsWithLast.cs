/*
 * Combines a GridRowsRgns, a SingleGCellRgns kept as lastRow, and two flags, rowBreakAvoided and
 * nextFromNewPage, into one immutable value. create, setRows and setLastRow reject null
 * references. Each setter builds a fresh instance that carries over the other three fields. eq
 * compares the four fields in order, using the nested eq methods for the two object fields.
 * GetHashCode XORs one term per field into TYPE_HASH a single time and then caches the result.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using elmevio.sybelia.sybelia_doc;
namespace elmevio.sybelia.layout.types
{
	/// GridRowsRgnsWithLast
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class GridRowsRgnsWithLast:ImmObject
	{
		private const int TYPE_HASH=213836117;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash = 0;
		private readonly GridRowsRgns rows;
		private readonly SingleGCellRgns lastRow;
		private readonly bool rowBreakAvoided;
		private readonly bool nextFromNewPage;

		private GridRowsRgnsWithLast(GridRowsRgns rows, SingleGCellRgns lastRow, bool rowBreakAvoided, bool nextFromNewPage)
		{
			this.rows = rows;
			this.lastRow = lastRow;
			this.rowBreakAvoided = rowBreakAvoided;
			this.nextFromNewPage = nextFromNewPage;
		}

		public static GridRowsRgnsWithLast create(GridRowsRgns rows, SingleGCellRgns lastRow, bool rowBreakAvoided, bool nextFromNewPage)
		{
			// Both object fields must be non-null, and GetHashCode depends on this when it calls
			// rows.GetHashCode and lastRow.GetHashCode.
			SchemaException.ensure(rows != null);
			SchemaException.ensure(lastRow != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgns getRows()
		{
			return rows;
		}

		public virtual SingleGCellRgns getLastRow()
		{
			return lastRow;
		}

		public virtual bool getRowBreakAvoided()
		{
			return rowBreakAvoided;
		}

		public virtual bool getNextFromNewPage()
		{
			return nextFromNewPage;
		}

		public virtual GridRowsRgnsWithLast setRows(GridRowsRgns rows)
		{
			SchemaException.ensure(rows != null);
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgnsWithLast setLastRow(SingleGCellRgns lastRow)
		{
			SchemaException.ensure(lastRow != null);
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgnsWithLast setRowBreakAvoided(bool rowBreakAvoided)
		{
			SchemaException.ensure(true);
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public virtual GridRowsRgnsWithLast setNextFromNewPage(bool nextFromNewPage)
		{
			SchemaException.ensure(true);
			return new GridRowsRgnsWithLast(rows, lastRow, rowBreakAvoided, nextFromNewPage);
		}

		public override bool Equals(object obj)
		{
			return obj is GridRowsRgnsWithLast && eq((GridRowsRgnsWithLast)obj);
		}

		public virtual bool eq(GridRowsRgnsWithLast obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// The two nested comparisons come first, and the flag comparisons are reached only
			// when rows and lastRow are both equal.
			return eqRows(this, obj) && eqLastRow(this, obj) && eqRowBreakAvoided(this, obj) && eqNextFromNewPage(this, obj);
		}

		private static bool eqRows(GridRowsRgnsWithLast o1, GridRowsRgnsWithLast o2)
		{
			GridRowsRgns f1 = o1.getRows();
			GridRowsRgns f2 = o2.getRows();
			// Since rows cannot be null after construction, only the f1.eq(f2) branch matters in
			// practice.
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		private static bool eqLastRow(GridRowsRgnsWithLast o1, GridRowsRgnsWithLast o2)
		{
			SingleGCellRgns f1 = o1.getLastRow();
			SingleGCellRgns f2 = o2.getLastRow();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		private static bool eqRowBreakAvoided(GridRowsRgnsWithLast o1, GridRowsRgnsWithLast o2)
		{
			bool f1 = o1.getRowBreakAvoided();
			bool f2 = o2.getRowBreakAvoided();
			return f1 == f2;
		}

		private static bool eqNextFromNewPage(GridRowsRgnsWithLast o1, GridRowsRgnsWithLast o2)
		{
			bool f1 = o1.getNextFromNewPage();
			bool f2 = o2.getNextFromNewPage();
			return f1 == f2;
		}

		public override string ToString()
		{
			StringBuffer str = new StringBuffer();
			str.append("{");
			str.append("rows=");
			// The nested rows print in GridRowsRgns's format, giving output such as
			// {rows={cells=C, totalH=500, rowsNum=2}, lastRow=L, rowBreakAvoided=true,
			// nextFromNewPage=false}.
			str.append(getRows());
			str.append(", ");
			str.append("lastRow=");
			str.append(getLastRow());
			str.append(", ");
			str.append("rowBreakAvoided=");
			str.append(getRowBreakAvoided());
			str.append(", ");
			str.append("nextFromNewPage=");
			str.append(getNextFromNewPage());
			str.append("}");
			return str.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= rows.GetHashCode() + -605692119;
				h ^= lastRow.GetHashCode() + 1844215828;
				// The two constants are bitwise complements, because ~980874879 equals -980874880.
				// As a result, flipping the flag changes every bit of this term.
				h ^= !(rowBreakAvoided) ? -980874880 : 980874879;
				// This is the same complement scheme: ~(-1097521918) equals 1097521917, so the two
				// states of nextFromNewPage differ in all 32 bits of their contribution.
				h ^= !(nextFromNewPage) ? 1097521917 : -1097521918;
				// A combined value of 0 is replaced by TYPE_HASH, so the cache test never confuses
				// a computed hash with an empty cache.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone()
		{
			// The copy is shallow, so the clone keeps the same rows and lastRow references.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
