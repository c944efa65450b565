/*
 * Holds an immutable region made of four long values x, y, w and h plus a required SplitBars. The
 * create factory and the setters build new instances through the private constructor. The numeric
 * fields are accepted without restriction, while splitBars has its null test passed to
 * SchemaException.ensure on both create and setSplitBars. Equality compares the four longs exactly
 * and then the SplitBars through SplitBars.eq, which in turn compares the nested Bars values.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StackedBarChartRgn : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The four ensure(true) calls accept any long for x, y, w and h, including zero and
		/// negatives. Only splitBars is tested, and that test runs after the numeric checks.
		/// </summary>
		public static StackedBarChartRgn create(long x, long y, long w, long h, SplitBars splitBars)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
            bool splitBarsSet;
			if (splitBars == null)
			{
				splitBarsSet = false;
			}
			else
			{
				splitBarsSet = true;
			}
			schema.runtime.err.SchemaException.ensure(splitBarsSet);
            StackedBarChartRgn result = new StackedBarChartRgn(x, y, w, h, splitBars);
            return result;
		}
		/// <summary>
		/// The getters return the stored values. eq and ToString read through these virtual getters
		/// rather than the fields.
		/// </summary>
		public virtual long getX()
		{
			long result = this.x;
            return result;
		}
		public virtual long getY()
		{
			long result = this.y;
            return result;
		}
		public virtual long getW()
		{
			long result = this.w;
            return result;
		}
		public virtual long getH()
		{
			long result = this.h;
            return result;
		}
		/// <summary>
		/// Returns the stored reference itself, so callers share the SplitBars held by this region.
		/// </summary>
		public virtual SplitBars getSplitBars()
		{
			SplitBars result = splitBars;
            return result;
		}
		/// <summary>
		/// Each numeric setter copies the other three longs and the same SplitBars reference into a
		/// new instance. For a region with x=0, setX(5) returns one with x=5 and leaves the
		/// receiver at 0.
		/// </summary>
		public virtual StackedBarChartRgn setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
            StackedBarChartRgn result = new StackedBarChartRgn(x, this.y, this.w, this.h, this.splitBars);
            return result;
		}
		public virtual StackedBarChartRgn setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
            StackedBarChartRgn result = new StackedBarChartRgn(this.x, y, this.w, this.h, this.splitBars);
            return result;
		}
		public virtual StackedBarChartRgn setW(long w)
		{
			schema.runtime.err.SchemaException.ensure(true);
            StackedBarChartRgn result = new StackedBarChartRgn(this.x, this.y, w, this.h, this.splitBars);
            return result;
		}
		public virtual StackedBarChartRgn setH(long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
            StackedBarChartRgn result = new StackedBarChartRgn(this.x, this.y, this.w, h, this.splitBars);
            return result;
		}
		/// <summary>
		/// Runs the same null test as create before building the copy. The four numeric fields are
		/// carried over unchanged.
		/// </summary>
		public virtual StackedBarChartRgn setSplitBars(SplitBars splitBars)
		{
            bool splitBarsSet;
			if (splitBars == null)
			{
				splitBarsSet = false;
			}
			else
			{
				splitBarsSet = true;
			}
			schema.runtime.err.SchemaException.ensure(splitBarsSet);
            StackedBarChartRgn result = new StackedBarChartRgn(this.x, this.y, this.w, this.h, splitBars);
            return result;
		}
        public override bool Equals(System.Object obj)
        {
            bool result = (obj is StackedBarChartRgn) && eq((StackedBarChartRgn) obj);
            return result;
        }
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise x, y, w and h are compared
		/// before splitBars, so the nested SplitBars comparison only runs when all four longs
		/// match.
		/// </summary>
		public virtual bool eq(StackedBarChartRgn obj)
		{
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                if (((System.Object) (this)) == ((System.Object) (obj)))
                {
                    result = true;
                }
                else
                {
                    result = (StackedBarChartRgn.eqX(this, obj)) && (StackedBarChartRgn.eqY(this, obj)) && (StackedBarChartRgn.eqW(this, obj)) && (StackedBarChartRgn.eqH(this, obj)) && (StackedBarChartRgn.eqSplitBars(this, obj));
                }
            }
            return result;
		}
		private static bool eqX(StackedBarChartRgn o1, StackedBarChartRgn o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqY(StackedBarChartRgn o1, StackedBarChartRgn o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqW(StackedBarChartRgn o1, StackedBarChartRgn o2)
		{
			long v1 = o1.getW();
			long v2 = o2.getW();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqH(StackedBarChartRgn o1, StackedBarChartRgn o2)
		{
			long v1 = o1.getH();
			long v2 = o2.getH();
			bool result = v1 == v2;
            return result;
		}
		/// <summary>
		/// Null-aware like the other reference comparisons: two nulls are equal, one null is not,
		/// and otherwise SplitBars.eq compares both Bars values.
		/// </summary>
		private static bool eqSplitBars(StackedBarChartRgn o1, StackedBarChartRgn o2)
		{
			SplitBars v1 = o1.getSplitBars();
			SplitBars v2 = o2.getSplitBars();
            bool equal;
            if (v1 == null)
            {
                equal = v2 == null;
            }
            else
            {
                equal = (v2 != null) && (v1.eq(v2));
            }
            bool result = equal;
            return result;
		}
		
		
        /// <summary>
        /// Nests the SplitBars text inside the region's own, for example {x=0, y=0, w=100, h=50,
        /// splitBars={barsAboveAxe=..., barsUnderAxe=...}}.
        /// </summary>
        public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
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
			buf.append("splitBars=");
			buf.append(this.getSplitBars());
			buf.append("}");
			System.String result = buf.ToString();
            return result;
		}
		private const int TYPE_HASH = 1441413575;
		private int hash;
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		private readonly SplitBars splitBars;
		/// <summary>
		/// The private constructor is the only place the readonly fields are assigned. It stores
		/// splitBars without a null test, which the callers perform before reaching it.
		/// </summary>
		private StackedBarChartRgn(long x, long y, long w, long h, SplitBars splitBars)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.splitBars = splitBars;
		}

        /// <summary>
        /// Calls ObjectImpl.clone, discarding its result, and returns the base MemberwiseClone
        /// copy.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
	} //class StackedBarChartRgn
}
