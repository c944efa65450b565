/*
 * Immutable value holding a non-null RSReportContPtr and three ints: pos, srcCol and target.
 * create rejects a null pointer but accepts any int, including negatives, and each set method
 * returns a copy with one field replaced. eq compares the pointer through RSReportContPtr.eq and
 * then the three ints in order, stopping at the first mismatch. GetHashCode adds a fixed offset to
 * each field, XORs the sums into a type constant and caches the result.
 */
#region Using Directives

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

using elmevio.reportschema.clipboard;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.intf.types;

#endregion

namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DragGridCol : ImmObject
	{
		private const int TYPE_HASH = -1017905050;
		/// <summary>
		/// Cached hash in which zero means not yet computed; GetHashCode never stores zero.
		/// </summary>
		private int hash;
	
		private readonly RSReportContPtr ptr;
		private readonly int pos;
		private readonly int srcCol;
		private readonly int target;
		private DragGridCol(RSReportContPtr ptr, int pos, int srcCol, int target)
		{
			this.ptr = ptr;
			this.pos = pos;
			this.srcCol = srcCol;
			this.target = target;
		}
	
		/// <summary>
		/// The ints carry no range check, so callers are responsible for their validity.
		/// </summary>
		public static DragGridCol create(RSReportContPtr ptr, int pos, int srcCol, int target)
		{
			SchemaException.ensure(ptr != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			DragGridCol r = new DragGridCol(ptr, pos, srcCol, target);
			return r;
		}
		public virtual RSReportContPtr getPtr()
		{
			RSReportContPtr retValue;
			retValue = this.ptr;
			
			return retValue;
		}
		public virtual int getPos()
		{
			int retValue;
			retValue = this.pos;
			
			return retValue;
		}
		public virtual int getSrcCol()
		{
			int retValue;
			retValue = this.srcCol;
			
			return retValue;
		}
		public virtual int getTarget()
		{
			int retValue;
			retValue = this.target;
			
			return retValue;
		}
		/// <summary>
		/// Rejects null as create does, so ptr stays non-null in every instance and GetHashCode can
		/// hash it directly.
		/// </summary>
		public virtual DragGridCol setPtr(RSReportContPtr ptr)
		{
			SchemaException.ensure(ptr != null);
			DragGridCol retValue;
			retValue = new DragGridCol(ptr, this.pos, this.srcCol, this.target);
			
			return retValue;
		}
		public virtual DragGridCol setPos(int pos)
		{
			SchemaException.ensure(true);
			DragGridCol retValue;
			retValue = new DragGridCol(this.ptr, pos, this.srcCol, this.target);
			
			return retValue;
		}
		public virtual DragGridCol setSrcCol(int srcCol)
		{
			SchemaException.ensure(true);
			DragGridCol retValue;
			retValue = new DragGridCol(this.ptr, this.pos, srcCol, this.target);
			
			return retValue;
		}
		public virtual DragGridCol setTarget(int target)
		{
			SchemaException.ensure(true);
			DragGridCol retValue;
			retValue = new DragGridCol(this.ptr, this.pos, this.srcCol, target);
			
			return retValue;
		}
		public override bool Equals(object obj)
		{
			bool retValue;
			retValue = (obj is DragGridCol && this.eq((DragGridCol) obj));
			
			return retValue;
		}
		public virtual bool eq(DragGridCol obj)
		{
			bool retValue;
			if (obj == null)
			{
				retValue = false;
			}
			else if (this == obj)
			{
				retValue = true;
			}
			else
			{
				// The pointer comparison runs first, and the ints are compared only when the
				// pointers match.
				retValue = (eqPtr(this, obj) && eqPos(this, obj) && eqSrcCol(this, obj) && eqTarget(this, obj));
			}
			
			return retValue;
		}
		private static bool eqPtr(DragGridCol o1, DragGridCol o2)
		{
			RSReportContPtr x1 = o1.getPtr();
			RSReportContPtr x2 = o2.getPtr();
			bool retValue;
			if (x1 == null)
			{
				retValue = x2 == null;
			}
			else if (x2 == null)
			{
				retValue = false;
			}
			else
			{
				retValue = x1.eq(x2);
			}
			
			return retValue;
		}
		private static bool eqPos(DragGridCol o1, DragGridCol o2)
		{
			int x1 = o1.getPos();
			int x2 = o2.getPos();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		private static bool eqSrcCol(DragGridCol o1, DragGridCol o2)
		{
			int x1 = o1.getSrcCol();
			int x2 = o2.getSrcCol();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		private static bool eqTarget(DragGridCol o1, DragGridCol o2)
		{
			int x1 = o1.getTarget();
			int x2 = o2.getTarget();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		/// <summary>
		/// Produces text like {ptr=..., pos=2, srcCol=0, target=3}, with ptr rendered through its
		/// own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("ptr=");
			buf.append((object) this.getPtr());
			buf.append(", ");
			buf.append("pos=");
			buf.append(this.getPos());
			buf.append(", ");
			buf.append("srcCol=");
			buf.append(this.getSrcCol());
			buf.append(", ");
			buf.append("target=");
			buf.append(this.getTarget());
			buf.append("}");
			string retValue;
			retValue = buf.ToString();
			
			return retValue;
		}
		public override int GetHashCode()
		{
			int retValue;
			if (this.hash == 0)
			{
				int hash1 = TYPE_HASH;
				// Each term is the field plus an offset in int arithmetic, which wraps on overflow
				// unless the build enables checked arithmetic. For example, pos = 0 contributes
				// 1227385604 and pos = 1 contributes 1227385605.
				hash1 ^= this.ptr.GetHashCode() + 1227385758;
				// XOR lets different field combinations cancel into the same hash; Equals still
				// tells such values apart.
				hash1 ^= this.pos + 1227385604;
				hash1 ^= this.srcCol + 2076187212;
				hash1 ^= this.target + 2089597665;
				// A zero result is replaced by TYPE_HASH so the cached value is never mistaken for
				// empty.
				this.hash = hash1 != 0 ? hash1 : TYPE_HASH;
			}
			retValue = this.hash;
			
			return retValue;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Shallow copy that shares ptr and carries over the cached hash.
			ObjectImpl.clone(this);
			object retValue;
			retValue = base.MemberwiseClone();
			
			return retValue;
		}
	}
}
