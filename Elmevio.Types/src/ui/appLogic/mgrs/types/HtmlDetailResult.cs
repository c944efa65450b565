/*
 * Reports how an HTML detail export ended. It has one success variant, OK, and four error
 * variants: file save, directory create, image save and chart save. Each error carries a non-null
 * string message. The OK result is one shared instance, and each error factory builds a new object
 * holding its tag (1 to 4) and the message. Callers branch with the is methods and read the
 * message with the matching as method, which checks the tag before casting. Equality needs both
 * the same tag and equal text, and the hash is computed lazily and cached.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class HtmlDetailResult : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash for OK, which has no payload, and used as the fallback when the
		/// computed hash is zero.
		/// </summary>
		private const  int TYPE_HASH = 435618617;
		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		private  int hash;

		/// <summary>
		/// Shared OK instance returned by every call to createOK, so all OK results are the same
		/// object.
		/// </summary>
		private static  readonly elmevio.ui.appLogic.mgrs.types.HtmlDetailResult CONST_OK = new elmevio.ui.appLogic.mgrs.types.HtmlDetailResult(0);

		// variant labels:

		private  readonly int variant;

		// variant values:

		private  readonly object value;

		// constructors:

		private  HtmlDetailResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			// OK carries no message, so value is null only for variant 0.
			this.value = null;
		}

		private  HtmlDetailResult(int variant, object value)
		{
			hash = 0;
			// The four error variants require a message, so null is rejected; an empty string
			// still passes.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// factory methods:

		public static HtmlDetailResult createOK()
		{
			elmevio.ui.appLogic.mgrs.types.HtmlDetailResult result = elmevio.ui.appLogic.mgrs.types.HtmlDetailResult.CONST_OK;
			return result;
		}

		public static HtmlDetailResult createFileSaveError(string value)
		{
			// Tags 1 to 4 pair one-to-one with the four error factories; the is/as methods test
			// the same numbers, so a renumbering must change both sides.
			elmevio.ui.appLogic.mgrs.types.HtmlDetailResult result = new elmevio.ui.appLogic.mgrs.types.HtmlDetailResult(1, value);
			return result;
		}

		public static HtmlDetailResult createDirCreateError(string value)
		{
			elmevio.ui.appLogic.mgrs.types.HtmlDetailResult result = new elmevio.ui.appLogic.mgrs.types.HtmlDetailResult(2, value);
			return result;
		}

		public static HtmlDetailResult createImageSaveError(string value)
		{
			elmevio.ui.appLogic.mgrs.types.HtmlDetailResult result = new elmevio.ui.appLogic.mgrs.types.HtmlDetailResult(3, value);
			return result;
		}

		public static HtmlDetailResult createChartSaveError(string value)
		{
			elmevio.ui.appLogic.mgrs.types.HtmlDetailResult result = new elmevio.ui.appLogic.mgrs.types.HtmlDetailResult(4, value);
			return result;
		}

		// properties, operators and methods:

		public virtual bool isOK()
		{
			return variant == 0;
		}

		public virtual bool isFileSaveError()
		{
			return variant == 1;
		}

		public virtual string asFileSaveError()
		{
			schema.runtime.err.SchemaException.ensure(this.isFileSaveError());
			// The cast is valid because the factories store only strings under tags 1 to 4.
			string result = (string)this.value;
			return result;
		}

		public virtual bool isDirCreateError()
		{
			return variant == 2;
		}

		public virtual string asDirCreateError()
		{
			// An accessor on the wrong variant fails this check, so for example asDirCreateError
			// on a file save error does not return the other kind's message.
			schema.runtime.err.SchemaException.ensure(this.isDirCreateError());
			string result = (string)this.value;
			return result;
		}

		public virtual bool isImageSaveError()
		{
			return variant == 3;
		}

		public virtual string asImageSaveError()
		{
			schema.runtime.err.SchemaException.ensure(this.isImageSaveError());
			string result = (string)this.value;
			return result;
		}

		public virtual bool isChartSaveError()
		{
			return variant == 4;
		}

		public virtual string asChartSaveError()
		{
			schema.runtime.err.SchemaException.ensure(this.isChartSaveError());
			string result = (string)this.value;
			return result;
		}

		// pattern matching:

		public virtual void match()
		{
			// All five tags pass without action; only an unknown tag reaches the throw.
			if (this.isOK())
			{
			}
			else if (this.isFileSaveError())
			{
			}
			else if (this.isDirCreateError())
			{
			}
			else if (this.isImageSaveError())
			{
			}
			else if (!this.isChartSaveError())
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isOK())
			{
			}
			else if (this.isFileSaveError())
			{
				// Each branch calls its accessor only to run the tag check and cast; the message
				// is dropped.
				asFileSaveError();
			}
			else if (this.isDirCreateError())
			{
				asDirCreateError();
			}
			else if (this.isImageSaveError())
			{
				asImageSaveError();
			}
			else if (this.isChartSaveError())
			{
				asChartSaveError();
			}
			else
			{
				// Only a tag outside 0 to 4 reaches this throw.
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
			else if (this.isFileSaveError())
			{
				// Each error prints its variant name wrapped around the message; a file save error
				// with message x prints fileSaveError(x).
				string result = @"fileSaveError(" + asFileSaveError() + @")";
				return result;
			}
			else if (this.isDirCreateError())
			{
				string result = @"dirCreateError(" + asDirCreateError() + @")";
				return result;
			}
			else if (this.isImageSaveError())
			{
				string result = @"imageSaveError(" + asImageSaveError() + @")";
				return result;
			}
			else if (this.isChartSaveError())
			{
				string result = @"chartSaveError(" + asChartSaveError() + @")";
				return result;
			}
			else
			{
				// Unreachable for objects built by the factories, since every tag 0 to 4 returns
				// above.
				throw schema.runtime.err.SchemaException.err();
			}
		}

		// equals:

		public virtual bool eq(elmevio.ui.appLogic.mgrs.types.HtmlDetailResult obj)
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
				// Two different error kinds with the same message are unequal, because the tag is
				// compared before the text.
				return false;
			}
			else if (!Object.Equals(value, obj.value))
			{
				// Messages are compared by string value through Object.Equals, not by reference.
				return false;
			}
			else
			{
				return true;
			}
		}

		public override  bool Equals(object obj)
		{
			if (!(obj is elmevio.ui.appLogic.mgrs.types.HtmlDetailResult) || !eq((elmevio.ui.appLogic.mgrs.types.HtmlDetailResult)obj))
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
				// Worked values: OK (0) gives 1601, file save (1) 1523, directory create (2)
				// 2*(2-79)+1601 = 1447, image save (3) 1373, and chart save (4) 1301; the payload
				// hash is then XORed in.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// String payloads are hashed with the runtime's StringImpl.hashCode instead of
					// String.GetHashCode.
					hash ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				// A computed zero would look uncomputed, so TYPE_HASH replaces it.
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
			// The runtime clone call runs first so that any exception it raises stops the copy;
			// the returned copy is shallow and keeps the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
