/*
 * Holds one of four column-width cases as an immutable tagged union: content width, potentially
 * infinite content width and explicit width each carry a ColWidth, and explicit percentage carries
 * a ColPct. The create factories are the only way to build an instance, and each one fixes the
 * integer tag for its case. The mk helpers first wrap a raw number in the payload type. Callers
 * test the case with an isX method and then read the payload with the matching asX method, which
 * checks the tag before casting. Equality compares tag and payload, and the hash is computed once
 * and cached in the one field that is not readonly.
 */
using System;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColOptTableWidthOrPct : schema.runtime.datatypes.ImmObject
	{
		#region "Constant fields"
		
		
		/// <summary>
		/// Mixed in when the payload is null, and used as the stored hash whenever the computed
		/// value comes out as zero.
		/// </summary>
		private const int TYPE_HASH = (int) 473338515U;
		
		#endregion
		#region "Normal fields"
		
		
		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode fills it on first call and
		/// reuses it after that.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Case tag: 0 content width, 1 potentially infinite content width, 2 explicit width, 3
		/// explicit percentage. The isX tests compare against these same numbers, so a factory and
		/// its test must change together.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload for the active case: a ColWidth for tags 0 to 2 and a ColPct for tag 3. The
		/// constructor refuses null.
		/// </summary>
		private readonly object /* any union type */ value;
		
		#endregion
		#region "Static constructors, normal constructors and finalizers"
		
		
		/// <summary>
		/// Private so that only the factories below choose the tag; a null payload fails the ensure
		/// check before any field is set.
		/// </summary>
		private ColOptTableWidthOrPct(int variant, object /* any union type */ value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.ColOptTableWidthOrPct(int, object/*any*/);
		
		#endregion
		#region "Normal methods"
		
		
		// COMMON OPERATIONS FOR UNION TYPES
		
		public static ColOptTableWidthOrPct createContentWidth(/*union*/ ColWidth /* of ContentWidth */ value)
		{
			return new ColOptTableWidthOrPct(0, value);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct createContentWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)
		
		
		/// <summary>
		/// Takes the same payload type as tag 0, but the different tag means two instances with
		/// equal lengths are not equal across these two cases.
		/// </summary>
		public static ColOptTableWidthOrPct createContentWidthPotentiallyInfinite(/*union*/ ColWidth /* of ContentWidthPotentiallyInfinite */ value)
		{
			return new ColOptTableWidthOrPct(1, value);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct createContentWidthPotentiallyInfinite(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)
		
		
		public static ColOptTableWidthOrPct createExplicitWidth(/*union*/ ColWidth /* of ExplicitWidth */ value)
		{
			return new ColOptTableWidthOrPct(2, value);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct createExplicitWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)
		
		
		public static ColOptTableWidthOrPct createExplicitPct(/*union*/ ColPct /* of ExplicitPct */ value)
		{
			return new ColOptTableWidthOrPct(3, value);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct createExplicitPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct)
		
		
		// Easier-to-use make operations.
		
		public static ColOptTableWidthOrPct mkContentWidth(long len)
		{
			// For example, mkContentWidth(12) builds ColWidth len 12 and stores it under tag 0.
			return ColOptTableWidthOrPct.createContentWidth(
					ColWidth.create(len));
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct mkContentWidth(long)
		
		
		public static ColOptTableWidthOrPct mkContentWidthPotentiallyInfinite(long len)
		{
			return ColOptTableWidthOrPct.createContentWidthPotentiallyInfinite(
					ColWidth.create(len));
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct mkContentWidthPotentiallyInfinite(long)
		
		
		public static ColOptTableWidthOrPct mkExplicitWidth(long len)
		{
			return ColOptTableWidthOrPct.createExplicitWidth(
					ColWidth.create(len));
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct mkExplicitWidth(long)
		
		
		/// <summary>
		/// The double is wrapped in a ColPct, for example 50.0, and stored under tag 3.
		/// </summary>
		public static ColOptTableWidthOrPct mkExplicitPct(double pct)
		{
			return ColOptTableWidthOrPct.createExplicitPct(
					ColPct.create(pct));
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct mkExplicitPct(double)
		
		
		public virtual bool isContentWidth()
		{
			return variant == 0;
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.isContentWidth();
		
		public virtual /*union*/ ColWidth /* of ContentWidth */ asContentWidth()
		{
			// Fails through SchemaException.ensure when the active case is not content width, so
			// callers must test isContentWidth first. The same pattern holds for every asX method
			// below.
			schema.runtime.err.SchemaException.ensure(isContentWidth());
			return (ColWidth) value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.asContentWidth();
		
		public virtual bool isContentWidthPotentiallyInfinite()
		{
			return variant == 1;
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.isContentWidthPotentiallyInfinite();
		
		public virtual /*union*/ ColWidth /* of ContentWidthPotentiallyInfinite */ asContentWidthPotentiallyInfinite()
		{
			schema.runtime.err.SchemaException.ensure(isContentWidthPotentiallyInfinite());
			return (ColWidth) value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.asContentWidthPotentiallyInfinite();
		
		public virtual bool isExplicitWidth()
		{
			return variant == 2;
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.isExplicitWidth();
		
		public virtual /*union*/ ColWidth /* of ExplicitWidth */ asExplicitWidth()
		{
			schema.runtime.err.SchemaException.ensure(isExplicitWidth());
			return (ColWidth) value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.asExplicitWidth();
		
		public virtual bool isExplicitPct()
		{
			return variant == 3;
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.isExplicitPct();
		
		public virtual /*union*/ ColPct /* of ExplicitPct */ asExplicitPct()
		{
			schema.runtime.err.SchemaException.ensure(isExplicitPct());
			return (ColPct) value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.asExplicitPct();
		
		public virtual void match()
		{
			// Tests the cases in tag order. The final else is reached only for a tag outside 0 to
			// 3, which the factories never produce.
			if (isContentWidth())
			{
			}
			else if (isContentWidthPotentiallyInfinite())
			{
			}
			else if (isExplicitWidth())
			{
			}
			else if (isExplicitPct())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		} //-- void elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.match();
		
		public virtual void matchUnpack()
		{
			if (isContentWidth())
			{
				// Each branch calls the accessor for the active case and discards the payload it
				// returns.
				this.asContentWidth();
			}
			else if (isContentWidthPotentiallyInfinite())
			{
				this.asContentWidthPotentiallyInfinite();
			}
			else if (isExplicitWidth())
			{
				this.asExplicitWidth();
			}
			else if (isExplicitPct())
			{
				this.asExplicitPct();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		} //-- void elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.matchUnpack();
		
		// EXPORT
		public override string ToString()
		{
			if (isContentWidth())
			{
				// Payload text comes from ColWidth.ToString, so a width of 12 gives
				// contentWidth({len=12}).
				return "contentWidth(" + this.asContentWidth() + ")";
			}
			else if (isContentWidthPotentiallyInfinite())
			{
				return "contentWidthPotentiallyInfinite(" + this.asContentWidthPotentiallyInfinite() + ")";
			}
			else if (isExplicitWidth())
			{
				return "explicitWidth(" + this.asExplicitWidth() + ")";
			}
			else if (isExplicitPct())
			{
				return "explicitPct(" + this.asExplicitPct() + ")";
			}
			else
			{
				// An unknown tag fails here through SchemaException.err, not through Err.errM as
				// in match.
				throw schema.runtime.err.SchemaException.err();
			}
		} //-- String elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.toString();
		
		public virtual bool eq(ColOptTableWidthOrPct obj)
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
				// Same tag and equal payload are both required. The payload's Equals checks its
				// own type, so a ColWidth never equals a ColPct.
				return variant == obj.variant && (value == null ? obj.value == null : value.Equals((object)obj.value));
			}
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct);
		
		public override bool Equals(object obj)
		{
			// Rejects any other type, including a ColOptWidthOrPct that has the same tag and
			// payload.
			return obj is ColOptTableWidthOrPct && eq((ColOptTableWidthOrPct) obj);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.equals(any);
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed per tag: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373, which
				// is then XORed with the payload hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Strings are hashed through StringImpl.hashCode; every other payload uses its
					// own GetHashCode.
					h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed zero would look like "not yet computed", so TYPE_HASH is stored in
				// its place.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.hashCode();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// The value returned by ObjectImpl.clone is not used; the result is the shallow copy
			// from base.MemberwiseClone, which shares the payload reference and carries over the
			// cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		} //-- java/lang/Object elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct.clone();

		#endregion
	}
}
