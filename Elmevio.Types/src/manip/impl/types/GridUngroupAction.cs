/*
 * Pairs an integer position with a content-element pointer as an immutable value. create and
 * setPtr reject a null pointer, while the position is unconstrained. Two instances are equal when
 * they have the same position and their pointers are equal by the pointer's eq. GetHashCode
 * combines both fields and caches the result.
 */
namespace elmevio.manip.impl.types
{
	using System;
	using java.lang;
	using com.ms.vjsharp.cor;
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using elmevio.odl.intf;
	using elmevio.odl.intf.types;
	using elmevio.odl.intf.types.query;
	using elmevio.reportschema;
	using elmevio.reportschema.document;
	using elmevio.reportschema.selAndPtrs;
	using schema.runtime.datatypes;
    
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridUngroupAction : ImmObject
	{
		private const int TYPE_HASH = 1965372310;
		private int hash;
		private readonly int pos;
		/// <summary>
		/// Never null on any instance, because the constructor is private and both paths into it
		/// check this argument.
		/// </summary>
		private readonly RSContentElemPtr ptr;
		
		private GridUngroupAction(int pos, RSContentElemPtr ptr)
		{
			hash = 0;
			this.pos = pos;
			this.ptr = ptr;
		}
		
		public static GridUngroupAction create(int pos, RSContentElemPtr ptr)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(ptr != null);
			GridUngroupAction result = new GridUngroupAction(pos, ptr);
			return result;
		}
		
		public virtual int getPos()
		{
			int result = pos;
			return result;
		}
		
		public virtual RSContentElemPtr getPtr()
		{
			RSContentElemPtr result = ptr;
			return result;
		}
		
		public virtual GridUngroupAction setPos(int pos)
		{
			SchemaException.ensure(true);
			GridUngroupAction result = new GridUngroupAction(pos, ptr);
			return result;
		}
		
		/// <summary>
		/// Returns a new instance with the pointer replaced; a null pointer fails here rather than
		/// later in GetHashCode.
		/// </summary>
		public virtual GridUngroupAction setPtr(RSContentElemPtr ptr)
		{
			SchemaException.ensure(ptr != null);
			GridUngroupAction result = new GridUngroupAction(pos, ptr);
			return result;
		}
		
		public override bool Equals(Object obj)
		{
			bool result = (obj is GridUngroupAction && eq((GridUngroupAction) obj));
			return result;
		}
		
		public virtual bool eq(GridUngroupAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Position is compared first as a plain int; the pointer comparison runs only when
				// the positions match.
				return eqPos(this, obj) && eqPtr(this, obj);
			}
		}
		
		private static bool eqPos(GridUngroupAction o1, GridUngroupAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		private static bool eqPtr(GridUngroupAction o1, GridUngroupAction o2)
		{
			RSContentElemPtr v1 = o1.getPtr();
			RSContentElemPtr v2 = o2.getPtr();
			// Uses the pointer's eq, so two distinct pointer objects can still count as equal.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("ptr=");
			buf.append(getPtr());
			buf.append("}");
			String result = buf.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= pos + 1227385604;
				{
					// Depends on ptr being non-null, which create and setPtr guarantee.
					int hc0 = ptr.GetHashCode();
					h ^= hc0 + 1227385758;
				}
				// Zero is reserved to mean the hash is not yet cached, so a zero result is
				// replaced.
				this.hash = (h == 0)?TYPE_HASH:h;
			}
			int result = hash;
			return result;
		}
		
	}
	
}
