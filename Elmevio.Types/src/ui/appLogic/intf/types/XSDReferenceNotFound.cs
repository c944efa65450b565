/*
 * Wraps one non-null name string as an immutable value. create and setName check the name with
 * SchemaException.ensure and hand it to the private constructor, the only way instances are made.
 * Equals, eq and eqName compare names by content. GetHashCode computes a hash from TYPE_HASH and
 * the name once and then reuses it.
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
	public class XSDReferenceNotFound : ImmObject
	{
		private const int TYPE_HASH = -720592079;
		private int hash;
		/// <summary>
		/// Readonly, and set once by the constructor.
		/// </summary>
		private readonly System.String name;

		private XSDReferenceNotFound(System.String name)
		{
			this.hash = 0;
			this.name = name;
		}

		public static XSDReferenceNotFound create(System.String name)
		{
			SchemaException.ensure(name != null);
			XSDReferenceNotFound _obj = new XSDReferenceNotFound(name);
			return _obj;
		}

		public virtual System.String getName()
		{
			System.String _name = this.name;
			return _name;
		}

		/// <summary>
		/// Returns a new object; the receiver's name stays as it was.
		/// </summary>
		public virtual XSDReferenceNotFound setName(System.String name)
		{
			SchemaException.ensure(name != null);
			XSDReferenceNotFound _obj = new XSDReferenceNotFound(name);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			// The is-test rejects null and other types before eq runs.
			bool result = ((obj is XSDReferenceNotFound) && this.eq(((XSDReferenceNotFound) obj)));
			return result;
		}

		public virtual bool eq(XSDReferenceNotFound obj)
		{
			bool result = (obj == null)?false:((this == obj)?true:(eqName(this, obj)));
			return result;
		}

		private static bool eqName(XSDReferenceNotFound o1, XSDReferenceNotFound o2)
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
			sb.append("name=");
			// Gives text such as {name=abc}.
			sb.append(this.getName());
			sb.append("}");
			System.String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// XSDMissingAttributeError adds the same offset, so for an equal name only
				// TYPE_HASH separates the two hashes.
				result ^= (StringImpl.hashCode(this.name) + -605825061);
				hash = ((result == 0) ? TYPE_HASH : result);
			}

			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Copies both fields shallowly, including any cached hash.
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
