/*
 * Holds a column's table content width in one of two immutable cases, contentWidth or
 * contentWidthPotentiallyInfinite, each wrapping a ColWidth. The create methods take a ready
 * ColWidth, while the mk methods take a long, build the ColWidth through ColWidth.create, and then
 * tag it 0 or 1. Since both cases carry the same payload type, callers test isContentWidth or
 * isContentWidthPotentiallyInfinite before the matching as method, which checks the tag before
 * casting. Equality and the lazily cached hash use both tag and payload.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using java.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths;
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	/** DataType representing the OR-type
 * 
 * <pre>
 * ColOptTableContentWidth
 *    contentWidth(ColWidth)
 *    contentWidthPotentiallyInfinite(ColWidth)
 * </pre>
 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColOptTableContentWidth : ImmObject
	{
		/// <summary>
		/// Fallback hash stored when the computed value is 0, so the cache field does not stay at
		/// its empty marker.
		/// </summary>
		private const int TYPE_HASH = -1958579512;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private ColOptTableContentWidth(int variant, System.Object value)
		{
			hash = 0;
			// Refuses a null ColWidth; this type has no payload-free case.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/** Create contentWidth variant */
		public static ColOptTableContentWidth createContentWidth(ColWidth value)
		{
			ColOptTableContentWidth result = new ColOptTableContentWidth(0, value);
			return result;
		}
		/** Create contentWidthPotentiallyInfinite variant */
		public static ColOptTableContentWidth createContentWidthPotentiallyInfinite(ColWidth value)
		{
			ColOptTableContentWidth result = new ColOptTableContentWidth(1, value);
			return result;
		}
		/** Construct a variant whose inner data are composed of the given components */
		public static ColOptTableContentWidth mkContentWidth(long len)
		{
			// Shortcut from a raw length: mkContentWidth(len) builds the same datum as
			// createContentWidth(ColWidth.create(len)).
			ColOptTableContentWidth result = createContentWidth(ColWidth.create(len));
			return result;
		}
		/** Construct a variant whose inner data are composed of the given components */
		public static ColOptTableContentWidth mkContentWidthPotentiallyInfinite(long len)
		{
			// Same path as mkContentWidth but tagged 1, so the two results differ even for the
			// same len.
			ColOptTableContentWidth result = createContentWidthPotentiallyInfinite(ColWidth.create(len));
			return result;
		}
		/** Return true iff this datum is a(n) contentWidth */
		public virtual bool isContentWidth()
		{
			bool result = variant == 0;
			return result;
		}
		/** Only if isContentWidth returns true, FRETURN a ColWidth */
		public virtual ColWidth asContentWidth()
		{
			// Guards the cast by tag, because a potentially infinite width holds the same ColWidth
			// type and would otherwise be read as a plain content width.
			SchemaException.ensure(isContentWidth());
			ColWidth result = (ColWidth)value;
			return result;
		}
		/** Return true iff this datum is a(n) contentWidthPotentiallyInfinite */
		public virtual bool isContentWidthPotentiallyInfinite()
		{
			bool result = variant == 1;
			return result;
		}
		/** Only if isContentWidthPotentiallyInfinite returns true, FRETURN a ColWidth */
		public virtual ColWidth asContentWidthPotentiallyInfinite()
		{
			SchemaException.ensure(isContentWidthPotentiallyInfinite());
			ColWidth result = (ColWidth)value;
			return result;
		}
		/** Match this datum without unpacking any components */
		public virtual void match()
		{
			if (isContentWidth())
			{
			}
			else
			{
				// contentWidth needs no action; a tag that is neither 0 nor 1 reaches the Err.errM
				// throw.
				if (!isContentWidthPotentiallyInfinite())
				{
					throw Err.errM(this);
				}
			}
		}
		/** Match this datum, unpacking all inner data */
		public virtual void matchUnpack()
		{
			if (isContentWidth())
			{
				// Called for the tag check and cast alone; the ColWidth is discarded.
				this.asContentWidth();
			}
			else
			{
				if (isContentWidthPotentiallyInfinite())
				{
					this.asContentWidthPotentiallyInfinite();
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		public override string ToString()
		{
			string result;
			if (isContentWidth())
			{
				result = new StringBuffer().append(new StringBuffer().append("contentWidth(").append(this.asContentWidth()).ToString()).append(")").ToString();
			}
			else
			{
				if (isContentWidthPotentiallyInfinite())
				{
					// Names the case and nests the ColWidth's own text, e.g.
					// contentWidthPotentiallyInfinite( followed by that text and ).
					result = new StringBuffer().append(new StringBuffer().append("contentWidthPotentiallyInfinite(").append(this.asContentWidthPotentiallyInfinite()).ToString()).append(")").ToString();
				}
				else
				{
					throw SchemaException.err();
				}
			}
			return result;
		}
		/** Returns whether this equals obj & obj's dynamic type is the same */
		public virtual bool eq(ColOptTableContentWidth obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (ReferenceEquals(this, obj))
				{
					result = true;
				}
				else
				{
					// Tags must match before payloads are compared, so mkContentWidth(5) and
					// mkContentWidthPotentiallyInfinite(5) are unequal.
					result = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
				}
			}
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is ColOptTableContentWidth && this.eq((ColOptTableContentWidth)obj);
			return result;
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed is 1601 for tag 0 or 1*(1-79)+1601 = 1523 for tag 1, XORed with the
				// ColWidth's hash.
				int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    System.Object inner = value;
                    result ^= (inner is string ? StringImpl.hashCode((string)inner) : inner.GetHashCode());
                }
				else
					result ^= TYPE_HASH;
				// Replaces 0 with TYPE_HASH so the next call reuses the cached value instead of
				// recomputing it.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// Produces a shallow copy sharing the ColWidth and the cached hash.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}
