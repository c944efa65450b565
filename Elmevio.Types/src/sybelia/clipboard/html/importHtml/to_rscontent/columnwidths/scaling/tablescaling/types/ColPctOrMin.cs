/*
 * Holds one of three immutable cases for a column: a computed ColPct, a minimum ColWidth, or none
 * with no payload. The private constructors store a tag (0 computed, 1 minimum, 2 none) and the
 * payload, and the static create methods are the way callers pick a tag. Readers test isComputed,
 * isMinimum or isNone and then call the matching as method, which checks the tag again before
 * casting. Equality and hashing combine the tag with the payload, and the hash is computed on
 * first use and then cached.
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
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types
{
	/** DataType representing the OR-type
 * 
 * <pre>
 * ColPctOrMin
 *    computed(ColPct)
 *    minimum(ColWidth)
 * </pre>
 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColPctOrMin : ImmObject
	{
		private const int TYPE_HASH = 645464718;
		private int hash;
		/// <summary>
		/// Shared none datum built without a payload; createNone hands out this same object on
		/// every call, so two none values are equal by reference.
		/// </summary>
		private static readonly ColPctOrMin CONST_NONE = new ColPctOrMin(2);
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Used for CONST_NONE; value stays null, which eq and GetHashCode treat as the none case.
		/// </summary>
		private ColPctOrMin(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ColPctOrMin(int variant, System.Object value)
		{
			hash = 0;
			// Refuses a null payload, so that null marks the none case and not a computed or
			// minimum one.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/** Create computed variant */
		public static ColPctOrMin createComputed(ColPct value)
		{
			ColPctOrMin result = new ColPctOrMin(0, value);
			return result;
		}
		/** Create minimum variant */
		public static ColPctOrMin createMinimum(ColWidth value)
		{
			ColPctOrMin result = new ColPctOrMin(1, value);
			return result;
		}
		public static ColPctOrMin createNone()
		{
			ColPctOrMin result = CONST_NONE;
			return result;
		}
		/** Return true iff this datum is a(n) computed */
		public virtual bool isComputed()
		{
			bool result = variant == 0;
			return result;
		}
		/** Only if isComputed returns true, FRETURN a ColPct */
		public virtual ColPct asComputed()
		{
			// Re-checks the tag before the cast, so a minimum or none datum is stopped by
			// SchemaException.ensure instead of being returned as a ColPct.
			SchemaException.ensure(isComputed());
			ColPct result = (ColPct)value;
			return result;
		}
		/** Return true iff this datum is a(n) minimum */
		public virtual bool isMinimum()
		{
			bool result = variant == 1;
			return result;
		}
		/** Only if isMinimum returns true, FRETURN a ColWidth */
		public virtual ColWidth asMinimum()
		{
			SchemaException.ensure(isMinimum());
			ColWidth result = (ColWidth)value;
			return result;
		}
		/** Return true iff this datum is a(n) none */
		public virtual bool isNone()
		{
			bool result = variant == 2;
			return result;
		}
		/** Match this datum without unpacking any components */
		public virtual void match()
		{
			// The computed branch needs no action; minimum and none also pass, and a tag other
			// than 0, 1 or 2 reaches the throw built by Err.errM.
			if (isComputed())
			{
			}
			else
			{
				if (!isMinimum() && !isNone())
				{
					throw Err.errM(this);
				}
			}
		}
		/** Match this datum, unpacking all inner data */
		public virtual void matchUnpack()
		{
			if (isComputed())
			{
				// The result is discarded: the call runs only for its tag check and cast of the
				// payload.
				this.asComputed();
			}
			else
			{
				if (isMinimum())
				{
					this.asMinimum();
				}
				else
				{
					if (!isNone())
					{
						throw Err.errM(this);
					}
				}
			}
		}
		public override string ToString()
		{
			string result;
			if (isComputed())
			{
				// Wraps the payload's own text, e.g. a computed datum prints as computed( followed
				// by the ColPct's string and ).
				result = new StringBuffer().append(new StringBuffer().append("computed(").append(this.asComputed()).ToString()).append(")").ToString();
			}
			else
			{
				if (isMinimum())
				{
					result = new StringBuffer().append(new StringBuffer().append("minimum(").append(this.asMinimum()).ToString()).append(")").ToString();
				}
				else
				{
					if (isNone())
					{
						result = "none";
					}
					else
					{
						throw SchemaException.err();
					}
				}
			}
			return result;
		}
		/** Returns whether this equals obj & obj's dynamic type is the same */
		public virtual bool eq(ColPctOrMin obj)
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
					// Needs the same tag and equal payloads; the null test lets two none data
					// match, while computed and minimum data differ by tag alone.
					result = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
				}
			}
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is ColPctOrMin && this.eq((ColPctOrMin)obj);
			return result;
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag-dependent seed: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523, tag 2
				// gives 2*(2-79)+1601 = 1447; the payload hash is then XORed in, or TYPE_HASH for
				// the null payload of none.
				int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    System.Object inner = value;
                    result ^= (inner is string ? StringImpl.hashCode((string)inner) : inner.GetHashCode());
                }
				else
					result ^= TYPE_HASH;
				// Zero marks the cache as empty, so a result of 0 is stored as TYPE_HASH to keep
				// it from being recomputed on each call.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy from base.MemberwiseClone shares the payload reference and carries
			// over the cached hash.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}
