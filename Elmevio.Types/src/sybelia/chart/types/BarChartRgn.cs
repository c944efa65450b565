/*
 * Holds an immutable chart region as four long values x, y, w and h together with a SplitBars
 * value. The create factory and setSplitBars pass a non-null test on splitBars to
 * SchemaException.ensure, while the four numbers get no check. Each set method copies the other
 * fields into a new BarChartRgn. Equality compares the numbers before deferring to SplitBars.eq
 * for the nested value.
 */
namespace elmevio.sybelia.chart.types
{
	//Title BarChartRgn
	
	public class BarChartRgn : schema.runtime.datatypes.ImmObject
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

		virtual public SplitBars getSplitBars()
		{
			return splitBars;
		}

		/// <summary>
		/// Returns a new region that keeps this one's y, w, h and splitBars. The receiver is not
		/// modified, so a caller that ignores the result sees no change.
		/// </summary>
		virtual public BarChartRgn setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		virtual public BarChartRgn setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		virtual public BarChartRgn setW(long w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		virtual public BarChartRgn setH(long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		virtual public BarChartRgn setSplitBars(SplitBars splitBars)
		{
			schema.runtime.err.SchemaException.ensure(splitBars != null);
			return new BarChartRgn(x, y, w, h, splitBars);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is BarChartRgn && eq((BarChartRgn)obj);
		}

		virtual public bool eq(BarChartRgn obj)
		{
			
			return obj != null && (this == obj || (eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqSplitBars(this, obj)));
		}
		
		private static bool eqX(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getX() == o2.getX();
		}

		private static bool eqY(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getY() == o2.getY();
		}

		private static bool eqW(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getW() == o2.getW();
		}

		private static bool eqH(BarChartRgn o1, BarChartRgn o2)
		{
			return o1.getH() == o2.getH();
		}

		/// <summary>
		/// A null on both sides counts as equal and a single null as unequal. Two non-null values
		/// are compared through SplitBars.eq.
		/// </summary>
		private static bool eqSplitBars(BarChartRgn o1, BarChartRgn o2)
		{
			SplitBars o1_elem = o1.getSplitBars();
			SplitBars o2_elem = o2.getSplitBars();
			return o1_elem != null ? (o2_elem != null && o1_elem.eq(o2_elem)) : o2_elem == null;

		}

		/// <summary>
		/// splitBars is appended through its own ToString, so the region text nests whatever that
		/// type prints between the h value and the closing brace.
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
			buf.Append("splitBars=");
			buf.Append(getSplitBars());
			buf.Append("}");
			return buf.ToString();
		}
		public static BarChartRgn create(long x, long y, long w, long h, SplitBars splitBars)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(splitBars != null);
			return new BarChartRgn(x, y, w, h, splitBars);
		}
		private const int TYPE_HASH = 1388099886;
		/// <summary>
		/// The copy from base.MemberwiseClone is shallow, so the clone and the original share one
		/// SplitBars object.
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
		private SplitBars splitBars;
		private BarChartRgn(long x, long y, long w, long h, SplitBars splitBars)
		{
			hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.splitBars = splitBars;
		}
	}
}
