/*
 * Holds an immutable kerning entry that pairs two required strings, first and second, with
 * optional Integer offsets x and y. create and setFirst/setSecond reject null names, while setX
 * and setY accept null to clear an offset. Each setter returns a new instance. Equality compares
 * the four fields with null-aware rules, and the hash is computed once and cached.
 */
namespace elmevio.pdfgenerator.types
{
	using System;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using Integer = java.lang.Integer;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AFMKernPair : ImmObject
	{
		private const int TYPE_HASH = 1229300216;
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly String first;
		private readonly String second;
		/// <summary>
		/// Either offset may be null, so tryGetX and tryGetY can return null.
		/// </summary>
		private readonly Integer x;
		private readonly Integer y;
		private AFMKernPair(String first, String second, Integer x, Integer y)
		{
			this.hash = 0;
			this.first = first;
			this.second = second;
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// first and second must be non-null, or the ensure checks fail before construction;
		/// xOrNull and yOrNull may be null.
		/// </summary>
		public static AFMKernPair create(String first, String second, Integer xOrNull, Integer yOrNull)
		{
			SchemaException.ensure(first != null);
			SchemaException.ensure(second != null);
			AFMKernPair that = new AFMKernPair(first, second, xOrNull, yOrNull);
			return that;
		}

		public virtual String getFirst()
		{
			String res = this.first;
			return res;
		}

		public virtual String getSecond()
		{
			String res = this.second;
			return res;
		}

		public virtual Integer tryGetX()
		{
			Integer res = this.x;
			return res;
		}

		public virtual Integer tryGetY()
		{
			Integer res = this.y;
			return res;
		}

		/// <summary>
		/// Keeps the non-null invariant for first; the returned copy keeps second, x and y.
		/// </summary>
		public virtual AFMKernPair setFirst(String first)
		{
			SchemaException.ensure(first != null);
			AFMKernPair that = new AFMKernPair(first, this.second, this.x, this.y);
			return that;
		}

		public virtual AFMKernPair setSecond(String second)
		{
			SchemaException.ensure(second != null);
			AFMKernPair that = new AFMKernPair(this.first, second, this.x, this.y);
			return that;
		}

		/// <summary>
		/// Passing null removes the x offset in the copy, and no check is applied.
		/// </summary>
		public virtual AFMKernPair setX(Integer xOrNull)
		{
			AFMKernPair that = new AFMKernPair(this.first, this.second, xOrNull, this.y);
			return that;
		}

		public virtual AFMKernPair setY(Integer yOrNull)
		{
			AFMKernPair that = new AFMKernPair(this.first, this.second, this.x, yOrNull);
			return that;
		}

		public override bool Equals(Object obj)
		{
			bool res = obj is AFMKernPair && this.eq((AFMKernPair)obj);
			return res;
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise first, second, x and y are
		/// compared in order, stopping at the first difference.
		/// </summary>
		public virtual bool eq(AFMKernPair obj)
		{
			bool res;
			if (obj == null)
			{
				res = false;
			}
			else if (this == obj)
			{
				res = true;
			}
			else
			{
				res = eqFirst(this, obj) && eqSecond(this, obj) && eqX(this, obj) && eqY(this, obj);
			}

			return res;
		}

		/// <summary>
		/// The null branches cannot be taken for first and second, since construction rejects null,
		/// but the same helper shape handles them. Strings are compared by content through
		/// StringImpl.equals.
		/// </summary>
		private static bool eqFirst(AFMKernPair o1, AFMKernPair o2)
		{
			String p = o1.getFirst();
			String q = o2.getFirst();
			bool res = p == null ? q == null : q != null && com.ms.vjsharp.lang.StringImpl.equals(p, q);
			return res;
		}

		private static bool eqSecond(AFMKernPair o1, AFMKernPair o2)
		{
			String p = o1.getSecond();
			String q = o2.getSecond();
			bool res = p == null ? q == null : q != null && com.ms.vjsharp.lang.StringImpl.equals(p, q);
			return res;
		}

		/// <summary>
		/// Two null offsets count as equal; null against a number is unequal; two numbers are
		/// compared with Integer.Equals.
		/// </summary>
		private static bool eqX(AFMKernPair o1, AFMKernPair o2)
		{
			Integer p = o1.tryGetX();
			Integer q = o2.tryGetX();
			bool res = p == null ? q == null : q != null && p.Equals(q);
			return res;
		}

		private static bool eqY(AFMKernPair o1, AFMKernPair o2)
		{
			Integer p = o1.tryGetY();
			Integer q = o2.tryGetY();
			bool res = p == null ? q == null : q != null && p.Equals(q);
			return res;
		}

		/// <summary>
		/// A missing offset prints as the text null, e.g. "{first=A, second=V, x=-80, y=null}".
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("first=");
			buf.Append(this.getFirst());
			buf.Append(", ");
			buf.Append("second=");
			buf.Append(this.getSecond());
			buf.Append(", ");
			buf.Append("x=");
			buf.Append((Object)this.tryGetX() ?? "null");
			buf.Append(", ");
			buf.Append("y=");
			buf.Append((Object)this.tryGetY() ?? "null");
			buf.Append("}");
			string res = buf.ToString();
			return res;
		}

		/// <summary>
		/// first and second are hashed directly because they are never null. A null x or y
		/// contributes only its offset constant. A result of 0 is replaced by TYPE_HASH so the
		/// cache test still treats it as set.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.first) + -1607852192);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.second) + 2064223684);
				h = h ^ ((this.x != null ? this.x.GetHashCode() + -874699480 : -874699480));
				h = h ^ ((this.y != null ? this.y.GetHashCode() + -874699479 : -874699479));
				this.hash = h != 0 ? h : TYPE_HASH;
			}

			return this.hash;
		}

		/// <summary>
		/// Shallow copy that shares the strings, offsets and cached hash with the original.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	} // end of class: AFMKernPair
} // end of namespace: elmevio.pdfgenerator.types
