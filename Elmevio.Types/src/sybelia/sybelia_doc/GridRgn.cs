/*
 * Holds an immutable value of fifteen readonly fields: the longs x, y, w and h, four int positions
 * and counters, three flags, the required GCellRgns and GridColSigns, and two optional
 * DelimitingSign values. Apart from cloning, instances come only from create or from the set
 * methods. create checks that cells and gridColSigns are non-null. Each set method copies every
 * field into a new object with one field replaced, so an existing instance never changes. Equality
 * walks the fields in declaration order through private helpers. It compares primitives with ==
 * and reference fields with their own eq, treating two nulls as equal. ToString renders the same
 * fields as a braced name=value list.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using System.Text;

namespace elmevio.sybelia.sybelia_doc
{
	/// <summary>
	/// No method assigns a field after construction; every change is expressed as a new instance
	/// returned by one of the set methods.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridRgn : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1952006035;
		private int hash;
		/// <summary>
		/// x, y, w and h are long while the row and column values below are int; nothing checks
		/// their range, so zero and negative values are stored as given.
		/// </summary>
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		private readonly int contentPos;
		/// <summary>
		/// Never null in instances built by create or setCells, because both require it; the
		/// private constructor is reached only through those paths or through setters that pass the
		/// current value along.
		/// </summary>
		private readonly GCellRgns cells;
		/// <summary>
		/// May be null, as the tryGet accessor name and the OrNull parameter names indicate; two
		/// absent signs compare equal in eq.
		/// </summary>
		private readonly DelimitingSign beforeElemSign;
		private readonly DelimitingSign afterElemSign;
		/// <summary>
		/// Required non-null in the same way as cells, checked by create and setGridColSigns.
		/// </summary>
		private readonly GridColSigns gridColSigns;
		private readonly bool isHidden;
		private readonly int rowFirst;
		private readonly int rowNum;
		private readonly int lastCol;
		private readonly bool isFirstBreaked;
		private readonly bool isLastBreaked;
		/// <summary>
		/// Private, so callers must go through create or a set method; it stores every reference as
		/// given without copying, so a caller keeping the same cells or sign object shares it with
		/// the new region.
		/// </summary>
		private GridRgn(long x, long y, long w, long h, int contentPos, GCellRgns cells, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, GridColSigns gridColSigns, bool isHidden, int rowFirst, int rowNum, int lastCol, bool isFirstBreaked, bool isLastBreaked)
		{
			hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.contentPos = contentPos;
			this.cells = cells;
			this.beforeElemSign = beforeElemSign;
			this.afterElemSign = afterElemSign;
			this.gridColSigns = gridColSigns;
			this.isHidden = isHidden;
			this.rowFirst = rowFirst;
			this.rowNum = rowNum;
			this.lastCol = lastCol;
			this.isFirstBreaked = isFirstBreaked;
			this.isLastBreaked = isLastBreaked;
		}
		/// <summary>
		/// Validates only cells and gridColSigns for non-null through SchemaException.ensure; the
		/// two sign arguments may be null, and the numeric and flag arguments pass through
		/// unchanged.
		/// </summary>
		public static elmevio.sybelia.sybelia_doc.GridRgn create(long x, long y, long w, long h, int contentPos, GCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, GridColSigns gridColSigns, bool isHidden, int rowFirst, int rowNum, int lastCol, bool isFirstBreaked, bool isLastBreaked)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// The cells and gridColSigns checks are the only ensure conditions here that can fail
			// for some input.
			SchemaException.ensure(cells != null);
			SchemaException.ensure(gridColSigns != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn gridRgn = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return gridRgn;
		}
		public virtual long getX()
		{
			long result = x;
			return result;
		}
		public virtual long getY()
		{
			long result = y;
			return result;
		}
		public virtual long getW()
		{
			long result = w;
			return result;
		}
		public virtual long getH()
		{
			long result = h;
			return result;
		}
		public virtual int getContentPos()
		{
			int result = contentPos;
			return result;
		}
		public virtual GCellRgns getCells()
		{
			GCellRgns result = cells;
			return result;
		}
		/// <summary>
		/// Returns null when the region has no before sign, so callers must test the result before
		/// dereferencing it.
		/// </summary>
		public virtual DelimitingSign tryGetBeforeElemSign()
		{
			DelimitingSign result = beforeElemSign;
			return result;
		}
		/// <summary>
		/// Same null rule as the before sign.
		/// </summary>
		public virtual DelimitingSign tryGetAfterElemSign()
		{
			DelimitingSign result = afterElemSign;
			return result;
		}
		public virtual GridColSigns getGridColSigns()
		{
			GridColSigns result = gridColSigns;
			return result;
		}
		public virtual bool getIsHidden()
		{
			bool result = isHidden;
			return result;
		}
		public virtual int getRowFirst()
		{
			int result = rowFirst;
			return result;
		}
		public virtual int getRowNum()
		{
			int result = rowNum;
			return result;
		}
		public virtual int getLastCol()
		{
			int result = lastCol;
			return result;
		}
		public virtual bool getIsFirstBreaked()
		{
			bool result = isFirstBreaked;
			return result;
		}
		public virtual bool getIsLastBreaked()
		{
			bool result = isLastBreaked;
			return result;
		}
		/// <summary>
		/// Each set method builds a fresh GridRgn from the current fields with one argument swapped
		/// in. For example, when r.getX() is 3, r.setX(7).getX() is 7 while r.getX() stays 3. The
		/// reference fields are handed on as the same objects.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setX(long x)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setY(long y)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setW(long w)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setH(long h)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setContentPos(int contentPos)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		/// <summary>
		/// Rejects null like create does, so setCells cannot produce a region without cells.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setCells(GCellRgns cells)
		{
			SchemaException.ensure(cells != null);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		/// <summary>
		/// Passing null clears the before sign; no check is made on this argument.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setBeforeElemSign(DelimitingSign beforeElemSignOrNull)
		{
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		/// <summary>
		/// Passing null clears the after sign, mirroring setBeforeElemSign.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setAfterElemSign(DelimitingSign afterElemSignOrNull)
		{
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSignOrNull, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		/// <summary>
		/// Rejects null, keeping gridColSigns present in every region built through these paths.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setGridColSigns(GridColSigns gridColSigns)
		{
			SchemaException.ensure(gridColSigns != null);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setIsHidden(bool isHidden)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		/// <summary>
		/// rowFirst, rowNum and lastCol are set independently, and no setter compares them with
		/// each other, so any relation between them is left to the caller.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setRowFirst(int rowFirst)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setRowNum(int rowNum)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setLastCol(int lastCol)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setIsFirstBreaked(bool isFirstBreaked)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.GridRgn setIsLastBreaked(bool isLastBreaked)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.GridRgn result = new elmevio.sybelia.sybelia_doc.GridRgn(x, y, w, h, contentPos, cells, beforeElemSign, afterElemSign, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked);
			return result;
		}
		/// <summary>
		/// Accepts any object whose runtime type is GridRgn or derives from it, then defers to eq;
		/// null and other types fail the is test and give false.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = obj is elmevio.sybelia.sybelia_doc.GridRgn && this.eq((elmevio.sybelia.sybelia_doc.GridRgn)obj);
			return result;
		}
		/// <summary>
		/// Returns false for null and true for the same reference without comparing fields.
		/// Otherwise it ANDs the helpers in declaration order and stops at the first mismatch. For
		/// two regions that differ only in y, eqX runs, eqY returns false, and no later helper is
		/// called.
		/// </summary>
		public virtual bool eq(elmevio.sybelia.sybelia_doc.GridRgn obj)
		{
			bool result;
			if (obj == null)
				result = false;
			else 
			{
				if (this == obj)
					result = true;
				else 
					result = eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqContentPos(this, obj) && eqCells(this, obj) && eqBeforeElemSign(this, obj) && eqAfterElemSign(this, obj) && eqGridColSigns(this, obj) && eqIsHidden(this, obj) && eqRowFirst(this, obj) && eqRowNum(this, obj) && eqLastCol(this, obj) && eqIsFirstBreaked(this, obj) && eqIsLastBreaked(this, obj);
			}
			return result;
		}
		/// <summary>
		/// The primitive helpers read both values through the public virtual getters and compare
		/// with ==, so a subclass overriding a getter changes what equality sees.
		/// </summary>
		private static bool eqX(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			long x = o1.getX();
			long x2 = o2.getX();
			bool result = x == x2;
			return result;
		}
		private static bool eqY(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			long y = o1.getY();
			long y2 = o2.getY();
			bool result = y == y2;
			return result;
		}
		private static bool eqW(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			long w = o1.getW();
			long w2 = o2.getW();
			bool result = w == w2;
			return result;
		}
		private static bool eqH(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			long h = o1.getH();
			long h2 = o2.getH();
			bool result = h == h2;
			return result;
		}
		private static bool eqContentPos(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			int contentPos = o1.getContentPos();
			int contentPos2 = o2.getContentPos();
			bool result = contentPos == contentPos2;
			return result;
		}
		/// <summary>
		/// Null-aware: both null counts as equal and one null as unequal; otherwise GCellRgns.eq
		/// decides, so cells are compared as that type defines it rather than by reference.
		/// </summary>
		private static bool eqCells(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			GCellRgns cells = o1.getCells();
			GCellRgns cells2 = o2.getCells();
			bool result = (cells == null) ? cells2 == null : (cells2 != null && cells.eq(cells2));
			return result;
		}
		/// <summary>
		/// The null branch matters here because before signs are optional, so a region without one
		/// equals only another region without one.
		/// </summary>
		private static bool eqBeforeElemSign(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			DelimitingSign delimitingSign = o1.tryGetBeforeElemSign();
			DelimitingSign delimitingSign2 = o2.tryGetBeforeElemSign();
			bool result = (delimitingSign == null) ? delimitingSign2 == null : (delimitingSign2 != null && delimitingSign.eq(delimitingSign2));
			return result;
		}
		private static bool eqAfterElemSign(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			DelimitingSign delimitingSign = o1.tryGetAfterElemSign();
			DelimitingSign delimitingSign2 = o2.tryGetAfterElemSign();
			bool result = (delimitingSign == null) ? delimitingSign2 == null : (delimitingSign2 != null && delimitingSign.eq(delimitingSign2));
			return result;
		}
		/// <summary>
		/// Uses the same null-aware form as the optional signs, then GridColSigns.eq.
		/// </summary>
		private static bool eqGridColSigns(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			GridColSigns gridColSigns = o1.getGridColSigns();
			GridColSigns gridColSigns2 = o2.getGridColSigns();
			bool result = (gridColSigns == null) ? gridColSigns2 == null : (gridColSigns2 != null && gridColSigns.eq(gridColSigns2));
			return result;
		}
		/// <summary>
		/// The three flags are compared exactly; a region that differs from another only in
		/// isHidden is unequal to it.
		/// </summary>
		private static bool eqIsHidden(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			bool isHidden = o1.getIsHidden();
			bool isHidden2 = o2.getIsHidden();
			bool result = isHidden == isHidden2;
			return result;
		}
		private static bool eqRowFirst(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			int rowFirst = o1.getRowFirst();
			int rowFirst2 = o2.getRowFirst();
			bool result = rowFirst == rowFirst2;
			return result;
		}
		private static bool eqRowNum(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			int rowNum = o1.getRowNum();
			int rowNum2 = o2.getRowNum();
			bool result = rowNum == rowNum2;
			return result;
		}
		private static bool eqLastCol(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			int lastCol = o1.getLastCol();
			int lastCol2 = o2.getLastCol();
			bool result = lastCol == lastCol2;
			return result;
		}
		private static bool eqIsFirstBreaked(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			bool isFirstBreaked = o1.getIsFirstBreaked();
			bool isFirstBreaked2 = o2.getIsFirstBreaked();
			bool result = isFirstBreaked == isFirstBreaked2;
			return result;
		}
		private static bool eqIsLastBreaked(elmevio.sybelia.sybelia_doc.GridRgn o1, elmevio.sybelia.sybelia_doc.GridRgn o2)
		{
			bool isLastBreaked = o1.getIsLastBreaked();
			bool isLastBreaked2 = o2.getIsLastBreaked();
			bool result = isLastBreaked == isLastBreaked2;
			return result;
		}
		/// <summary>
		/// Produces "{x=..., y=..., ..., isLastBreaked=...}" in declaration order, with nested
		/// values rendered by their own ToString. The bool fields print as True or False. A null
		/// sign appends nothing after its name, giving "beforeElemSign=, ".
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{");
			stringBuilder.Append("x=");
			stringBuilder.Append(this.getX());
			stringBuilder.Append(", ");
			stringBuilder.Append("y=");
			stringBuilder.Append(this.getY());
			stringBuilder.Append(", ");
			stringBuilder.Append("w=");
			stringBuilder.Append(this.getW());
			stringBuilder.Append(", ");
			stringBuilder.Append("h=");
			stringBuilder.Append(this.getH());
			stringBuilder.Append(", ");
			stringBuilder.Append("contentPos=");
			stringBuilder.Append(this.getContentPos());
			stringBuilder.Append(", ");
			stringBuilder.Append("cells=");
			stringBuilder.Append(this.getCells());
			stringBuilder.Append(", ");
			stringBuilder.Append("beforeElemSign=");
			stringBuilder.Append(this.tryGetBeforeElemSign());
			stringBuilder.Append(", ");
			stringBuilder.Append("afterElemSign=");
			stringBuilder.Append(this.tryGetAfterElemSign());
			stringBuilder.Append(", ");
			stringBuilder.Append("gridColSigns=");
			stringBuilder.Append(this.getGridColSigns());
			stringBuilder.Append(", ");
			stringBuilder.Append("isHidden=");
			stringBuilder.Append(this.getIsHidden());
			stringBuilder.Append(", ");
			stringBuilder.Append("rowFirst=");
			stringBuilder.Append(this.getRowFirst());
			stringBuilder.Append(", ");
			stringBuilder.Append("rowNum=");
			stringBuilder.Append(this.getRowNum());
			stringBuilder.Append(", ");
			stringBuilder.Append("lastCol=");
			stringBuilder.Append(this.getLastCol());
			stringBuilder.Append(", ");
			stringBuilder.Append("isFirstBreaked=");
			stringBuilder.Append(this.getIsFirstBreaked());
			stringBuilder.Append(", ");
			stringBuilder.Append("isLastBreaked=");
			stringBuilder.Append(this.getIsLastBreaked());
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Calls ObjectImpl.clone(this) first and then returns base.MemberwiseClone, a shallow copy
		/// whose cells, gridColSigns and sign references point at the same objects as the original;
		/// the attribute declares CloneNotSupportedException.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
