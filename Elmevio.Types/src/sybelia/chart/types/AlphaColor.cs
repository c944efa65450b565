/*
 * Holds an immutable color string paired with an int alpha value. The create factory and setColor
 * pass a non-null test on the color to SchemaException.ensure, while setAlpha takes any int.
 * Equality compares the strings by value along with the alpha ints. GetHashCode caches a mix of
 * both in hash.
 */
namespace elmevio.sybelia.chart.types
{
	//Title AlphaColor
	public class AlphaColor : schema.runtime.datatypes.ImmObject
	{
		virtual public System.String getColor()
		{
			return color; //Data type : Str
		}

		virtual public int getAlpha()
		{
			return alpha;
		}

		virtual public AlphaColor setColor(System.String color)
		{
			schema.runtime.err.SchemaException.ensure(color != null);
			return new AlphaColor(color, alpha);
		}

		virtual public AlphaColor setAlpha(int alpha)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new AlphaColor(color, alpha);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is AlphaColor && eq((AlphaColor)obj);
		}

		virtual public bool eq(AlphaColor obj)
		{
			
			return obj != null && (this == obj || (eqColor(this, obj) && eqAlpha(this, obj)));
		}
		
		/// <summary>
		/// Compares the strings with String.Equals, which is ordinal and case-sensitive, so two
		/// colors spelled with different letter case are unequal. Two null colors count as equal.
		/// </summary>
		private static bool eqColor(AlphaColor o1, AlphaColor o2)
		{
			//Both elements are of type Str
			System.String o1_elem = o1.getColor();
			System.String o2_elem = o2.getColor();
			return o1_elem != null ? (o2_elem != null && o1_elem.Equals(o2_elem)) : o2_elem == null;

		}

		private static bool eqAlpha(AlphaColor o1, AlphaColor o2)
		{
			return o1.getAlpha() == o2.getAlpha();
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("color=");
			buf.Append(getColor());
			buf.Append(", ");
			buf.Append("alpha=");
			buf.Append(getAlpha());
			buf.Append("}");
			return buf.ToString();
		}
		public static AlphaColor create(System.String color, int alpha)
		{
			schema.runtime.err.SchemaException.ensure(color != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new AlphaColor(color, alpha);
		}
		private const int TYPE_HASH = 754619589;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int ___hash = TYPE_HASH;
                // The string's hash comes from the runtime's Java-style string hash helper, not
                // String.GetHashCode. Each of the two values is added to its own offset before
                // being XORed in.
                ___hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(color) + -1610449901;
                ___hash ^= alpha + -1612382706;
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
		private System.String color; //Data type : Str
		private int alpha;
		private AlphaColor(System.String color, int alpha)
		{
			hash = 0;
			this.color = color;
			this.alpha = alpha;
		}
	}
}
