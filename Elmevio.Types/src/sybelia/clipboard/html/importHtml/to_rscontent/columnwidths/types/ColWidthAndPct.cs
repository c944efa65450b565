/*
 * Pairs a ColPct with a ColWidth as an immutable value; it is the payload for ColOptWidthOrPct's
 * explicit-percentage case. The factory and both setters refuse null parts, so every instance
 * holds two non-null parts. Equality compares the percentage first and then the width, both
 * through their own eq methods. The hash combines both parts' hashes and is cached after its first
 * computation.
 */
using System;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWidthAndPct : schema.runtime.datatypes.ImmObject
	{
		#region "Constant fields"
		
		
		/// <summary>
		/// Starting value for the combined hash, and stored as the hash whenever the combination
		/// comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -2112287888;
		
		#endregion
		#region "Normal fields"
		
		
		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode fills it on first call.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Percentage part; never null, because create and setPct check it and the constructor is
		/// private.
		/// </summary>
		private readonly ColPct pct;
		
		/// <summary>
		/// Width part; never null, because create and setWidth check it.
		/// </summary>
		private readonly ColWidth width;
		
		#endregion
		#region "Static constructors, normal constructors and finalizers"
		
		
		private ColWidthAndPct(ColPct pct, ColWidth width)
		{
			this.hash = 0;
			this.pct = pct;
			this.width = width;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.ColWidthAndPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		#endregion
		#region "Normal methods"
		
		
		/// <summary>
		/// The only public way to build an instance; either argument being null fails ensure.
		/// </summary>
		public /*factory*/ static ColWidthAndPct create(ColPct pct, ColWidth width)
		{
			schema.runtime.err.SchemaException.ensure(pct != null);
			schema.runtime.err.SchemaException.ensure(width != null);
			return new ColWidthAndPct(pct, width);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct create(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		
		public virtual ColPct /*field*/ getPct()
		{
			return pct;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.getPct();
		
		public virtual ColWidth /*field*/ getWidth()
		{
			return width;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.getWidth();
		
		public virtual ColWidthAndPct setPct(ColPct pct)
		{
			schema.runtime.err.SchemaException.ensure(pct != null);
			// Keeps the current width and replaces only the percentage in a new instance; the
			// receiver is unchanged.
			return new ColWidthAndPct(pct, this.width);
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.setPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct);
		
		public virtual ColWidthAndPct setWidth(ColWidth width)
		{
			schema.runtime.err.SchemaException.ensure(width != null);
			// Keeps the current percentage and replaces only the width in a new instance.
			return new ColWidthAndPct(this.pct, width);
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.setWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		public override bool Equals(object obj)
		{
			return obj is ColWidthAndPct && eq((ColWidthAndPct) obj);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.equals(any);
		
		public virtual bool eq(ColWidthAndPct obj)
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
				// Checks the percentage first and stops there on a mismatch; the width is compared
				// only when the percentages are equal.
				return eqPct(this, obj) && eqWidth(this, obj);
			}
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct);
		
		private static bool eqPct(ColWidthAndPct o1, ColWidthAndPct o2)
		{
			ColPct o1Pct = o1.getPct();
			ColPct o2Pct = o2.getPct();
			// Delegates to ColPct.eq, which compares the doubles with ==.
			return o1Pct == null ? o2Pct == null : o1Pct.eq(o2Pct);
		} //-- static boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.eqPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct);
		
		private static bool eqWidth(ColWidthAndPct o1, ColWidthAndPct o2)
		{
			ColWidth o1Width = o1.getWidth();
			ColWidth o2Width = o2.getWidth();
			// Delegates to ColWidth.eq, which compares the lengths exactly.
			return o1Width == null ? o2Width == null : o1Width.eq(o2Width);
		} //-- static boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.eqWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct);
		
		// EXPORT
		public override string ToString()
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();

			res.append("{");
			res.append("pct=");
			// The cast selects the object overload, so the part's own ToString is used; 50.0 and
			// 300 give {pct={pct=50.0}, width={len=300}}.
			res.append((object) this.getPct());
			res.append(", ");
			res.append("width=");
			res.append((object) this.getWidth());
			res.append("}");
			return res.ToString();
		} //-- String elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.toString();
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each part's hash is offset by its own constant before the XOR, so the two parts
				// do not cancel out in a fixed way.
				h ^= (pct.GetHashCode() + 1227385233);
				h ^= (width.GetHashCode() + -1592165770);
				// Avoids storing zero, which marks the hash as not yet computed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.hashCode();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// The returned shallow copy shares the same ColPct and ColWidth instances.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		} //-- java/lang/Object elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct.clone();

		#endregion
	}
}
