/*
 * Holds an immutable set of four doubles, min, max, unit and scaleFactor, created by the static
 * create factory. The set methods each return a fresh instance rather than changing this one.
 * Equality compares all four values with the double == operator. GetHashCode mixes the same four
 * values into an int and caches it in the hash field after the first call. ToString formats each
 * value through the Java-style Double.toString helper.
 */
namespace elmevio.sybelia.chart.layout.impl.types
{
	//Title VCAxisScale
	public class VCAxisScale : schema.runtime.datatypes.ImmObject
	{
		virtual public double getMin()
		{
			return min;
		}

		virtual public double getMax()
		{
			return max;
		}

		virtual public double getUnit()
		{
			return unit;
		}

		virtual public double getScaleFactor()
		{
			return scaleFactor;
		}

		virtual public VCAxisScale setMin(double min)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisScale(min, max, unit, scaleFactor);
		}

		virtual public VCAxisScale setMax(double max)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisScale(min, max, unit, scaleFactor);
		}

		virtual public VCAxisScale setUnit(double unit)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisScale(min, max, unit, scaleFactor);
		}

		virtual public VCAxisScale setScaleFactor(double scaleFactor)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisScale(min, max, unit, scaleFactor);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is VCAxisScale && eq((VCAxisScale)obj);
		}

		/// <summary>
		/// Field values are compared with ==, so two distinct instances holding NaN in any field
		/// are unequal, while 0.0 and -0.0 count as equal. An instance is still equal to itself
		/// through the reference check.
		/// </summary>
		virtual public bool eq(VCAxisScale obj)
		{
			
			return obj != null && (this == obj || (eqMin(this, obj) && eqMax(this, obj) && eqUnit(this, obj) && eqScaleFactor(this, obj)));
		}
		
		private static bool eqMin(VCAxisScale o1, VCAxisScale o2)
		{
			return o1.getMin() == o2.getMin();
		}

		private static bool eqMax(VCAxisScale o1, VCAxisScale o2)
		{
			return o1.getMax() == o2.getMax();
		}

		private static bool eqUnit(VCAxisScale o1, VCAxisScale o2)
		{
			return o1.getUnit() == o2.getUnit();
		}

		private static bool eqScaleFactor(VCAxisScale o1, VCAxisScale o2)
		{
			return o1.getScaleFactor() == o2.getScaleFactor();
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("min=");
			buf.Append(global::java.lang.Double.toString(getMin()));
			buf.Append(", ");
			buf.Append("max=");
			buf.Append(global::java.lang.Double.toString(getMax()));
			buf.Append(", ");
			buf.Append("unit=");
			buf.Append(global::java.lang.Double.toString(getUnit()));
			buf.Append(", ");
			buf.Append("scaleFactor=");
			buf.Append(global::java.lang.Double.toString(getScaleFactor()));
			buf.Append("}");
			return buf.ToString();
		}
		public static VCAxisScale create(double min, double max, double unit, double scaleFactor)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisScale(min, max, unit, scaleFactor);
		}
		private const int TYPE_HASH = - 966420996;
        /// <summary>
        /// The hash field doubles as a cache flag, where 0 means not yet computed. The first call
        /// builds the value from TYPE_HASH, and later calls return the stored result.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int ___hash = TYPE_HASH;
                // Each field is folded in by combining two int conversions of the value, one of
                // the plain value and one scaled by -2147483648.0, then adding a per-field
                // constant before the XOR.
                ___hash ^= (com.ms.vjsharp.util.Utilities.doubleToInt(min) ^ com.ms.vjsharp.util.Utilities.doubleToInt(min * -2147483648.0)) + 1227382530;
                ___hash ^= (com.ms.vjsharp.util.Utilities.doubleToInt(max) ^ com.ms.vjsharp.util.Utilities.doubleToInt(max * -2147483648.0)) + 1227382292;
                ___hash ^= (com.ms.vjsharp.util.Utilities.doubleToInt(unit) ^ com.ms.vjsharp.util.Utilities.doubleToInt(unit * -2147483648.0)) + - 605604140;
                ___hash ^= (com.ms.vjsharp.util.Utilities.doubleToInt(scaleFactor) ^ com.ms.vjsharp.util.Utilities.doubleToInt(scaleFactor * -2147483648.0)) + - 1713809431;
                // A computed value of 0 is replaced by TYPE_HASH so the cache flag never reads as
                // empty again and the mixing is not repeated.
                hash = (___hash != 0) ? ___hash : TYPE_HASH;
            }
            return hash;

        }
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			
			return base.MemberwiseClone();
		}
		internal int hash;
		private double min;
		private double max;
		private double unit;
		private double scaleFactor;
		private VCAxisScale(double min, double max, double unit, double scaleFactor)
		{
			hash = 0;
			this.min = min;
			this.max = max;
			this.unit = unit;
			this.scaleFactor = scaleFactor;
		}
	}
}
