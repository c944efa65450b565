/*
 * Holds an immutable pair of ints, unit and exponent, created by create and replaced one field at
 * a time through set methods that each return a new instance. Equality compares both ints.
 * GetHashCode XORs each one, plus a fixed offset, into TYPE_HASH and caches the result in hash.
 */
namespace elmevio.sybelia.chart.layout.impl.types
{
	//Title VCAxisUnit
	public class VCAxisUnit : schema.runtime.datatypes.ImmObject
	{
		virtual public int getUnit()
		{
			return unit;
		}

		virtual public int getExponent()
		{
			return exponent;
		}

		virtual public VCAxisUnit setUnit(int unit)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisUnit(unit, exponent);
		}

		virtual public VCAxisUnit setExponent(int exponent)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisUnit(unit, exponent);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is VCAxisUnit && eq((VCAxisUnit)obj);
		}

		virtual public bool eq(VCAxisUnit obj)
		{
			
			return obj != null && (this == obj || (eqUnit(this, obj) && eqExponent(this, obj)));
		}
		
		private static bool eqUnit(VCAxisUnit o1, VCAxisUnit o2)
		{
			return o1.getUnit() == o2.getUnit();
		}

		private static bool eqExponent(VCAxisUnit o1, VCAxisUnit o2)
		{
			return o1.getExponent() == o2.getExponent();
		}

		/// <summary>
		/// With unit 5 and exponent -2 this yields {unit=5, exponent=-2}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("unit=");
			buf.Append(getUnit());
			buf.Append(", ");
			buf.Append("exponent=");
			buf.Append(getExponent());
			buf.Append("}");
			return buf.ToString();
		}
		public static VCAxisUnit create(int unit, int exponent)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new VCAxisUnit(unit, exponent);
		}
		private const int TYPE_HASH = - 1000935790;
        /// <summary>
        /// Computed only on the first call, while hash is 0. The fields are assigned only in the
        /// constructor, so the stored value stays valid afterwards.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int ___hash = TYPE_HASH;
                ___hash ^= unit + -605604140;
                ___hash ^= exponent + 869412863;
                // A zero result falls back to TYPE_HASH, keeping 0 reserved as the uncomputed
                // marker.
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
		private int unit;
		private int exponent;
		private VCAxisUnit(int unit, int exponent)
		{
			hash = 0;
			this.unit = unit;
			this.exponent = exponent;
		}
	}
}
