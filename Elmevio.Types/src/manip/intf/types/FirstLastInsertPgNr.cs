/*
 * Pairs two flags, first and last, in a value object whose fields are readonly. setFirst and
 * setLast return new instances with one flag replaced. Equality compares both flags, and the hash
 * is computed once from them and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;
using java.io;

namespace elmevio.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FirstLastInsertPgNr:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 564771238;
		
		/// <summary>
		/// Cached hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly bool first;
		
		private readonly bool last;
		
		private FirstLastInsertPgNr(bool first, bool last):base()
		{
			hash = 0;
			this.first = first;
			this.last = last;
		}
		public static elmevio.manip.intf.types.FirstLastInsertPgNr create(bool first, bool last)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new FirstLastInsertPgNr(first, last);
		}
		public virtual bool getFirst()
		{
			return first;
		}
		public virtual bool getLast()
		{
			return last;
		}
		/// <summary>
		/// Returns a copy with first replaced; the current object is left as it is.
		/// </summary>
		public virtual elmevio.manip.intf.types.FirstLastInsertPgNr setFirst(bool first)
		{
			SchemaException.ensure(true);
			return new FirstLastInsertPgNr(first, last);
		}
		public virtual elmevio.manip.intf.types.FirstLastInsertPgNr setLast(bool last)
		{
			SchemaException.ensure(true);
			return new FirstLastInsertPgNr(first, last);
		}
		public  override bool Equals(object obj)
		{
			return obj is elmevio.manip.intf.types.FirstLastInsertPgNr && eq((elmevio.manip.intf.types.FirstLastInsertPgNr) obj);
		}
		/// <summary>
		/// Reference-equal objects match at once; otherwise both flags must agree, and null never
		/// matches.
		/// </summary>
		public virtual bool eq(elmevio.manip.intf.types.FirstLastInsertPgNr obj)
		{
			if (obj == null)
				return false;
			else if (this == obj)
				return true;
			else 
				return eqFirst(this, obj) && eqLast(this, obj);
		}
		private static bool eqFirst(elmevio.manip.intf.types.FirstLastInsertPgNr o1, elmevio.manip.intf.types.FirstLastInsertPgNr o2)
		{
			bool v1 = o1.getFirst();
			bool v2 = o2.getFirst();
			return v1 == v2;
		}
		private static bool eqLast(elmevio.manip.intf.types.FirstLastInsertPgNr o1, elmevio.manip.intf.types.FirstLastInsertPgNr o2)
		{
			bool v1 = o1.getLast();
			bool v2 = o2.getLast();
			return v1 == v2;
		}
		/// <summary>
		/// Renders as {first=..., last=...}, reading both values through the getters.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("first=");
			buf.append(getFirst());
			buf.append(", ");
			buf.append("last=");
			buf.append(getLast());
			buf.append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// Each flag picks one of two distinct constants, so true and false change the hash
				// differently. For example, first=true and last=false XOR TYPE_HASH with
				// -1607852192 and 605884441.
				hash ^= (first?- 1607852192:+ 1607852191);
				hash ^= (last?- 605884442:+ 605884441);
				// A computed 0 is replaced by TYPE_HASH, so the cache check above does not
				// recompute on every call.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
		[JavaFlags(0x408004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
