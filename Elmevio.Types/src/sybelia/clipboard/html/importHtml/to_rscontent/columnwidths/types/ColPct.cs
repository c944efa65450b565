/*
 * Holds a single column percentage as an immutable double. create and setPct both return a fresh
 * instance, and setPct leaves the receiver unchanged. Two instances are equal when their doubles
 * compare equal with ==, and the hash is computed from the double once and then cached.
 */
using System;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColPct : schema.runtime.datatypes.ImmObject
	{
		#region "Constant fields"
		
		
		private const int TYPE_HASH = 2023961441;
		
		#endregion
		#region "Normal fields"
		
		
		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode fills it on first call.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The percentage value; no range is enforced, so values below 0 or above 100 are accepted
		/// as given.
		/// </summary>
		private readonly double pct;
		
		#endregion
		#region "Static constructors, normal constructors and finalizers"
		
		
		private ColPct(double pct)
		{
			this.hash = 0;
			this.pct = pct;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.ColPct(double);
		
		#endregion
		#region "Normal methods"
		
		
		public /*factory*/ static ColPct create(double pct)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ColPct(pct);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct create(double);
		
		
		public virtual double /*field*/ getPct()
		{
			return pct;
		} //-- double elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.getPct();
		
		/// <summary>
		/// Returns a new ColPct holding the new value; the receiver keeps its old value.
		/// </summary>
		public virtual ColPct setPct(double pct)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ColPct(pct);
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.setPct(double);
		
		public override bool Equals(object obj)
		{
			return obj is ColPct && eq((ColPct) obj);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.equals(any);
		
		public virtual bool eq(ColPct obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == (object)obj)
			{
				return true;
			}
			else
			{
				// Reached only for a distinct, non-null instance; the reference check above makes
				// an instance equal to itself even when its value is NaN.
				return eqPct(this, obj);
			}
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct);
		
		private static bool eqPct(ColPct o1, ColPct o2)
		{
			// Plain == on doubles, so 0.0 equals -0.0 and NaN never equals another NaN instance.
			return o1.getPct() == o2.getPct();
		} //-- static boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.eqPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct);
		
		// EXPORT
		public override string ToString()
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();

			res.append("{");
			res.append("pct=");
			// The double is appended in its text form, so 50.0 produces {pct=50.0}.
			res.append(this.getPct());
			res.append("}");
			return res.ToString();
		} //-- String elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.toString();
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Mixes two integer conversions of the value, the value itself and the value
				// scaled by -2147483648, XORs them and adds a constant, then XORs the result into
				// TYPE_HASH.
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(pct) ^ com.ms.vjsharp.util.Utilities.doubleToInt(pct * -2.147483648E9)) + 1227385233;
				// A zero result is replaced by TYPE_HASH so it is not mistaken for "not yet
				// computed".
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.hashCode();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// The returned shallow copy keeps the same value and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		} //-- java/lang/Object elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct.clone();

		#endregion
	}
}
