/*
 * Holds the result of a parse as one of two immutable variants: ok carries a GroupItems, and fail
 * carries an int boxed as java.lang.Integer. The two static factories are the only way to build
 * one. Each instance stores a variant tag and one payload object, and isOk/asOk and isFail/asFail
 * read them back, with each accessor checking the tag before it casts. Equality compares the tag
 * first and then the payload, and the hash is computed lazily and cached in the only mutable
 * field.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class GroupItemsParseRes : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Used in place of a computed hash of zero; since this type's payload is never null, that
		/// is its only use here.
		/// </summary>
		private const  int TYPE_HASH = 1198099630;
		/// <summary>
		/// Zero means "not computed yet"; GetHashCode fills it in on its first call and reuses it
		/// afterwards.
		/// </summary>
		private  int hash;

		// variant labels:

		private  readonly int variant;

		// variant values:

		private  readonly object value;

		// constructors:

		private  GroupItemsParseRes(int variant, object value)
		{
			hash = 0;
			// Both variants carry a payload, so a null value is rejected here, at construction,
			// rather than at the accessor.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// factory methods:

		public static GroupItemsParseRes createOk(elmevio.odl.intf.types.query.GroupItems value)
		{
			GroupItemsParseRes result = new GroupItemsParseRes(0, value);
			return result;
		}

		public static GroupItemsParseRes createFail(int value)
		{
			// The int is boxed so that both variants fit the single object field; asFail unboxes
			// it again with intValue.
			GroupItemsParseRes result = new GroupItemsParseRes(1, new java.lang.Integer(value));
			return result;
		}

		// properties, operators and methods:

		public virtual bool isOk()
		{
			return variant == 0;
		}

		public virtual elmevio.odl.intf.types.query.GroupItems asOk()
		{
			// Calling asOk on a fail result fails this tag check instead of attempting the cast to
			// GroupItems.
			schema.runtime.err.SchemaException.ensure(this.isOk());
			elmevio.odl.intf.types.query.GroupItems result = (elmevio.odl.intf.types.query.GroupItems)this.value;
			return result;
		}

		public virtual bool isFail()
		{
			return variant == 1;
		}

		public virtual int asFail()
		{
			schema.runtime.err.SchemaException.ensure(this.isFail());
			int result = ((java.lang.Integer)this.value).intValue();
			return result;
		}

		// pattern matching:

		public virtual void match()
		{
			if (this.isOk())
			{
			}
			else if (!this.isFail())
			{
				// Reached only for a tag other than 0 or 1, and the factories produce only those
				// two.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isOk())
			{
				// The accessor is called only for its tag check and cast; the returned payload is
				// dropped.
				asOk();
			}
			else if (this.isFail())
			{
				asFail();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		// string conversion:

		public override  string ToString()
		{
			if (this.isOk())
			{
				// The payload's own ToString fills the parentheses, so a fail result with code 3
				// prints as fail(3).
				string result = @"ok(" + asOk() + @")";
				return result;
			}
			else if (this.isFail())
			{
				string result = @"fail(" + asFail() + @")";
				return result;
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		// equals:

		public virtual bool eq(GroupItemsParseRes obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else if (variant != obj.variant)
			{
				return false;
			}
			else if (!Object.Equals(value, obj.value))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public override  bool Equals(object obj)
		{
			if (!(obj is GroupItemsParseRes) || !eq((GroupItemsParseRes)obj))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		// hashing:

		public override  int GetHashCode()
		{
			if (hash == 0)
			{
				// Worked values: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
				// 1*(1-79)+1601 = 1523; the payload's hash is then XORed in.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					hash ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				// Zero is the "not computed" marker, so a real result of zero is replaced by
				// TYPE_HASH; otherwise the hash would be recomputed on every call.
				if (hash == 0)
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		{
			// The runtime clone call runs first, so any exception it raises stops the copy; the
			// copy that is returned is shallow and shares the payload and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
