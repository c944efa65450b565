/*
 * Holds a single non-null element string as an immutable value and gives it value semantics.
 * create and setElem both check the string through SchemaException.ensure and build a fresh
 * instance, so no instance changes after construction. Equals, eq and eqElem compare by string
 * contents. GetHashCode caches a hash seeded with a per-class constant.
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
	public class XSDElemNotHereError : ImmObject
	{
		private const int TYPE_HASH = -1062100387;
		/// <summary>
		/// Cached hash. 0 means not yet computed, because GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly System.String elem;

		private XSDElemNotHereError(System.String elem)
		{
			this.hash = 0;
			this.elem = elem;
		}

		public static XSDElemNotHereError create(System.String elem)
		{
			SchemaException.ensure(elem != null);
			XSDElemNotHereError _obj = new XSDElemNotHereError(elem);
			return _obj;
		}

		public virtual System.String getElem()
		{
			System.String _elem = this.elem;
			return _elem;
		}

		/// <summary>
		/// Returns a new instance; the receiver keeps its old string.
		/// </summary>
		public virtual XSDElemNotHereError setElem(System.String elem)
		{
			SchemaException.ensure(elem != null);
			XSDElemNotHereError _obj = new XSDElemNotHereError(elem);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is XSDElemNotHereError) && this.eq(((XSDElemNotHereError) obj)));
			return result;
		}

		public virtual bool eq(XSDElemNotHereError obj)
		{
			// A reference match short-circuits before the string comparison, and null is never
			// equal.
			bool result = (obj == null)?false:((this == obj)?true:(eqElem(this, obj)));
			return result;
		}

		private static bool eqElem(XSDElemNotHereError o1, XSDElemNotHereError o2)
		{
			System.String first = o1.getElem();
			System.String second = o2.getElem();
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
				result ^= (StringImpl.hashCode(this.elem) + -606082849);
				// If the XOR comes out 0, TYPE_HASH is stored instead, so the cache never looks
				// empty and is not recomputed on every call.
				hash = ((result == 0) ? TYPE_HASH : result);
			}

			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The copy is shallow and carries the already cached hash with it.
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
