/*
 * Holds one of three immutable cases for a column width: computed or minimum, both carrying a
 * ColWidth, or none with no payload. Because computed and minimum share a payload type, the tag
 * set by createComputed (0) or createMinimum (1) is all that tells them apart, and the is and as
 * methods read it. createNone returns a shared instance tagged 2. eq and GetHashCode combine tag
 * and payload, and the hash is cached after the first call.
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
 * ColWidthOrMin
 *    computed(ColWidth)
 *    minimum(ColWidth)
 * </pre>
 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWidthOrMin : ImmObject
	{
		private const int TYPE_HASH = -1440584503;
		private int hash;
		/// <summary>
		/// Shared none datum built without a payload; every createNone call returns this same
		/// object.
		/// </summary>
		private static readonly ColWidthOrMin CONST_NONE = new ColWidthOrMin(2);
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Used for CONST_NONE; value stays null, which eq and GetHashCode handle as the none case.
		/// </summary>
		private ColWidthOrMin(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ColWidthOrMin(int variant, System.Object value)
		{
			hash = 0;
			// Payload cases must carry a ColWidth, leaving null to the none case.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/** Create computed variant */
		public static ColWidthOrMin createComputed(ColWidth value)
		{
			ColWidthOrMin result = new ColWidthOrMin(0, value);
			return result;
		}
		/** Create minimum variant */
		public static ColWidthOrMin createMinimum(ColWidth value)
		{
			ColWidthOrMin result = new ColWidthOrMin(1, value);
			return result;
		}
		public static ColWidthOrMin createNone()
		{
			ColWidthOrMin result = CONST_NONE;
			return result;
		}
		/** Return true iff this datum is a(n) computed */
		public virtual bool isComputed()
		{
			bool result = variant == 0;
			return result;
		}
		/** Only if isComputed returns true, FRETURN a ColWidth */
		public virtual ColWidth asComputed()
		{
			// The tag check is what separates this from asMinimum, since the same cast would
			// succeed on either case's ColWidth.
			SchemaException.ensure(isComputed());
			ColWidth result = (ColWidth)value;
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
			// Without this check a computed datum could be read as a minimum, because the cast
			// alone cannot tell the two apart.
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
			if (isComputed())
			{
			}
			else
			{
				// Minimum and none pass too; a tag outside 0, 1 and 2 reaches the throw.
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
					// None has no payload to unpack, so it passes without a call.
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
						// None prints as the bare word none, with no parentheses.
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
		public virtual bool eq(ColWidthOrMin obj)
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
					// computed(w) and minimum(w) with the same ColWidth are unequal, because the
					// tags differ even when value.Equals holds.
					result = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
				}
			}
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is ColWidthOrMin && this.eq((ColWidthOrMin)obj);
			return result;
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tags give seeds 1601, 1523 and 1447; e.g. for a payload hash h, computed(w)
				// hashes as 1601 ^ h and minimum(w) as 1523 ^ h, while none uses 1447 ^ TYPE_HASH.
				int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    System.Object inner = value;
                    result ^= (inner is string ? StringImpl.hashCode((string)inner) : inner.GetHashCode());
                }
				else
					result ^= TYPE_HASH;
				// A zero result is swapped for TYPE_HASH, since zero in the field signals that no
				// hash has been computed yet.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the payload reference and cached hash carry over.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}
