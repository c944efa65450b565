/*
 * Holds the outcome of a header/footer style lookup. Either the result is error, with no payload,
 * or it is result, which carries a non-null HeaderFooterStyle. Unlike the option type beside it,
 * the empty case here is variant 0 and the payload case is variant 1. createError always returns
 * the shared CONST_ERROR instance, and createResult allocates a new object. Callers branch on
 * isError/isResult and read the style through asResult. Equality and a lazily cached hash are
 * built from the tag and the one payload field.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class HeaderFooterStyleResult : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash in place of a payload hash for error, and used as the fallback when
		/// the computed hash is zero.
		/// </summary>
		private const  int TYPE_HASH = -528482970;
		private  int hash;

		/// <summary>
		/// The only error instance ever handed out, so all error results are the same object and
		/// pass eq's reference check.
		/// </summary>
		private static  readonly elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult CONST_ERROR = new elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult(0);

		// variant labels:

		private  readonly int variant;

		// variant values:

		private  readonly object value;

		// constructors:

		private  HeaderFooterStyleResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			// Error has no payload, so value stays null; eq and GetHashCode both handle that case.
			this.value = null;
		}

		private  HeaderFooterStyleResult(int variant, object value)
		{
			hash = 0;
			// Only the result variant comes through here, and it must carry a style.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// factory methods:

		public static HeaderFooterStyleResult createError()
		{
			elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult result = elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult.CONST_ERROR;
			return result;
		}

		public static HeaderFooterStyleResult createResult(elmevio.logic.intf.types.HeaderFooterStyle value)
		{
			// Variant 1 must agree with isResult and asResult below; the three change together.
			elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult result = new elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult(1, value);
			return result;
		}

		public virtual bool isError()
		{
			return variant == 0;
		}

		public virtual bool isResult()
		{
			return variant == 1;
		}

		public virtual elmevio.logic.intf.types.HeaderFooterStyle asResult()
		{
			// Calling asResult on an error fails this check instead of casting a null payload.
			schema.runtime.err.SchemaException.ensure(this.isResult());
			elmevio.logic.intf.types.HeaderFooterStyle result = (elmevio.logic.intf.types.HeaderFooterStyle)this.value;
			return result;
		}

		// pattern matching:

		public virtual void match()
		{
			if (this.isError())
			{
			}
			else if (!this.isResult())
			{
				// Only a tag other than 0 or 1 reaches this throw.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isError())
			{
			}
			else if (this.isResult())
			{
				// Called only for its tag check and cast; the style it returns is dropped.
				asResult();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		// string conversion:

		public override  string ToString()
		{
			if (this.isError())
			{
				// Error prints as a bare word because it has no payload, while a result prints as
				// result(...) using the style's ToString.
				string result = "error";
				return result;
			}
			else if (this.isResult())
			{
				string result = @"result(" + asResult() + @")";
				return result;
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		// equals:

		public virtual bool eq(elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult obj)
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
				// The static Object.Equals counts two null payloads as equal, so two errors never
				// reach this branch.
				return false;
			}
			else
			{
				return true;
			}
		}

		public override  bool Equals(object obj)
		{
			if (!(obj is elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult) || !eq((elmevio.ui.appLogic.mgrs.types.HeaderFooterStyleResult)obj))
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
				// Example: error is variant 0, so the hash starts at 1601 and is XORed with
				// TYPE_HASH because there is no payload; result is variant 1, so it starts at 1523
				// and is XORed with the style's hash.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					hash ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				// Zero marks "not computed", so a genuine zero is replaced by TYPE_HASH.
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
			// The runtime clone call runs before the copy so that any exception it raises prevents
			// it; the copy is shallow, sharing the payload and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
