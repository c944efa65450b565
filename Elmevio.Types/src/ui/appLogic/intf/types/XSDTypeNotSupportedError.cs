/*
 * Holds one non-null type name string as an immutable value. create and setTypeName both check the
 * argument with SchemaException.ensure and return a newly built instance, never modifying an
 * existing one. Equality goes from Equals to eq to eqTypeName and compares the strings by content.
 * GetHashCode mixes the name into TYPE_HASH once and caches the result.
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
	public class XSDTypeNotSupportedError : ImmObject
	{
		private const int TYPE_HASH = -104935830;
		/// <summary>
		/// Lazily filled hash cache, where 0 marks it empty.
		/// </summary>
		private int hash;
		/// <summary>
		/// Written only by the constructor and kept non-null by the factory methods.
		/// </summary>
		private readonly System.String typeName;

		private XSDTypeNotSupportedError(System.String typeName)
		{
			this.hash = 0;
			this.typeName = typeName;
		}

		public static XSDTypeNotSupportedError create(System.String typeName)
		{
			SchemaException.ensure(typeName != null);
			XSDTypeNotSupportedError _obj = new XSDTypeNotSupportedError(typeName);
			return _obj;
		}

		public virtual System.String getTypeName()
		{
			System.String _typeName = this.typeName;
			return _typeName;
		}

		public virtual XSDTypeNotSupportedError setTypeName(System.String typeName)
		{
			SchemaException.ensure(typeName != null);
			XSDTypeNotSupportedError _obj = new XSDTypeNotSupportedError(typeName);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is XSDTypeNotSupportedError) && this.eq(((XSDTypeNotSupportedError) obj)));
			return result;
		}

		public virtual bool eq(XSDTypeNotSupportedError obj)
		{
			// eq(null) yields false, and comparing an object with itself yields true at once.
			bool result = (obj == null)?false:((this == obj)?true:(eqTypeName(this, obj)));
			return result;
		}

		private static bool eqTypeName(XSDTypeNotSupportedError o1, XSDTypeNotSupportedError o2)
		{
			System.String first = o1.getTypeName();
			System.String second = o2.getTypeName();
			// The null cases match only each other, though create rules nulls out.
			bool result = (first == null)? second == null : (second != null && StringImpl.equals(first, (object) second));
			return result;
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			// Produces text such as {typeName=abc}.
			sb.append("typeName=");
			sb.append(this.getTypeName());
			sb.append("}");
			System.String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (StringImpl.hashCode(this.typeName) + 2119075381);
				// If the mixed value is 0, the constant is kept instead, so the cache test above
				// keeps working.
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
