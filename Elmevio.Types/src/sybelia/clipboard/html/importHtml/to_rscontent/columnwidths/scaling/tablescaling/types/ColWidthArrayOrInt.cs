/*
 * Holds one of two immutable cases: a ColWidthArray or an int index. createColWidthArray and
 * createIndex set a tag of 0 or 1 with a non-null payload, and the int is boxed as a
 * java.lang.Integer so both cases fit the same object field. Readers test isColWidthArray or
 * isIndex and then call the matching as method, which rechecks the tag before casting or unboxing.
 * Equality compares tag and payload, and the hash is computed once and cached.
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
 * ColWidthArrayOrInt
 *    colWidthArray(ColWidthArray)
 *    index(int)
 * </pre>
 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWidthArrayOrInt : ImmObject
	{
		private const int TYPE_HASH = 354950425;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private ColWidthArrayOrInt(int variant, System.Object value)
		{
			hash = 0;
			// A null payload is refused, so both cases carry data and this type has no none case.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/** Create colWidthArray variant */
		public static ColWidthArrayOrInt createColWidthArray(ColWidthArray value)
		{
			ColWidthArrayOrInt result = new ColWidthArrayOrInt(0, value);
			return result;
		}
		/** Create index variant */
		public static ColWidthArrayOrInt createIndex(int value)
		{
			// Boxes the int so it fits the Object field; e.g. createIndex(3) stores tag 1 with
			// Integer 3, which ToString shows as index(3).
			ColWidthArrayOrInt result = new ColWidthArrayOrInt(1, new java.lang.Integer(value));
			return result;
		}
		/** Return true iff this datum is a(n) colWidthArray */
		public virtual bool isColWidthArray()
		{
			bool result = variant == 0;
			return result;
		}
		/** Only if isColWidthArray returns true, FRETURN a ColWidthArray */
		public virtual ColWidthArray asColWidthArray()
		{
			SchemaException.ensure(isColWidthArray());
			ColWidthArray result = (ColWidthArray)value;
			return result;
		}
		/** Return true iff this datum is a(n) index */
		public virtual bool isIndex()
		{
			bool result = variant == 1;
			return result;
		}
		/** Only if isIndex returns true, FRETURN a int */
		public virtual int asIndex()
		{
			SchemaException.ensure(isIndex());
			// Unboxes with intValue; the ensure above keeps a ColWidthArray payload from reaching
			// this cast.
			int result = ((java.lang.Integer)value).intValue();
			return result;
		}
		/** Match this datum without unpacking any components */
		public virtual void match()
		{
			// Either tag passes with no action; any other tag reaches the Err.errM throw.
			if (isColWidthArray())
			{
			}
			else
			{
				if (!isIndex())
				{
					throw Err.errM(this);
				}
			}
		}
		/** Match this datum, unpacking all inner data */
		public virtual void matchUnpack()
		{
			if (isColWidthArray())
			{
				// Called only for its tag check and cast; the returned array is dropped.
				this.asColWidthArray();
			}
			else
			{
				if (isIndex())
				{
					this.asIndex();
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
			if (isColWidthArray())
			{
				result = new StringBuffer().append(new StringBuffer().append("colWidthArray(").append(this.asColWidthArray()).ToString()).append(")").ToString();
			}
			else
			{
				if (isIndex())
				{
					result = new StringBuffer().append(new StringBuffer().append("index(").append(this.asIndex()).ToString()).append(")").ToString();
				}
				else
				{
					throw SchemaException.err();
				}
			}
			return result;
		}
		/** Returns whether this equals obj & obj's dynamic type is the same */
		public virtual bool eq(ColWidthArrayOrInt obj)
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
					// Two index cases match when their boxed Integers are equal under Equals, and
					// an index never equals a colWidthArray case because the tags differ.
					result = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
				}
			}
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is ColWidthArrayOrInt && this.eq((ColWidthArrayOrInt)obj);
			return result;
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed is 1601 for tag 0 and 1*(1-79)+1601 = 1523 for tag 1, then XORed with the
				// payload's hash.
				int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    System.Object inner = value;
                    result ^= (inner is string ? StringImpl.hashCode((string)inner) : inner.GetHashCode());
                }
				else
					result ^= TYPE_HASH;
				// Zero means not yet computed, so a result of 0 is stored as TYPE_HASH instead and
				// the cache holds.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The copy is shallow: it shares the payload and keeps the cached hash.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}
