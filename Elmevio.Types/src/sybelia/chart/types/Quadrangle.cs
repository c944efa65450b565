/*
 * Holds an immutable quadrilateral as four corner points, each stored as a pair of long x and y
 * coordinates. The static create factory and every setX_ or setY_ method build through the private
 * constructor, so a setter never changes the receiver: it returns a new Quadrangle with one
 * coordinate replaced and the other seven copied. Equality compares all eight coordinates by value
 * after a null check and an identity shortcut. ToString prints the coordinates in the same fixed
 * order as the constructor parameters.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.chart.types
{
	/// <remarks>
	/// <para>Quadrilateral is determined by four points in a plane.</para>
	/// <para>Quadrilaters can either be simple or not if any two sides cross each other.</para></remarks>	
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Quadrangle : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Arguments go x then y for each corner, in the order tl, tr, br, bl, and the constructor
		/// uses the same order, so swapping two arguments gives a different shape rather than an
		/// error. Each ensure call is passed the constant true, so no coordinate is refused: zero,
		/// negatives and the full long range are stored unchanged.
		/// </summary>
		public static Quadrangle create(long x_tl, long y_tl, long x_tr, long y_tr, long x_br, long y_br, long x_bl, long y_bl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
            return result;
		}
		/// <summary>
		/// The getters return the stored coordinate without computation. eq and ToString read
		/// coordinates through these virtual getters rather than through the fields, so a subclass
		/// that overrides a getter changes what those methods see.
		/// </summary>
		public virtual long getX_tl()
		{
			long result = this.x_tl;
            return result;
		}
		public virtual long getY_tl()
		{
			long result = this.y_tl;
            return result;
		}
		public virtual long getX_tr()
		{
			long result = this.x_tr;
            return result;
		}
		public virtual long getY_tr()
		{
			long result = this.y_tr;
            return result;
		}
		public virtual long getX_br()
		{
			long result = this.x_br;
            return result;
		}
		public virtual long getY_br()
		{
			long result = this.y_br;
            return result;
		}
		public virtual long getX_bl()
		{
			long result = this.x_bl;
            return result;
		}
		public virtual long getY_bl()
		{
			long result = this.y_bl;
            return result;
		}
		/// <summary>
		/// Copy-on-write: for a shape whose x_tl is 10, setX_tl(25) returns a second Quadrangle
		/// with x_tl 25, while the receiver still reports 10. Chaining setters, such as
		/// q.setX_tl(1).setY_tl(2), allocates one intermediate object per call.
		/// </summary>
		public virtual Quadrangle setX_tl(long x_tl)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
            return result;
		}
		public virtual Quadrangle setY_tl(long y_tl)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(this.x_tl, y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
            return result;
		}
		public virtual Quadrangle setX_tr(long x_tr)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(this.x_tl, this.y_tl, x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
            return result;
		}
		public virtual Quadrangle setY_tr(long y_tr)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(this.x_tl, this.y_tl, this.x_tr, y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
            return result;
		}
		public virtual Quadrangle setX_br(long x_br)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, x_br, this.y_br, this.x_bl, this.y_bl);
            return result;
		}
		public virtual Quadrangle setY_br(long y_br)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, y_br, this.x_bl, this.y_bl);
            return result;
		}
		public virtual Quadrangle setX_bl(long x_bl)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, x_bl, this.y_bl);
            return result;
		}
		public virtual Quadrangle setY_bl(long y_bl)
		{
			schema.runtime.err.SchemaException.ensure(true);
            Quadrangle result = new Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, y_bl);
            return result;
		}
        /// <summary>
        /// The is test makes null, and objects of any other type, compare unequal without reaching
        /// eq. An instance of a subclass passes the test and is compared on the eight coordinates.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            bool result = (obj is Quadrangle) && eq((Quadrangle) obj);
            return result;
        }
		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it ANDs eight
		/// per-coordinate comparisons in constructor order; &amp;&amp; stops at the first mismatch,
		/// so two shapes that differ only in y_bl run all eight checks.
		/// </summary>
		public virtual bool eq(Quadrangle obj)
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
                    result = (Quadrangle.eqX_tl(this, obj)) && (Quadrangle.eqY_tl(this, obj)) && (Quadrangle.eqX_tr(this, obj)) && (Quadrangle.eqY_tr(this, obj)) && (Quadrangle.eqX_br(this, obj)) && (Quadrangle.eqY_br(this, obj)) && (Quadrangle.eqX_bl(this, obj)) && (Quadrangle.eqY_bl(this, obj));
                }
            }
            return result;
		}
		/// <summary>
		/// Each eq helper reads one coordinate from both operands through the getters and compares
		/// the longs exactly, with no tolerance, so 5 and 6 are simply unequal.
		/// </summary>
		private static bool eqX_tl(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getX_tl();
			long v2 = o2.getX_tl();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqY_tl(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getY_tl();
			long v2 = o2.getY_tl();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqX_tr(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getX_tr();
			long v2 = o2.getX_tr();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqY_tr(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getY_tr();
			long v2 = o2.getY_tr();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqX_br(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getX_br();
			long v2 = o2.getX_br();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqY_br(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getY_br();
			long v2 = o2.getY_br();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqX_bl(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getX_bl();
			long v2 = o2.getX_bl();
			bool result = v1 == v2;
            return result;
		}
		private static bool eqY_bl(Quadrangle o1, Quadrangle o2)
		{
			long v1 = o1.getY_bl();
			long v2 = o2.getY_bl();
			bool result = v1 == v2;
            return result;
		}
		
		
        /// <summary>
        /// Produces text such as {x_tl=0, y_tl=0, x_tr=4, y_tr=0, x_br=4, y_br=3, x_bl=0, y_bl=3},
        /// with each value preceded by its label. When editing, keep each label next to the getter
        /// it names.
        /// </summary>
        public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("x_tl=");
			buf.append(this.getX_tl());
			buf.append(", ");
			buf.append("y_tl=");
			buf.append(this.getY_tl());
			buf.append(", ");
			buf.append("x_tr=");
			buf.append(this.getX_tr());
			buf.append(", ");
			buf.append("y_tr=");
			buf.append(this.getY_tr());
			buf.append(", ");
			buf.append("x_br=");
			buf.append(this.getX_br());
			buf.append(", ");
			buf.append("y_br=");
			buf.append(this.getY_br());
			buf.append(", ");
			buf.append("x_bl=");
			buf.append(this.getX_bl());
			buf.append(", ");
			buf.append("y_bl=");
			buf.append(this.getY_bl());
			buf.append("}");
			System.String result = buf.ToString();
            return result;
		}
		private const int TYPE_HASH = - 589849656;
		private int hash;
		private readonly long x_tl;
		private readonly long y_tl;
		private readonly long x_tr;
		private readonly long y_tr;
		private readonly long x_br;
		private readonly long y_br;
		private readonly long x_bl;
		private readonly long y_bl;
		/// <summary>
		/// Because this is the only constructor and it is private, outside code obtains instances
		/// only through create, the setters or MemberwiseClone. The readonly coordinates are
		/// assigned once here.
		/// </summary>
		private Quadrangle(long x_tl, long y_tl, long x_tr, long y_tr, long x_br, long y_br, long x_bl, long y_bl)
		{
			this.hash = 0;
			this.x_tl = x_tl;
			this.y_tl = y_tl;
			this.x_tr = x_tr;
			this.y_tr = y_tr;
			this.x_br = x_br;
			this.y_br = y_br;
			this.x_bl = x_bl;
			this.y_bl = y_bl;
		}

        /// <summary>
        /// Calls ObjectImpl.clone on this and discards its return value. The object returned comes
        /// from the base MemberwiseClone call.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
	} //class Quadrangle
}
