/*
 * Holds an immutable pair of an int width and a non-null text, made through create and changed
 * only by setters that return new instances. Equality checks width and then text, and ToString
 * prints both. The hash is computed once on first request and kept in the only non-readonly field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using BrateTec.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace BrateTec.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Header : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;
		private readonly int width;
		private readonly string text;

		private const int TYPE_HASH = -2137403731;

		private Header(int width, string text)
		{
			this.hash = 0;
			this.width = width;
			this.text = text;
		}

		/// <summary>
		/// Text must be non-null, checked through SchemaException.ensure; any width, including a
		/// negative one, is accepted.
		/// </summary>
		public static Header create(int width, string text)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(text != null);
			Header obj;
			obj = new Header(width, text);
			return obj;
		}

		public virtual int getWidth()
		{
			int result;
			result = this.width;
			return result;
		}

		public virtual string getText()
		{
			string result;
			result = this.text;
			return result;
		}

		public virtual Header setWidth(int width)
		{
			SchemaException.ensure(true);
			Header res;
			res = new Header(width, this.text);
			return res;
		}

		/// <summary>
		/// Returns a copy with the new text and the old width, leaving this instance unchanged; the
		/// same non-null check as create applies.
		/// </summary>
		public virtual Header setText(string text)
		{
			SchemaException.ensure(text != null);
			Header res;
			res = new Header(this.width, text);
			return res;
		}

		public override bool Equals(object obj)
		{
			bool result;
			result = obj is Header && this.eq((Header) obj);

			return result;
		}

		public virtual bool eq(Header obj)
		{
			bool result;
			result = (obj == null) ? false : ReferenceEquals(this, obj) ? true : (eqWidth(this, obj) && eqText(this, obj) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqWidth(Header o1, Header o2)
		{
			int v1;
			int v2;
			v1 = o1.getWidth();
			v2 = o2.getWidth();
			bool result;
			result = v1 == v2;
			return result;
		}

		private static bool eqText(Header o1, Header o2)
		{
			string v1;
			string v2;
			v1 = o1.getText();
			v2 = o2.getText();
			bool result;
			// Text is compared by content through StringImpl.equals, not by reference, so two
			// distinct strings with the same characters make the headers equal.
			result = (v1 == null) ? v2 == null : v2 == null ? false : (StringImpl.equals(v1, v2) ? 1 : 0) != 0;
			return result;
		}

		/// <summary>
		/// Produces text like {width=120, text=Name}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer b;
			b = new StringBuffer();
			b.append("{");
			b.append("width=");
			b.append(this.getWidth());
			b.append(", ");
			b.append("text=");
			b.append(this.getText());
			b.append("}");
			string result;
			result = b.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int result;
			if (this.hash == 0)
			{
				int h;
				h = TYPE_HASH;
				h ^= this.width + -1592165770;
				h ^= StringImpl.hashCode(this.text) + -605642115;
				// A mixed result of 0 is swapped for TYPE_HASH so a cached 0 keeps meaning not
				// computed; the additions wrap on overflow.
				this.hash = (h != 0) ? h : TYPE_HASH;
			}

			result = this.hash;
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result;
			result = base.MemberwiseClone();
			return result;
		}
	}
}
