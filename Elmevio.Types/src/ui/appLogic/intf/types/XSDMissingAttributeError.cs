/*
 * Carries one non-null name string as an immutable value. create and setName both pass the null
 * check to SchemaException.ensure and then call the private constructor, so a changed name always
 * means a new object. Two instances are equal when their names match by content. GetHashCode
 * derives a hash from TYPE_HASH and the name and caches it.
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
	public class XSDMissingAttributeError : ImmObject
	{
		private const int TYPE_HASH = 1579748009;
		private int hash;
		/// <summary>
		/// Only the constructor writes this, and it is non-null when built through create or
		/// setName.
		/// </summary>
		private readonly System.String name;

		private XSDMissingAttributeError(System.String name)
		{
			this.hash = 0;
			this.name = name;
		}

		public static XSDMissingAttributeError create(System.String name)
		{
			SchemaException.ensure(name != null);
			XSDMissingAttributeError _obj = new XSDMissingAttributeError(name);
			return _obj;
		}

		public virtual System.String getName()
		{
			System.String _name = this.name;
			return _name;
		}

		/// <summary>
		/// The receiver is left untouched, so callers must use the returned object.
		/// </summary>
		public virtual XSDMissingAttributeError setName(System.String name)
		{
			SchemaException.ensure(name != null);
			XSDMissingAttributeError _obj = new XSDMissingAttributeError(name);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is XSDMissingAttributeError) && this.eq(((XSDMissingAttributeError) obj)));
			return result;
		}

		public virtual bool eq(XSDMissingAttributeError obj)
		{
			// eq(null) is false, and eq(this) is true without reading the name.
			bool result = (obj == null)?false:((this == obj)?true:(eqName(this, obj)));
			return result;
		}

		private static bool eqName(XSDMissingAttributeError o1, XSDMissingAttributeError o2)
		{
			System.String first = o1.getName();
			System.String second = o2.getName();
			bool result = (first == null)? second == null : (second != null && StringImpl.equals(first, (object) second));
			return result;
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			// Output looks like {name=abc}.
			sb.append("name=");
			sb.append(this.getName());
			sb.append("}");
			System.String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			// The lazy check relies on the stored value never being 0, which the zero substitution
			// below ensures.
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (StringImpl.hashCode(this.name) + -605825061);
				hash = ((result == 0) ? TYPE_HASH : result);
			}

			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Shallow copy; the cached hash field is copied along with the name.
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
