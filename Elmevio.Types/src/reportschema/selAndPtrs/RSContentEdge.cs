/*
 * Pairs an int position with an RSContentElemEdge as an immutable record. create and setElemEdge
 * reject a null edge. pos takes any int, including negative values, because no range is checked.
 * Each setter returns a new record with one field replaced. Equality compares pos numerically and
 * the edge through its eq, and GetHashCode folds both into a cached value.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace elmevio.reportschema.selAndPtrs
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSContentEdge : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 817990869;
		private int hash;
		
		private readonly int pos;
		
		private readonly RSContentElemEdge elemEdge;
		
		private RSContentEdge(int pos, RSContentElemEdge elemEdge)
		{
			this.hash = 0;
			this.pos = pos;
			this.elemEdge = elemEdge;
		}
		
		public static RSContentEdge create(int pos, RSContentElemEdge elemEdge)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(elemEdge != null);
			RSContentEdge ret = new RSContentEdge(pos, elemEdge);
			return ret;
		}
		
		public virtual int getPos()
		{
			int ret = pos;
			return ret;
		}
		
		public virtual RSContentElemEdge getElemEdge()
		{
			RSContentElemEdge ret = elemEdge;
			return ret;
		}
		
		/// <summary>
		/// Returns a copy with the new position and the same elemEdge. The value is not
		/// range-checked.
		/// </summary>
		public virtual RSContentEdge setPos(int pos)
		{
			SchemaException.ensure(true);
			RSContentEdge ret = new RSContentEdge(pos, elemEdge);
			return ret;
		}
		
		public virtual RSContentEdge setElemEdge(RSContentElemEdge elemEdge)
		{
			SchemaException.ensure(elemEdge != null);
			RSContentEdge ret = new RSContentEdge(pos, elemEdge);
			return ret;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret = obj is RSContentEdge && eq((RSContentEdge) obj);
			return ret;
		}
		
		/// <summary>
		/// Records are equal only when the positions are the same int and the edges match through
		/// RSContentElemEdge.eq, which compares their case tag and payload.
		/// </summary>
		public virtual bool eq(RSContentEdge obj)
		{
			bool ret;
			if (obj == null)
			{
				ret = false;
			}
			else if (this == obj)
			{
				ret = true;
			}
			else if (eqPos(this, obj) && eqElemEdge(this, obj))
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		private static bool  eqPos(RSContentEdge o1, RSContentEdge o2)
		{
			int i1 = o1.getPos();
			int i2 = o2.getPos();
			bool ret = (i1 == i2);
			return ret;
		}
		
		private static bool  eqElemEdge(RSContentEdge o1, RSContentEdge o2)
		{
			RSContentElemEdge c1 = o1.getElemEdge();
			RSContentElemEdge c2 = o2.getElemEdge();
			bool ret = c1 == null?c2 == null:c1.eq(c2);
			return ret;
		}
		
		/// <summary>
		/// Text takes the form {pos=3, elemEdge=...}.
		/// </summary>
		public  override string ToString()
		{
			java.lang.StringBuffer ret = new java.lang.StringBuffer();
			ret.append("{");
			ret.append("pos=");
			ret.append(getPos());
			ret.append(", ");
			ret.append("elemEdge=");
			ret.append(getElemEdge());
			ret.append("}");
			return ret.ToString();
		}
		
		public  override int GetHashCode()
		{
			int ret;
			if (this.hash == 0)
			{
				ret = TYPE_HASH;
				// The position is offset before the XOR. For pos near int.MaxValue the sum wraps
				// around unless overflow checking is enabled for the project.
				ret ^= pos + 1227385604;
				// elemEdge is dereferenced directly, which relies on create and setElemEdge having
				// rejected null.
				ret ^= elemEdge.GetHashCode() + - 1508687044;
				// A result of 0 is replaced by TYPE_HASH, since 0 means the hash has not been
				// computed yet.
				this.hash = (ret != 0)?ret:TYPE_HASH;
			}
			ret = this.hash;
			return ret;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
