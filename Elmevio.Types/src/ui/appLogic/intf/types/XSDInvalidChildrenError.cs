/*
 * Wraps one non-null element string as an immutable value object. create checks the argument
 * through SchemaException.ensure before the private constructor runs, and setElem builds a
 * replacement rather than editing the receiver. Equality runs from Equals to eq to eqElem and
 * compares string contents. GetHashCode computes its value once and keeps it in the hash field.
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
	public class XSDInvalidChildrenError : ImmObject
	{
		private const int TYPE_HASH = -956797733;
		private int hash;
		/// <summary>
		/// Set only by the constructor; create and setElem keep it non-null.
		/// </summary>
		private readonly System.String elem;

		private XSDInvalidChildrenError(System.String elem)
		{
			this.hash = 0;
			this.elem = elem;
		}

		public static XSDInvalidChildrenError create(System.String elem)
		{
			SchemaException.ensure(elem != null);
			XSDInvalidChildrenError _obj = new XSDInvalidChildrenError(elem);
			return _obj;
		}

		public virtual System.String getElem()
		{
			System.String _elem = this.elem;
			return _elem;
		}

		public virtual XSDInvalidChildrenError setElem(System.String elem)
		{
			SchemaException.ensure(elem != null);
			XSDInvalidChildrenError _obj = new XSDInvalidChildrenError(elem);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is XSDInvalidChildrenError) && this.eq(((XSDInvalidChildrenError) obj)));
			return result;
		}

		public virtual bool eq(XSDInvalidChildrenError obj)
		{
			// Null is unequal and the same reference is equal without comparing; anything else
			// falls through to eqElem.
			bool result = (obj == null)?false:((this == obj)?true:(eqElem(this, obj)));
			return result;
		}

		private static bool eqElem(XSDInvalidChildrenError o1, XSDInvalidChildrenError o2)
		{
			System.String first = o1.getElem();
			System.String second = o2.getElem();
			// The null branches keep the comparison total, even though create never lets a null
			// in.
			bool result = (first == null)? second == null : (second != null && StringImpl.equals(first, (object) second));
			return result;
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			// Produces text such as {elem=abc}.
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
				// A computed 0 is swapped for TYPE_HASH, which keeps 0 free as the
				// not-yet-computed marker.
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
