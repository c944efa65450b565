/*
 * Holds an immutable pair of ints, ix and ixx, that accepts any values. Set methods return a new
 * pair rather than changing this one, equality compares both ints, and the hash is computed on
 * first use and cached.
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
	
	public class MoveUpCondSelCmd:ImmObject
	{
		private const int TYPE_HASH = - 806209586;
		private int hash;
		/// <summary>
		/// Neither field is range-checked, so zero, negative and large values are all stored as
		/// given.
		/// </summary>
		private readonly int ix;
		private readonly int ixx;
		
		private MoveUpCondSelCmd(int ix, int ixx)
		{
			this.hash = 0;
			this.ix = ix;
			this.ixx = ixx;
		}
		
		public static elmevio.logic.intf.appliers.MoveUpCondSelCmd create(int ix, int ixx)
		{
			// Both checks are on constant true, so create succeeds for every pair of ints.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			elmevio.logic.intf.appliers.MoveUpCondSelCmd o = new elmevio.logic.intf.appliers.MoveUpCondSelCmd(ix, ixx);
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
		
		public virtual elmevio.logic.intf.appliers.MoveUpCondSelCmd setIx(int ix)
		{
			SchemaException.ensure(true);
			elmevio.logic.intf.appliers.MoveUpCondSelCmd o = new elmevio.logic.intf.appliers.MoveUpCondSelCmd(ix, this.ixx);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.MoveUpCondSelCmd setIxx(int ixx)
		{
			SchemaException.ensure(true);
			elmevio.logic.intf.appliers.MoveUpCondSelCmd o = new elmevio.logic.intf.appliers.MoveUpCondSelCmd(this.ix, ixx);
			return o;
		}
		
		public  override bool Equals(System.Object obj)
		{
			// A MoveDownCondSelCmd with the same ix and ixx still fails the as test here, so the
			// two types never compare equal.
			bool ret_V = ((System.Object) obj as elmevio.logic.intf.appliers.MoveUpCondSelCmd != null && this.eq((elmevio.logic.intf.appliers.MoveUpCondSelCmd) obj));
			return ret_V;
		}
		
		public virtual bool eq(elmevio.logic.intf.appliers.MoveUpCondSelCmd obj)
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
				// Equal only when ix and ixx both match; ix is checked first.
				ret_V = ( eqIx(this, obj) && eqIxx(this, obj));
			}
			return ret_V;
		}
		
		private static bool eqIx(elmevio.logic.intf.appliers.MoveUpCondSelCmd o1, elmevio.logic.intf.appliers.MoveUpCondSelCmd o2)
		{
			int v1 = o1.getIx();
			int v2 = o2.getIx();
			bool ret_V = (v1 == v2);
			return ret_V;
		}
		
		private static bool eqIxx(elmevio.logic.intf.appliers.MoveUpCondSelCmd o1, elmevio.logic.intf.appliers.MoveUpCondSelCmd o2)
		{
			int v1 = o1.getIxx();
			int v2 = o2.getIxx();
			bool ret_V = (v1 == v2);
			return ret_V;
		}
		
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("ix=");
			// Produces {ix=..., ixx=...}, so a pair of 3 and 4 prints as {ix=3, ixx=4}.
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
				int result = MoveUpCondSelCmd.TYPE_HASH;
				// Same field offsets as MoveDownCondSelCmd but a different TYPE_HASH, so identical
				// pairs in the two types give different hashes; the additions wrap in the default
				// unchecked context.
				result ^= ((this.ix + - 1345880449));
				result ^= ((this.ixx + 1227379161));
				// Zero is swapped for TYPE_HASH so the cache marker stays distinct from a real
				// hash.
				this.hash = (result != 0)?result:MoveUpCondSelCmd.TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// The copy made by base.MemberwiseClone carries both ints and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object ret_V = ((System.Object) base.MemberwiseClone());
			return ret_V;
		}
	}
}
