/*
 * Keeps one non-null element string as an immutable value with content-based equality.
 * Construction goes through create, which checks the string with SchemaException.ensure, and
 * setElem returns a fresh instance the same way. Equals narrows the type and hands off to eq,
 * which uses eqElem for the content check. GetHashCode caches its result in hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XSDNotSupportedElemError : ImmObject
	{
		private const int TYPE_HASH = -1391325771;
		/// <summary>
		/// 0 here means the hash has not been computed yet.
		/// </summary>
		private int hash;
		private readonly System.String elem;

		private XSDNotSupportedElemError(System.String elem)
		{
			this.hash = 0;
			this.elem = elem;
		}

		public static XSDNotSupportedElemError create(System.String elem)
		{
			// The private constructor does no checking, so this is the only guard on elem.
			SchemaException.ensure(elem != null);
			XSDNotSupportedElemError _obj = new XSDNotSupportedElemError(elem);
			return _obj;
		}

		public virtual System.String getElem()
		{
			System.String _elem = this.elem;
			return _elem;
		}

		public virtual XSDNotSupportedElemError setElem(System.String elem)
		{
			SchemaException.ensure(elem != null);
			XSDNotSupportedElemError _obj = new XSDNotSupportedElemError(elem);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is XSDNotSupportedElemError) && this.eq(((XSDNotSupportedElemError) obj)));
			return result;
		}

		public virtual bool eq(XSDNotSupportedElemError obj)
		{
			// The reference test lets an object equal itself without a string comparison.
			bool result = (obj == null)?false:((this == obj)?true:(eqElem(this, obj)));
			return result;
		}

		private static bool eqElem(XSDNotSupportedElemError o1, XSDNotSupportedElemError o2)
		{
			System.String first = o1.getElem();
			System.String second = o2.getElem();
			// Compares by contents through StringImpl.equals rather than by reference.
			bool result = (first == null)? second == null : (second != null && StringImpl.equals(first, (object) second));
			return result;
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("elem=");
			sb.append(this.getElem());
			sb.append("}");
			System.String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// TYPE_HASH seeds the value, so an equal elem in XSDElemNotHereError, which adds
				// the same offset, still hashes differently.
				result ^= (StringImpl.hashCode(this.elem) + -606082849);
				// Storing TYPE_HASH on a 0 result keeps the cache from being recomputed on each
				// call.
				hash = ((result == 0) ? TYPE_HASH : result);
			}

			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
