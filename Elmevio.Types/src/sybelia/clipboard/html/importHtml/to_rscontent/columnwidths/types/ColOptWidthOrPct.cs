/*
 * Holds one of three column-width cases as an immutable tagged union: content width and explicit
 * width carry a ColWidth, and explicit percentage carries a ColWidthAndPct that pairs a percentage
 * with a width. Construction goes only through the create factories, which fix the tag. The mk
 * helpers build the payload first. Callers test with isX and then read with asX, which checks the
 * tag before casting. Equality, text output and the lazily cached hash follow the same scheme as
 * ColOptTableWidthOrPct. The tag numbers differ, though: explicit width is 1 here and 2 there.
 */
using System;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColOptWidthOrPct : schema.runtime.datatypes.ImmObject
	{
		#region "Constant fields"
		
		
		/// <summary>
		/// Mixed in when the payload is null, and stored as the hash whenever the computed value is
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -805358741;
		
		#endregion
		#region "Normal fields"
		
		
		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode fills it on first call.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Case tag: 0 content width, 1 explicit width, 2 explicit percentage. The factories and
		/// the isX tests must use the same numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload: a ColWidth for tags 0 and 1, and a ColWidthAndPct for tag 2. The constructor
		/// refuses null.
		/// </summary>
		private readonly object /* any union type */ value;
		
		#endregion
		#region "Static constructors, normal constructors and finalizers"
		
		
		/// <summary>
		/// Private, so only the factories choose the tag; a null payload fails ensure before any
		/// field is set.
		/// </summary>
		private ColOptWidthOrPct(int variant, object /* any union type */ value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.ColOptWidthOrPct(int, object/*any*/);
		
		#endregion
		#region "Normal methods"
		
		
		// COMMON OPERATIONS FOR UNION TYPES
		
		public static ColOptWidthOrPct createContentWidth(/*union*/ ColWidth /* of ContentWidth */ value)
		{
			return new ColOptWidthOrPct(0, value);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct createContentWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)
		
		
		public static ColOptWidthOrPct createExplicitWidth(/*union*/ ColWidth /* of ExplicitWidth */ value)
		{
			return new ColOptWidthOrPct(1, value);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct createExplicitWidth(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)
		
		
		public static ColOptWidthOrPct createExplicitPct(/*union*/ ColWidthAndPct /* of ExplicitPct */ value)
		{
			// The explicit-percentage case stores both a percentage and a width, unlike the table
			// variant, which stores only a ColPct.
			return new ColOptWidthOrPct(2, value);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct createExplicitPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct)
		
		
		// Easier-to-use make operations.
		
		public static ColOptWidthOrPct mkContentWidth(long len)
		{
			return ColOptWidthOrPct.createContentWidth(
					ColWidth.create(len));
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct mkContentWidth(long)
		
		
		public static ColOptWidthOrPct mkExplicitWidth(long len)
		{
			return ColOptWidthOrPct.createExplicitWidth(
					ColWidth.create(len));
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct mkExplicitWidth(long)
		
		
		/// <summary>
		/// Takes ready-made ColPct and ColWidth objects rather than raw numbers;
		/// ColWidthAndPct.create fails if either one is null.
		/// </summary>
		public static ColOptWidthOrPct mkExplicitPct(ColPct pct, ColWidth width)
		{
			return ColOptWidthOrPct.createExplicitPct(
					ColWidthAndPct.create(pct, width));
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct mkExplicitPct(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)
		
		
		public virtual bool isContentWidth()
		{
			return variant == 0;
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.isContentWidth();
		
		public virtual /*union*/ ColWidth /* of ContentWidth */ asContentWidth()
		{
			schema.runtime.err.SchemaException.ensure(isContentWidth());
			return (ColWidth) value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.asContentWidth();
		
		public virtual bool isExplicitWidth()
		{
			return variant == 1;
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.isExplicitWidth();
		
		public virtual /*union*/ ColWidth /* of ExplicitWidth */ asExplicitWidth()
		{
			schema.runtime.err.SchemaException.ensure(isExplicitWidth());
			return (ColWidth) value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.asExplicitWidth();
		
		public virtual bool isExplicitPct()
		{
			return variant == 2;
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.isExplicitPct();
		
		public virtual /*union*/ ColWidthAndPct /* of ExplicitPct */ asExplicitPct()
		{
			// Fails through ensure unless the tag is 2, so test isExplicitPct first.
			schema.runtime.err.SchemaException.ensure(isExplicitPct());
			return (ColWidthAndPct) value;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthAndPct elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.asExplicitPct();
		
		public virtual void match()
		{
			// The final else is reached only for a tag outside 0 to 2.
			if (isContentWidth())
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
		} //-- void elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.match();
		
		public virtual void matchUnpack()
		{
			// Calls the accessor for the active case and discards the payload it returns.
			if (isContentWidth())
			{
				this.asContentWidth();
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
		} //-- void elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.matchUnpack();
		
		// EXPORT
		public override string ToString()
		{
			if (isContentWidth())
			{
				return "contentWidth(" + this.asContentWidth() + ")";
			}
			else if (isExplicitWidth())
			{
				return "explicitWidth(" + this.asExplicitWidth() + ")";
			}
			else if (isExplicitPct())
			{
				// With percentage 50.0 and width 300 this gives explicitPct({pct={pct=50.0},
				// width={len=300}}).
				return "explicitPct(" + this.asExplicitPct() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		} //-- String elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.toString();
		
		public virtual bool eq(ColOptWidthOrPct obj)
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
				// Requires the same tag and an equal payload, compared through the payload's
				// Equals.
				return variant == obj.variant && (value == null ? obj.value == null : value.Equals((object)obj.value));
			}
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct);
		
		public override bool Equals(object obj)
		{
			return obj is ColOptWidthOrPct && eq((ColOptWidthOrPct) obj);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.equals(any);
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed per tag: 0 gives 1601, 1 gives 1523 and 2 gives 1447, then XORed with the
				// payload hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Avoids storing zero, which GetHashCode treats as "not yet computed".
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		} //-- int elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.hashCode();
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is not used; the returned object is the shallow copy
			// from base.MemberwiseClone, which shares the payload.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		} //-- java/lang/Object elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct.clone();

		#endregion
	}
}
