/*
 * Immutable record pairing a HTabPosArray (firstParTabPos) with the flag equalInAllPar. create and
 * the two set methods are the public ways to get instances, and each returns a new object. The
 * array is checked for null on every path that sets it, so getFirstParTabPos returns non-null for
 * instances built here. Equality compares both fields, the array through HTabPosArray.eq. The hash
 * mixes both fields and is cached after first use.
 */
using System;

using com.ms.vjsharp.lang;
using elmevio.ui.compLib.types;
using schema.runtime.datatypes;
using ocean.common;
using Err = ocean.common.Err;
using SchemaException = schema.runtime.err.SchemaException;
namespace elmevio.ui.compLib.types
{
    public class HTabPosStyle : ImmObject
	{
		
		/// <summary>
		/// Seeds the hash and stands in for a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = - 2042709750;
		
        /// <summary>
        /// Lazily filled hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly HTabPosArray firstParTabPos;

        private readonly bool equalInAllPar;
		
		/// <summary>
		/// Does no checks itself; create and setFirstParTabPos check the array before calling it.
		/// </summary>
		private HTabPosStyle(HTabPosArray firstParTabPos, bool equalInAllPar)
		{
			hash = 0;
			this.firstParTabPos = firstParTabPos;
			this.equalInAllPar = equalInAllPar;
		}
		
		public static HTabPosStyle create(HTabPosArray firstParTabPos, bool equalInAllPar)
		{
			SchemaException.ensure(firstParTabPos != null);
			
			SchemaException.ensure(true);
			return new HTabPosStyle(firstParTabPos, equalInAllPar);
		}
		
		public virtual HTabPosArray getFirstParTabPos()
		{
			return firstParTabPos;
		}
		
		public virtual bool getEqualInAllPar()
		{
			return equalInAllPar;
		}
		
		/// <summary>
		/// Returns a new record with the array replaced and equalInAllPar kept; this instance keeps
		/// its own fields.
		/// </summary>
		public virtual HTabPosStyle setFirstParTabPos(HTabPosArray firstParTabPos)
		{
			SchemaException.ensure(firstParTabPos != null);
			
			return new HTabPosStyle(firstParTabPos, equalInAllPar);
		}
		
		/// <summary>
		/// Returns a new record with the flag replaced and the same array reference.
		/// </summary>
		public virtual HTabPosStyle setEqualInAllPar(bool equalInAllPar)
		{
			SchemaException.ensure(true);
			return new HTabPosStyle(firstParTabPos, equalInAllPar);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is HTabPosStyle) && eq((HTabPosStyle) obj);
		}
		
		public virtual bool eq(HTabPosStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (eqFirstParTabPos(this, obj) && eqEqualInAllPar(this, obj))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Tolerates null: two nulls are equal, one null is unequal, and otherwise HTabPosArray.eq
		/// decides.
		/// </summary>
		private static bool eqFirstParTabPos(HTabPosStyle o1, HTabPosStyle o2)
		{
            HTabPosArray o1v = o1.getFirstParTabPos();
            HTabPosArray o2v = o2.getFirstParTabPos();
            return (o1v == null) ? (o2v == null) : (o2v != null) && o1v.eq(o2v);
		}
		
		private static bool eqEqualInAllPar(HTabPosStyle o1, HTabPosStyle o2)
		{
			bool o1v = o1.getEqualInAllPar();
			bool o2v = o2.getEqualInAllPar();
			return (o1v == o2v);
		}
		
		/// <summary>
		/// An empty array with false gives "{firstParTabPos=[], equalInAllPar=false}", using
		/// HTabPosArray's own bracketed format.
		/// </summary>
		public override System.String ToString()
		{
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("firstParTabPos=");
			buf.Append(getFirstParTabPos());
			buf.Append(", ");
			buf.Append("equalInAllPar=");
			buf.Append(getEqualInAllPar() ? "true" : "false");
			buf.Append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Computes TYPE_HASH XOR (array hash + 1147798272) XOR one of two constants chosen by the
		/// flag. It reads firstParTabPos without a null check, relying on the creation checks. A
		/// zero result becomes TYPE_HASH so the cache test keeps working.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int ch;
				ch = TYPE_HASH;
				ch ^= firstParTabPos.GetHashCode() + 1147798272;
				ch ^= equalInAllPar?- 958264119:958264118;
				hash = ch != 0?ch:TYPE_HASH;
			}
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}

	}

}
