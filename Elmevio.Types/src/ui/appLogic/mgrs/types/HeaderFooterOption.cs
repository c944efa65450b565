/*
 * Represents an optional HeaderFooterModify. Variant 0 wraps a non-null value, and variant 1 is
 * the empty none case. createNone always returns the one shared CONST_NONE instance, while
 * createValue builds a new object on every call. Callers test with isValue or isNone and unpack
 * with asValue, which checks the tag again. Equality, the string form and the lazily cached hash
 * all work from the tag and the single payload field.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class HeaderFooterOption : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Mixed into the hash in place of a payload hash for none, and also used as the fallback
		/// when the computed hash is zero.
		/// </summary>
		private const  int TYPE_HASH = -586952387;
		private  int hash;

		/// <summary>
		/// Static singleton for none; because eq tests reference identity first, comparing two none
		/// results returns true at that step.
		/// </summary>
		private static  readonly elmevio.ui.appLogic.mgrs.types.HeaderFooterOption CONST_NONE = new elmevio.ui.appLogic.mgrs.types.HeaderFooterOption(1);

		// variant labels:

		private  readonly int variant;

		// variant values:

		private  readonly object value;

		// constructors:

		private  HeaderFooterOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			// A variant without a payload leaves value null; eq and GetHashCode both allow for
			// that.
			this.value = null;
		}

		private  HeaderFooterOption(int variant, object value)
		{
			hash = 0;
			// Payload variants must not be null, so when isValue is true, asValue always returns a
			// value.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// factory methods:

		public static HeaderFooterOption createValue(elmevio.logic.intf.types.HeaderFooterModify value)
		{
			elmevio.ui.appLogic.mgrs.types.HeaderFooterOption result = new elmevio.ui.appLogic.mgrs.types.HeaderFooterOption(0, value);
			return result;
		}

		public static HeaderFooterOption createNone()
		{
			elmevio.ui.appLogic.mgrs.types.HeaderFooterOption result = elmevio.ui.appLogic.mgrs.types.HeaderFooterOption.CONST_NONE;
			return result;
		}

		// properties, operators and methods:

		public virtual bool isValue()
		{
			return variant == 0;
		}

		public virtual elmevio.logic.intf.types.HeaderFooterModify asValue()
		{
			// Calling asValue on none fails this tag check instead of returning null.
			schema.runtime.err.SchemaException.ensure(this.isValue());
			elmevio.logic.intf.types.HeaderFooterModify result = (elmevio.logic.intf.types.HeaderFooterModify)this.value;
			return result;
		}

		public virtual bool isNone()
		{
			return variant == 1;
		}

		// pattern matching:

		public virtual void match()
		{
			if (this.isValue())
			{
			}
			else if (!this.isNone())
			{
				// Only a tag other than 0 or 1 reaches this throw.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isValue())
			{
				asValue();
			}
			else if (!this.isNone())
			{
				// None has nothing to unpack, so it only has to pass the tag test; this throw is
				// for any other tag.
				throw ocean.common.Err.errM(this);
			}
		}

		// string conversion:

		public override  string ToString()
		{
			if (this.isValue())
			{
				string result = @"value(" + asValue() + @")";
				return result;
			}
			else if (this.isNone())
			{
				// None has no payload, so its text is the bare word, while a value prints as
				// value(...) using the payload's ToString.
				string result = "none";
				return result;
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		// equals:

		public virtual bool eq(elmevio.ui.appLogic.mgrs.types.HeaderFooterOption obj)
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
				// Reached when the payloads differ; the static Object.Equals treats two nulls as
				// equal, so none compared with none never lands here.
				return false;
			}
			else
			{
				return true;
			}
		}

		public override  bool Equals(object obj)
		{
			if (!(obj is elmevio.ui.appLogic.mgrs.types.HeaderFooterOption) || !eq((elmevio.ui.appLogic.mgrs.types.HeaderFooterOption)obj))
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
				// Example: none is variant 1, so 1*(1-79)+1601 = 1523; with no payload, TYPE_HASH
				// is then XORed in instead of a payload hash.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					hash ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				// A real result of zero would look uncomputed, so TYPE_HASH is used instead.
				if (hash == 0)
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual  object MemberwiseClone()
		{
			// The runtime clone call comes first so that any exception it raises stops the copy;
			// base.MemberwiseClone then makes a shallow copy that shares the payload and the
			// cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
