/*
 * Holds an immutable value of four longs named x, y, w and h. Instances come from the static
 * create factory or from the setters, each of which builds a new Rect through the private
 * constructor with one field replaced. Equality is by value on all four fields, compared in that
 * order, and ToString prints them in the same order.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.chart.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Rect : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Each ensure receives true, so no argument is refused. A zero or negative w or h is
		/// stored as given, and nothing here adds w to x or h to y, so no sum can overflow.
		/// </summary>
		public static Rect create(long x, long y, long w, long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
            Rect result = new Rect(x, y, w, h);
            return result;
		}
		/// <summary>
		/// The getters return the stored fields unchanged. eq and ToString read values through
		/// these virtual getters.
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
		/// For r = create(1, 2, 10, 5), r.setW(20) returns a new Rect {x=1, y=2, w=20, h=5}, and r
		/// keeps w=10.
		/// </summary>
		public virtual Rect setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Rect result = new Rect(x, this.y, this.w, this.h);
            return result;
		}
		public virtual Rect setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Rect result = new Rect(this.x, y, this.w, this.h);
            return result;
		}
		public virtual Rect setW(long w)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Rect result = new Rect(this.x, this.y, w, this.h);
            return result;
		}
		public virtual Rect setH(long h)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Rect result = new Rect(this.x, this.y, this.w, h);
            return result;
		}
        /// <summary>
        /// Null and non-Rect arguments fail the is test and give false without calling eq.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            bool result = (obj is Rect) && eq((Rect) obj);
            return result;
        }
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise x, y, w and h are compared
		/// exactly, in turn, and &amp;&amp; stops at the first mismatch.
		/// </summary>
		public virtual bool eq(Rect obj)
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
                    result = (Rect.eqX(this, obj)) && (Rect.eqY(this, obj)) && (Rect.eqW(this, obj)) && (Rect.eqH(this, obj));
                }
            }
            return result;
		}
		private static bool eqX(Rect o1, Rect o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqY(Rect o1, Rect o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqW(Rect o1, Rect o2)
		{
			long v1 = o1.getW();
			long v2 = o2.getW();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqH(Rect o1, Rect o2)
		{
			long v1 = o1.getH();
			long v2 = o2.getH();
			bool result = v1 == v2;
            return result;
		}
		
		
        /// <summary>
        /// Output looks like {x=1, y=2, w=10, h=5}.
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
			buf.append("}");
			System.String result = buf.ToString();
            return result;
		}
		private const int TYPE_HASH = 2543108;
		private int hash;
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		/// <summary>
		/// The single private constructor is the only place the readonly fields are assigned.
		/// </summary>
		private Rect(long x, long y, long w, long h)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}

        /// <summary>
        /// Calls ObjectImpl.clone, discarding its result, then returns the base MemberwiseClone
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
	} //class Rect
}
