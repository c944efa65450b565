using System;

namespace elmevio.logic.intf.appliers
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	/// <summary> A Record-based type definition for 'RemoveCondSelCmd'.<p>
	/// 
	/// This class has entirely private constructors. 
	/// Instances of this class can only be created via 
	/// calls to the <tt>create(..)</tt> method!
	/// </summary>
	///
	/// <seealso cref='RemoveCondSelCmd.create(int, int)'/>

public class RemoveCondSelCmd : ImmObject
	{
		/// <summary>Member variable and method for gaining fast equals() and hashCode() </summary>	
		static private readonly int TYPE_HASH = - 1382140922;
		private int hash = 0;
		
		private readonly int ix;
		private readonly int ixx;
		
		/// <summary>Constructor of a new RemoveCondSelCmd instance.
		/// To create a new instance, the create method should be used! </summary>
		///
		/// <seealso cref='RemoveCondSelCmd.create(int, int)'/>	
		///
		private RemoveCondSelCmd(int ix, int ixx)
		{
			this.ix = ix;
			this.ixx = ixx;
		}
		
		/// <summary>Factory method for a new RemoveCondSelCmd instance.</summary>		
		///
		/// <param name='ix'> a value of type 'int' </param>		
		/// <param name='ixx'> a value of type 'int' </param>		
		///
		public static RemoveCondSelCmd create(int ix, int ixx)
		{
			// No range or ordering rule ties ix to ixx. Any int is accepted, including negative
			// values or an ix greater than ixx.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RemoveCondSelCmd(ix, ixx);
		}
		
		
		/// <summary>Reader method for the 'ix' field of this Record.</summary>
		///
		public virtual int getIx()
		{
			return ix;
		}
		/// <summary>Reader method for the 'ixx' field of this Record.</summary>
		///
		public virtual int getIxx()
		{
			return ixx;
		}
		
		
		
		/// <summary>Wither method for the 'ix' field of this Record.</summary>
		///
		public virtual RemoveCondSelCmd setIx(int ix)
		{
			SchemaException.ensure(true);
			// Returns a new command, with ixx carried over unchanged.
			return new RemoveCondSelCmd(ix, ixx);
		}
		
		/// <summary>Wither method for the 'ixx' field of this Record.</summary>
		///
		public virtual RemoveCondSelCmd setIxx(int ixx)
		{
			SchemaException.ensure(true);
			return new RemoveCondSelCmd(ix, ixx);
		}
		
		
		/// <seealso cref='Object.Equals(object)'/>
		public override bool Equals(Object obj)
		{
			return obj is RemoveCondSelCmd && eq((RemoveCondSelCmd) obj);
		}
		/// <seealso cref='ImmObject.eq(ImmObject)'/>
		public virtual bool eq(RemoveCondSelCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Both indexes must match, so swapping them gives an unequal command unless the two
			// values are the same.
			return eqIx(this, obj) && eqIxx(this, obj);
		}
		
		private static bool eqIx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
		{
			int x1 = o1.getIx();
			int x2 = o2.getIx();
			return x1 == x2;
		}
		private static bool eqIxx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
		{
			int x1 = o1.getIxx();
			int x2 = o2.getIxx();
			return x1 == x2;
		}
		
		/// <seealso cref='Object.ToString()'/>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("ix").append("=").append(getIx()).append(", ");
			buf.append("ixx").append("=").append(getIxx());
			buf.append("}");
			return buf.ToString();
		}
		
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <seealso cref='Object.GetHashCode()'/>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// For example, ix = 1345880449 makes this term 0, so only ixx then alters
				// TYPE_HASH.
				h ^= ix + - 1345880449;
				// Unlike the ix offset, this one is positive. Large ixx values overflow and wrap
				// under unchecked arithmetic.
				h ^= ixx + 1227379161;
				// A zero result is replaced by TYPE_HASH, since 0 means the hash has not been
				// computed yet.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
