/*
 * Holds an immutable pair of non-null strings, succ and name. create and both setters enforce the
 * non-null rule, and each setter returns a new instance, leaving the receiver unchanged. Equality
 * compares both strings by content, and the hash combines their string hashes once and then caches
 * the result.
 */
namespace elmevio.pdfgenerator.types
{
	using System;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AFMLigature : ImmObject
	{
		private const int TYPE_HASH = 1901323507;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly String succ;
		private readonly String name;
		private AFMLigature(String succ, String name)
		{
			this.hash = 0;
			this.succ = succ;
			this.name = name;
		}

		/// <summary>
		/// Both arguments must be non-null, or the ensure checks fail and no object is built.
		/// </summary>
		public static AFMLigature create(String succ, String name)
		{
			SchemaException.ensure(succ != null);
			SchemaException.ensure(name != null);
			AFMLigature that = new AFMLigature(succ, name);
			return that;
		}

		public virtual String getSucc()
		{
			String res = this.succ;
			return res;
		}

		public virtual String getName()
		{
			String res = this.name;
			return res;
		}

		/// <summary>
		/// Returns a copy with succ replaced and name kept; null is refused, so the invariant from
		/// create still holds.
		/// </summary>
		public virtual AFMLigature setSucc(String succ)
		{
			SchemaException.ensure(succ != null);
			AFMLigature that = new AFMLigature(succ, this.name);
			return that;
		}

		public virtual AFMLigature setName(String name)
		{
			SchemaException.ensure(name != null);
			AFMLigature that = new AFMLigature(this.succ, name);
			return that;
		}

		public override bool Equals(Object obj)
		{
			bool res = obj is AFMLigature && this.eq((AFMLigature)obj);
			return res;
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise succ is compared first and
		/// name only if succ matches.
		/// </summary>
		public virtual bool eq(AFMLigature obj)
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
				res = eqSucc(this, obj) && eqName(this, obj);
			}

			return res;
		}

		/// <summary>
		/// Compares by string content through StringImpl.equals, so two distinct string objects
		/// with the same text are equal.
		/// </summary>
		private static bool eqSucc(AFMLigature o1, AFMLigature o2)
		{
			String p = o1.getSucc();
			String q = o2.getSucc();
			bool res = p == null ? q == null : q != null && com.ms.vjsharp.lang.StringImpl.equals(p, q);
			return res;
		}

		private static bool eqName(AFMLigature o1, AFMLigature o2)
		{
			String p = o1.getName();
			String q = o2.getName();
			bool res = p == null ? q == null : q != null && com.ms.vjsharp.lang.StringImpl.equals(p, q);
			return res;
		}

		/// <summary>
		/// For succ "i" and name "fi" this yields "{succ=i, name=fi}".
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("succ=");
			buf.Append(this.getSucc());
			buf.Append(", ");
			buf.Append("name=");
			buf.Append(this.getName());
			buf.Append("}");
			string res = buf.ToString();
			return res;
		}

		/// <summary>
		/// Both strings are hashed without a null check, which relies on the non-null rule. A zero
		/// result is stored as TYPE_HASH so the value is not recomputed on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.succ) + -605657198);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
				this.hash = h != 0 ? h : TYPE_HASH;
			}

			return this.hash;
		}

		/// <summary>
		/// Shallow copy that shares both strings and the cached hash with the original.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	} // end of class: AFMLigature
} // end of namespace: elmevio.pdfgenerator.types
