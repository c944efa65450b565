/*
 * Immutable value describing one cell region. It holds a rectangle in long x, y, w and h, top and
 * bottom flags, row and column indices, and a required content and background color. Instances
 * come only from create or from the set methods, each of which builds a new object through the
 * private constructor and leaves the receiver unchanged. Equality compares all ten fields in
 * declaration order, using eq for content and color, and ToString prints them in that same order.
 */
namespace elmevio.sybelia.sybelia_doc
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using elmevio.reportschema.@base;
	using java.lang;
	
	public class TCellRgn : ImmObject
	{
		private const int TYPE_HASH = -1599998685;
		private int hash = 0;
		
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		private readonly bool isTop;
		private readonly bool isBottom;
		private readonly int row;
		private readonly int col;
		private readonly CellRgnContent content;
		private readonly Color bgColor;
		
		/// <summary>
		/// Private so the null checks in create and in the content and color setters cannot be
		/// bypassed. It stores its arguments as given, with no range checks, so negative sizes or
		/// indices pass through.
		/// </summary>
		private TCellRgn(long x, long y, long w, long h, bool isTop, bool isBottom, int row, int col, CellRgnContent content, Color bgColor)
		{
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.isTop = isTop;
			this.isBottom = isBottom;
			this.row = row;
			this.col = col;
			this.content = content;
			this.bgColor = bgColor;
		}
		
		/// <summary>
		/// Factory: content and bgColor must be non-null to pass the SchemaException.ensure checks
		/// before anything is built. Coordinates, flags and indices are not validated.
		/// </summary>
		public static TCellRgn create(long x, long y, long w, long h, bool isTop, bool isBottom, int row, int col, CellRgnContent content, Color bgColor)
		{
			SchemaException.ensure((content != null));
			SchemaException.ensure((bgColor != null));
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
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
		
		public virtual bool getIsTop()
		{
			return this.isTop;
		}
		
		public virtual bool getIsBottom()
		{
			return this.isBottom;
		}
		
		public virtual int getRow()
		{
			return this.row;
		}
		
		public virtual int getCol()
		{
			return this.col;
		}
		
		public virtual CellRgnContent getContent()
		{
			return this.content;
		}
		
		public virtual Color getBgColor()
		{
			return this.bgColor;
		}
		
		/// <summary>
		/// Copy-on-write setter that returns a new region with only x replaced. A region at x=10
		/// given setX(25) yields a second object at x=25, while the first still reports 10. The
		/// other set methods follow the same pattern for their own field.
		/// </summary>
		public virtual TCellRgn setX(long x)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setY(long y)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setW(long w)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setH(long h)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setIsTop(bool isTop)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setIsBottom(bool isBottom)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setRow(int row)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setCol(int col)
		{
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		/// <summary>
		/// Repeats the non-null check from create, because the constructor itself checks nothing.
		/// </summary>
		public virtual TCellRgn setContent(CellRgnContent content)
		{
			SchemaException.ensure((content != null));
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		public virtual TCellRgn setBgColor(Color bgColor)
		{
			SchemaException.ensure((bgColor != null));
			return new TCellRgn(x, y, w, h, isTop, isBottom, row, col, content, bgColor);
		}
		
		/// <summary>
		/// Any object that is not a TCellRgn, including null, gives false before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is TCellRgn) && (this.eq((TCellRgn) obj));
		}
		
		/// <summary>
		/// A reference match returns at once. Otherwise fields are compared in declaration order
		/// and the &amp;&amp; chain stops at the first mismatch, so two regions that differ in x
		/// never reach the content comparison.
		/// </summary>
		public virtual bool eq(TCellRgn obj)
		{
			if (!(obj != null))
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return TCellRgn.eqX(this, obj) && TCellRgn.eqY(this, obj) && TCellRgn.eqW(this, obj) && TCellRgn.eqH(this, obj) && TCellRgn.eqIsTop(this, obj) && TCellRgn.eqIsBottom(this, obj) && TCellRgn.eqRow(this, obj) && TCellRgn.eqCol(this, obj) && TCellRgn.eqContent(this, obj) && TCellRgn.eqBgColor(this, obj);
		}
		
		private static bool eqX(TCellRgn o1, TCellRgn o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			return v1 == v2;
		}
		private static bool eqY(TCellRgn o1, TCellRgn o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			return v1 == v2;
		}
		private static bool eqW(TCellRgn o1, TCellRgn o2)
		{
			long v1 = o1.getW();
			long v2 = o2.getW();
			return v1 == v2;
		}
		private static bool eqH(TCellRgn o1, TCellRgn o2)
		{
			long v1 = o1.getH();
			long v2 = o2.getH();
			return v1 == v2;
		}
		private static bool eqIsTop(TCellRgn o1, TCellRgn o2)
		{
			bool v1 = o1.getIsTop();
			bool v2 = o2.getIsTop();
			return v1 == v2;
		}
		private static bool eqIsBottom(TCellRgn o1, TCellRgn o2)
		{
			bool v1 = o1.getIsBottom();
			bool v2 = o2.getIsBottom();
			return v1 == v2;
		}
		private static bool eqRow(TCellRgn o1, TCellRgn o2)
		{
			int v1 = o1.getRow();
			int v2 = o2.getRow();
			return v1 == v2;
		}
		private static bool eqCol(TCellRgn o1, TCellRgn o2)
		{
			int v1 = o1.getCol();
			int v2 = o2.getCol();
			return v1 == v2;
		}
		/// <summary>
		/// Two nulls count as equal and null never equals non-null; otherwise CellRgnContent.eq
		/// decides. Both create and setContent check for null, so instances built through them take
		/// the eq branch.
		/// </summary>
		private static bool eqContent(TCellRgn o1, TCellRgn o2)
		{
			CellRgnContent v1 = o1.getContent();
			CellRgnContent v2 = o2.getContent();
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
		/// Same null handling as eqContent, with Color.eq deciding for non-null colors.
		/// </summary>
		private static bool eqBgColor(TCellRgn o1, TCellRgn o2)
		{
			Color v1 = o1.getBgColor();
			Color v2 = o2.getBgColor();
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
		/// Produces a brace-enclosed list such as {x=0, y=0, w=100, h=20, isTop=true, ...}, naming
		/// every field in declaration order with ", " between entries.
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
			buf.append("isTop=");
			buf.append(this.getIsTop());
			buf.append(", ");
			buf.append("isBottom=");
			buf.append(this.getIsBottom());
			buf.append(", ");
			buf.append("row=");
			buf.append(this.getRow());
			buf.append(", ");
			buf.append("col=");
			buf.append(this.getCol());
			buf.append(", ");
			buf.append("content=");
			// The cast selects the Object overload of append, so the content's own string form is
			// written.
			buf.append((object) this.getContent());
			buf.append(", ");
			buf.append("bgColor=");
			buf.append((object) this.getBgColor());
			buf.append("}");
			return buf.ToString();
		}
	}
}
