/*
 * Holds an immutable pair of ints, ix and ixx, with no range check on either. Set methods return a
 * new pair, equality compares both ints, and the hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.logic;
using elmevio.logic.intf.appliers;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
	
	public class MoveDownCondSelCmd:ImmObject
	{
		private const int TYPE_HASH = - 1763684139;
		private int hash;
		/// <summary>
		/// Any int is accepted here, negatives included, and nothing in this type limits ix or ixx.
		/// </summary>
		private readonly int ix;
		private readonly int ixx;
		
		private MoveDownCondSelCmd(int ix, int ixx)
		{
			this.hash = 0;
			this.ix = ix;
			this.ixx = ixx;
		}
		
		public static elmevio.logic.intf.appliers.MoveDownCondSelCmd create(int ix, int ixx)
		{
			// Both checks pass for every input, so create never fails.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			elmevio.logic.intf.appliers.MoveDownCondSelCmd o = new elmevio.logic.intf.appliers.MoveDownCondSelCmd(ix, ixx);
			return o;
		}
		
		public virtual int getIx()
		{
			int ret_V = this.ix;
			return ret_V;
		}
		
		public virtual int getIxx()
		{
			int ret_V = this.ixx;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.appliers.MoveDownCondSelCmd setIx(int ix)
		{
			SchemaException.ensure(true);
			elmevio.logic.intf.appliers.MoveDownCondSelCmd o = new elmevio.logic.intf.appliers.MoveDownCondSelCmd(ix, this.ixx);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.MoveDownCondSelCmd setIxx(int ixx)
		{
			SchemaException.ensure(true);
			elmevio.logic.intf.appliers.MoveDownCondSelCmd o = new elmevio.logic.intf.appliers.MoveDownCondSelCmd(this.ix, ixx);
			return o;
		}
		
		public  override bool Equals(System.Object obj)
		{
			// Only another MoveDownCondSelCmd can be equal; a MoveUpCondSelCmd holding the same
			// ints fails the as test.
			bool ret_V = ((System.Object) obj as elmevio.logic.intf.appliers.MoveDownCondSelCmd != null && this.eq((elmevio.logic.intf.appliers.MoveDownCondSelCmd) obj));
			return ret_V;
		}
		
		public virtual bool eq(elmevio.logic.intf.appliers.MoveDownCondSelCmd obj)
		{
			bool ret_V;
			if (obj == null)
			{
				ret_V = false;
			}
			else if (this == obj)
			{
				ret_V = true;
			}
			else
			{
				// Plain int comparison on both fields, with ix compared first.
				ret_V = ( eqIx(this, obj) && eqIxx(this, obj));
			}
			return ret_V;
		}
		
		private static bool eqIx(elmevio.logic.intf.appliers.MoveDownCondSelCmd o1, elmevio.logic.intf.appliers.MoveDownCondSelCmd o2)
		{
			int v1 = o1.getIx();
			int v2 = o2.getIx();
			bool ret_V = (v1 == v2);
			return ret_V;
		}
		
		private static bool eqIxx(elmevio.logic.intf.appliers.MoveDownCondSelCmd o1, elmevio.logic.intf.appliers.MoveDownCondSelCmd o2)
		{
			int v1 = o1.getIxx();
			int v2 = o2.getIxx();
			bool ret_V = (v1 == v2);
			return ret_V;
		}
		
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			// Text reads {ix=..., ixx=...}, for example {ix=2, ixx=5}.
			sb.append("{");
			sb.append("ix=");
			sb.append(this.getIx());
			sb.append(", ");
			sb.append("ixx=");
			sb.append(this.getIxx());
			sb.append("}");
			System.String ret_V = sb.ToString();
			return ret_V;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = MoveDownCondSelCmd.TYPE_HASH;
				// The offsets match those in MoveUpCondSelCmd and only TYPE_HASH differs, so equal
				// pairs in the two types hash differently; additions wrap in the default unchecked
				// context.
				result ^= ((this.ix + - 1345880449));
				result ^= ((this.ixx + 1227379161));
				// A zero result is replaced by TYPE_HASH so that zero keeps meaning not yet
				// computed.
				this.hash = (result != 0)?result:MoveDownCondSelCmd.TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy from base.MemberwiseClone keeps both ints and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object ret_V = ((System.Object) base.MemberwiseClone());
			return ret_V;
		}
	}
}
