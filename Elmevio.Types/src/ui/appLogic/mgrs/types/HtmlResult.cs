/*
 * Reports how an HTML export ended. It is either OK, with no payload, or error, which carries a
 * non-null message string. createOK always returns the shared CONST_OK instance, and createError
 * builds a new object holding tag 1 and the message. Callers test with isOK/isError and read the
 * message with asError. Equality, the string form and the lazily cached hash all come from the tag
 * and the one payload field.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class HtmlResult : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash for OK, which has no payload, and used as the fallback when the
		/// computed hash is zero.
		/// </summary>
		private const  int TYPE_HASH = 22932424;
		private  int hash;

		/// <summary>
		/// Every OK result is this one instance, so eq's reference check settles OK compared with
		/// OK.
		/// </summary>
		private static  readonly elmevio.ui.appLogic.mgrs.types.HtmlResult CONST_OK = new elmevio.ui.appLogic.mgrs.types.HtmlResult(0);

		// variant labels:

		private  readonly int variant;

		// variant values:

		private  readonly object value;

		// constructors:

		private  HtmlResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			// Only OK leaves the payload null; eq and GetHashCode account for that.
			this.value = null;
		}

		private  HtmlResult(int variant, object value)
		{
			hash = 0;
			// An error must carry a message; null is rejected here, while an empty string is
			// allowed.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// factory methods:

		public static HtmlResult createOK()
		{
			elmevio.ui.appLogic.mgrs.types.HtmlResult result = elmevio.ui.appLogic.mgrs.types.HtmlResult.CONST_OK;
			return result;
		}

		public static HtmlResult createError(string value)
		{
			elmevio.ui.appLogic.mgrs.types.HtmlResult result = new elmevio.ui.appLogic.mgrs.types.HtmlResult(1, value);
			return result;
		}

		// properties, operators and methods:

		public virtual bool isOK()
		{
			return variant == 0;
		}

		public virtual bool isError()
		{
			return variant == 1;
		}

		public virtual string asError()
		{
			// Calling asError on OK fails this tag check instead of returning the null payload.
			schema.runtime.err.SchemaException.ensure(this.isError());
			string result = (string)this.value;
			return result;
		}

		// pattern matching:

		public virtual void match()
		{
			if (this.isOK())
			{
			}
			else if (!this.isError())
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isOK())
			{
			}
			else if (this.isError())
			{
				// Called only for its tag check and cast; the message is dropped.
				asError();
			}
			else
			{
				// Only a tag other than 0 or 1 reaches this throw.
				throw ocean.common.Err.errM(this);
			}
		}

		// string conversion:

		public override  string ToString()
		{
			if (this.isOK())
			{
				string result = "OK";
				return result;
			}
			else if (this.isError())
			{
				// An error with message x prints as error(x), and OK prints as the bare word OK.
				string result = @"error(" + asError() + @")";
				return result;
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		// equals:

		public virtual bool eq(elmevio.ui.appLogic.mgrs.types.HtmlResult obj)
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
				// Messages are compared by value through the static Object.Equals, which also
				// treats the two null payloads of OK as equal.
				return false;
			}
			else
			{
				return true;
			}
		}

		public override  bool Equals(object obj)
		{
			if (!(obj is elmevio.ui.appLogic.mgrs.types.HtmlResult) || !eq((elmevio.ui.appLogic.mgrs.types.HtmlResult)obj))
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
				// Example: OK is tag 0, so 0*(0-79)+1601 = 1601, then XORed with TYPE_HASH; an
				// error is tag 1, so 1523, then XORed with the string hash.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// A string payload is hashed with the runtime's StringImpl.hashCode rather
					// than String.GetHashCode.
					hash ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				// Zero marks "not computed", so a real zero becomes TYPE_HASH.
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
			// The runtime clone call runs before the shallow copy so that any exception it raises
			// prevents it; the copy shares the message and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
