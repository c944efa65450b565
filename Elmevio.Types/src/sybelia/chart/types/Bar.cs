/*
 * Holds an immutable bar rectangle as four long values x, y, w and h, plus a FillColor and an
 * RSBorderLine style. The create factory, setFill and setLineStyle pass a non-null test on the
 * fill and line style to SchemaException.ensure, while the four numbers get no check. Each set
 * method returns a new Bar and leaves the receiver unchanged. Equality compares the numbers first
 * and then defers to the eq methods of the fill and line style objects.
 */
namespace elmevio.sybelia.chart.types
{
	//Title Bar
	
	public class Bar : schema.runtime.datatypes.ImmObject
	{
		virtual public long getX()
		{
			return x;
		}

		virtual public long getY()
		{
			return y;
		}

		virtual public long getW()
		{
			return w;
		}

		virtual public long getH()
		{
			return h;
		}

		virtual public FillColor getFill()
		{
			return fill;
		}

		virtual public elmevio.reportschema.@base.RSBorderLine getLineStyle()
		{
			return lineStyle;
		}

		virtual public Bar setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		virtual public Bar setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		virtual public Bar setW(long w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		virtual public Bar setH(long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		virtual public Bar setFill(FillColor fill)
		{
			schema.runtime.err.SchemaException.ensure(fill != null);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		virtual public Bar setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle)
		{
			schema.runtime.err.SchemaException.ensure(lineStyle != null);
			return new Bar(x, y, w, h, fill, lineStyle);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is Bar && eq((Bar)obj);
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first differing field, so the cheap long comparisons
		/// run before the nested eq calls on fill and lineStyle.
		/// </summary>
		virtual public bool eq(Bar obj)
		{
			
			return obj != null && (this == obj || (eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqFill(this, obj) && eqLineStyle(this, obj)));
		}
		
		private static bool eqX(Bar o1, Bar o2)
		{
			return o1.getX() == o2.getX();
		}

		private static bool eqY(Bar o1, Bar o2)
		{
			return o1.getY() == o2.getY();
		}

		private static bool eqW(Bar o1, Bar o2)
		{
			return o1.getW() == o2.getW();
		}

		private static bool eqH(Bar o1, Bar o2)
		{
			return o1.getH() == o2.getH();
		}

		/// <summary>
		/// Two null fills count as equal, and a null against a non-null is unequal. Otherwise the
		/// comparison is left to FillColor.eq.
		/// </summary>
		private static bool eqFill(Bar o1, Bar o2)
		{
			FillColor o1_elem = o1.getFill();
			FillColor o2_elem = o2.getFill();
			return o1_elem != null ? (o2_elem != null && o1_elem.eq(o2_elem)) : o2_elem == null;

		}

		/// <summary>
		/// Follows the same null rules as eqFill, then defers to RSBorderLine.eq when both styles
		/// are present.
		/// </summary>
		private static bool eqLineStyle(Bar o1, Bar o2)
		{
			elmevio.reportschema.@base.RSBorderLine o1_elem = o1.getLineStyle();
			elmevio.reportschema.@base.RSBorderLine o2_elem = o2.getLineStyle();
			return o1_elem != null ? (o2_elem != null && o1_elem.eq(o2_elem)) : o2_elem == null;

		}

		/// <summary>
		/// The nested fill and line style are appended through their own ToString, so the output
		/// embeds whatever text those types print after fill= and lineStyle=.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("x=");
			buf.Append(getX());
			buf.Append(", ");
			buf.Append("y=");
			buf.Append(getY());
			buf.Append(", ");
			buf.Append("w=");
			buf.Append(getW());
			buf.Append(", ");
			buf.Append("h=");
			buf.Append(getH());
			buf.Append(", ");
			buf.Append("fill=");
			buf.Append(getFill());
			buf.Append(", ");
			buf.Append("lineStyle=");
			buf.Append(getLineStyle());
			buf.Append("}");
			return buf.ToString();
		}
		public static Bar create(long x, long y, long w, long h, FillColor fill, elmevio.reportschema.@base.RSBorderLine lineStyle)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(fill != null);
			schema.runtime.err.SchemaException.ensure(lineStyle != null);
			return new Bar(x, y, w, h, fill, lineStyle);
		}
		private const int TYPE_HASH = 66547;
		/// <summary>
		/// Calls the runtime clone helper and then returns base.MemberwiseClone, a shallow copy.
		/// The clone therefore shares the same FillColor and RSBorderLine objects with the
		/// original.
		/// </summary>
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			
			return base.MemberwiseClone();
		}
		internal int hash;
		private long x;
		private long y;
		private long w;
		private long h;
		private FillColor fill;
		private elmevio.reportschema.@base.RSBorderLine lineStyle;
		private Bar(long x, long y, long w, long h, FillColor fill, elmevio.reportschema.@base.RSBorderLine lineStyle)
		{
			hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.fill = fill;
			this.lineStyle = lineStyle;
		}
	}
}
