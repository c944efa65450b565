/*
 * Immutable value describing a table region. It holds a long rectangle x, y, w, h, an int
 * contentPos, a required list of cell regions, optional delimiting signs before and after, a
 * hidden flag, and the ints rowFirst, rowNum and lastCol. create and each set method build a fresh
 * object through the private constructor and leave the receiver unchanged. Only cells must be
 * non-null; both signs may be null and are read through the tryGet accessors. Equality walks all
 * twelve fields in declaration order, delegating to eq for the list and the signs, and ToString
 * prints the same fields in that order.
 */
namespace elmevio.sybelia.sybelia_doc
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using java.lang;
	
	public class TableRgn : ImmObject
	{
		private const int TYPE_HASH = -830788021;
		private int hash = 0;
		
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		private readonly int contentPos;
		/// <summary>
		/// Checked non-null by create and setCells; every other setter copies the existing
		/// reference.
		/// </summary>
		private readonly TCellRgns cells;
		/// <summary>
		/// May be null, like afterElemSign; the two signs are optional, unlike cells.
		/// </summary>
		private readonly DelimitingSign beforeElemSign;
		private readonly DelimitingSign afterElemSign;
		private readonly bool isHidden;
		private readonly int rowFirst;
		private readonly int rowNum;
		private readonly int lastCol;
		
		/// <summary>
		/// Private so every path goes through create or a setter. It checks nothing itself, so the
		/// numeric fields, including rowFirst, rowNum and lastCol, are stored exactly as given.
		/// </summary>
		private TableRgn(long x, long y, long w, long h, int contentPos, TCellRgns cells, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, bool isHidden, int rowFirst, int rowNum, int lastCol)
		{
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.contentPos = contentPos;
			this.cells = cells;
			this.beforeElemSign = beforeElemSign;
			this.afterElemSign = afterElemSign;
			this.isHidden = isHidden;
			this.rowFirst = rowFirst;
			this.rowNum = rowNum;
			this.lastCol = lastCol;
		}
		
		/// <summary>
		/// Only cells is checked for null; the OrNull parameters accept null and are stored as they
		/// are. No relation between rowFirst, rowNum, lastCol and the size of cells is enforced
		/// here.
		/// </summary>
		public static TableRgn create(long x, long y, long w, long h, int contentPos, TCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, int rowFirst, int rowNum, int lastCol)
		{
			SchemaException.ensure((cells != null));
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual long getX()
		{
			return this.x;
		}
		
		public virtual long getY()
		{
			return this.y;
		}
		
		public virtual long getW()
		{
			return this.w;
		}
		
		public virtual long getH()
		{
			return this.h;
		}
		
		public virtual int getContentPos()
		{
			return this.contentPos;
		}
		
		/// <summary>
		/// Returns the list object itself. TCellRgns offers no mutating members, so callers extend
		/// it with add and pass the result to setCells.
		/// </summary>
		public virtual TCellRgns getCells()
		{
			return this.cells;
		}
		
		/// <summary>
		/// Returns null when no sign was given, so callers must test the result before using it.
		/// </summary>
		public virtual DelimitingSign tryGetBeforeElemSign()
		{
			return this.beforeElemSign;
		}
		
		public virtual DelimitingSign tryGetAfterElemSign()
		{
			return this.afterElemSign;
		}
		
		public virtual bool getIsHidden()
		{
			return this.isHidden;
		}
		
		public virtual int getRowFirst()
		{
			return this.rowFirst;
		}
		
		public virtual int getRowNum()
		{
			return this.rowNum;
		}
		
		public virtual int getLastCol()
		{
			return this.lastCol;
		}
		
		/// <summary>
		/// Returns a copy with only x changed. setX(40) on a region at x=0 gives a new region at
		/// x=40, while the original still reads 0. Every other setter works the same way for its
		/// own field.
		/// </summary>
		public virtual TableRgn setX(long x)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setY(long y)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setW(long w)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setH(long h)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setContentPos(int contentPos)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		/// <summary>
		/// Repeats create's null check; this is the only setter whose field must be non-null.
		/// </summary>
		public virtual TableRgn setCells(TCellRgns cells)
		{
			SchemaException.ensure((cells != null));
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		/// <summary>
		/// Passing null clears the sign in the copy; no check is made.
		/// </summary>
		public virtual TableRgn setBeforeElemSign(DelimitingSign beforeElemSignOrNull)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setAfterElemSign(DelimitingSign afterElemSignOrNull)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSignOrNull, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setIsHidden(bool isHidden)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setRowFirst(int rowFirst)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setRowNum(int rowNum)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public virtual TableRgn setLastCol(int lastCol)
		{
			return new TableRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, isHidden, rowFirst, rowNum, lastCol);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is TableRgn) && (this.eq((TableRgn) obj));
		}
		
		/// <summary>
		/// A reference match returns at once. Otherwise the &amp;&amp; chain compares fields in
		/// declaration order and stops at the first difference, so the four coordinates and
		/// contentPos are checked before the cell list.
		/// </summary>
		public virtual bool eq(TableRgn obj)
		{
			if (!(obj != null))
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return TableRgn.eqX(this, obj) && TableRgn.eqY(this, obj) && TableRgn.eqW(this, obj) && TableRgn.eqH(this, obj) && TableRgn.eqContentPos(this, obj) && TableRgn.eqCells(this, obj) && TableRgn.eqBeforeElemSign(this, obj) && TableRgn.eqAfterElemSign(this, obj) && TableRgn.eqIsHidden(this, obj) && TableRgn.eqRowFirst(this, obj) && TableRgn.eqRowNum(this, obj) && TableRgn.eqLastCol(this, obj);
		}
		
		private static bool eqX(TableRgn o1, TableRgn o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			return v1 == v2;
		}
		private static bool eqY(TableRgn o1, TableRgn o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			return v1 == v2;
		}
		private static bool eqW(TableRgn o1, TableRgn o2)
		{
			long v1 = o1.getW();
			long v2 = o2.getW();
			return v1 == v2;
		}
		private static bool eqH(TableRgn o1, TableRgn o2)
		{
			long v1 = o1.getH();
			long v2 = o2.getH();
			return v1 == v2;
		}
		private static bool eqContentPos(TableRgn o1, TableRgn o2)
		{
			int v1 = o1.getContentPos();
			int v2 = o2.getContentPos();
			return v1 == v2;
		}
		/// <summary>
		/// Null equals only null; otherwise TCellRgns.eq decides, and it compares the backing
		/// arrays.
		/// </summary>
		private static bool eqCells(TableRgn o1, TableRgn o2)
		{
			TCellRgns v1 = o1.getCells();
			TCellRgns v2 = o2.getCells();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else
			{
				if ((v2 == null) || (!v1.eq(v2)))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// A missing sign equals only another missing sign, and two present signs are compared with
		/// DelimitingSign.eq. A region with a before sign therefore never equals one without it.
		/// </summary>
		private static bool eqBeforeElemSign(TableRgn o1, TableRgn o2)
		{
			DelimitingSign v1 = o1.tryGetBeforeElemSign();
			DelimitingSign v2 = o2.tryGetBeforeElemSign();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else
			{
				if ((v2 == null) || (!v1.eq(v2)))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqAfterElemSign(TableRgn o1, TableRgn o2)
		{
			DelimitingSign v1 = o1.tryGetAfterElemSign();
			DelimitingSign v2 = o2.tryGetAfterElemSign();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else
			{
				if ((v2 == null) || (!v1.eq(v2)))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqIsHidden(TableRgn o1, TableRgn o2)
		{
			bool v1 = o1.getIsHidden();
			bool v2 = o2.getIsHidden();
			return v1 == v2;
		}
		private static bool eqRowFirst(TableRgn o1, TableRgn o2)
		{
			int v1 = o1.getRowFirst();
			int v2 = o2.getRowFirst();
			return v1 == v2;
		}
		private static bool eqRowNum(TableRgn o1, TableRgn o2)
		{
			int v1 = o1.getRowNum();
			int v2 = o2.getRowNum();
			return v1 == v2;
		}
		private static bool eqLastCol(TableRgn o1, TableRgn o2)
		{
			int v1 = o1.getLastCol();
			int v2 = o2.getLastCol();
			return v1 == v2;
		}
		
		/// <summary>
		/// Writes {x=..., y=..., ...} in declaration order. The nested cells print through
		/// TCellRgns.ToString as a bracketed list, and each sign, even when absent, goes through
		/// the Object overload of append.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("x=");
			buf.append(this.getX());
			buf.append(", ");
			buf.append("y=");
			buf.append(this.getY());
			buf.append(", ");
			buf.append("w=");
			buf.append(this.getW());
			buf.append(", ");
			buf.append("h=");
			buf.append(this.getH());
			buf.append(", ");
			buf.append("contentPos=");
			buf.append(this.getContentPos());
			buf.append(", ");
			buf.append("cells=");
			buf.append((object) this.getCells());
			buf.append(", ");
			buf.append("beforeElemSign=");
			buf.append((object) this.tryGetBeforeElemSign());
			buf.append(", ");
			buf.append("afterElemSign=");
			buf.append((object) this.tryGetAfterElemSign());
			buf.append(", ");
			buf.append("isHidden=");
			buf.append(this.getIsHidden());
			buf.append(", ");
			buf.append("rowFirst=");
			buf.append(this.getRowFirst());
			buf.append(", ");
			buf.append("rowNum=");
			buf.append(this.getRowNum());
			buf.append(", ");
			buf.append("lastCol=");
			buf.append(this.getLastCol());
			buf.append("}");
			return buf.ToString();
		}
	}
}
