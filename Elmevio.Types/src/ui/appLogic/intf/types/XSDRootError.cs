/*
 * Pairs an expected string and a found string, both non-null, in an immutable value. create checks
 * both through SchemaException.ensure. setExpected and setFound each check only the new value and
 * copy the other field from the receiver into a new instance. eq requires both eqExpected and
 * eqFound to hold, and GetHashCode folds both strings into one cached value.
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
	public class XSDRootError : ImmObject
	{
		private const int TYPE_HASH = 286168989;
		private int hash;
		/// <summary>
		/// Both fields are written once in the constructor, and neither is null when built via
		/// create or the setters.
		/// </summary>
		private readonly System.String expected;
		private readonly System.String found;

		private XSDRootError(System.String expected, System.String found)
		{
			this.hash = 0;
			this.expected = expected;
			this.found = found;
		}

		public static XSDRootError create(System.String expected, System.String found)
		{
			// Each argument is checked separately, because the private constructor does no checks
			// itself.
			SchemaException.ensure(expected != null);
			SchemaException.ensure(found != null);
			XSDRootError _obj = new XSDRootError(expected, found);
			return _obj;
		}

		public virtual System.String getExpected()
		{
			System.String _expected = this.expected;
			return _expected;
		}

		public virtual System.String getFound()
		{
			System.String _found = this.found;
			return _found;
		}

		public virtual XSDRootError setExpected(System.String expected)
		{
			SchemaException.ensure(expected != null);
			// Keeps the current found value; only expected changes in the returned copy.
			XSDRootError _obj = new XSDRootError(expected, this.found);
			return _obj;
		}

		public virtual XSDRootError setFound(System.String found)
		{
			SchemaException.ensure(found != null);
			XSDRootError _obj = new XSDRootError(this.expected, found);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is XSDRootError) && this.eq(((XSDRootError) obj)));
			return result;
		}

		public virtual bool eq(XSDRootError obj)
		{
			// The && skips the found comparison once expected differs.
			bool result = (obj == null)?false:((this == obj)?true:((eqExpected(this, obj) && eqFound(this, obj))));
			return result;
		}

		private static bool eqExpected(XSDRootError o1, XSDRootError o2)
		{
			System.String first = o1.getExpected();
			System.String second = o2.getExpected();
			bool result = (first == null)? second == null : (second != null && StringImpl.equals(first, (object) second));
			return result;
		}

		private static bool eqFound(XSDRootError o1, XSDRootError o2)
		{
			System.String first = o1.getFound();
			System.String second = o2.getFound();
			// Same null-tolerant content comparison as eqExpected, applied to found.
			bool result = (first == null)? second == null : (second != null && StringImpl.equals(first, (object) second));
			return result;
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			// Output has the form {expected=a, found=b}.
			sb.append("{");
			sb.append("expected=");
			sb.append(this.getExpected());
			sb.append(", ");
			sb.append("found=");
			sb.append(this.getFound());
			sb.append("}");
			System.String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each field gets its own offset, so swapping expected and found usually changes
				// the hash.
				result ^= (StringImpl.hashCode(this.expected) + 859864072);
				result ^= (StringImpl.hashCode(this.found) + -1607670734);
				// A 0 result becomes TYPE_HASH, so that 0 keeps meaning not yet computed.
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
