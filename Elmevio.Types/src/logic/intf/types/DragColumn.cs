/*
 * Immutable value pairing a non-null ColumnPtr with a long x. Instances come only from create,
 * which rejects a null pointer, and each set method returns a fresh instance with one field
 * replaced while the receiver stays unchanged. Equals and eq compare both fields, the pointer
 * through ColumnPtr.eq. GetHashCode combines the same two fields, so equal values hash alike when
 * ColumnPtr's hash agrees with its eq.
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
	public class DragColumn : ImmObject
	{
		private const int TYPE_HASH = 127078858;
		/// <summary>
		/// Lazily filled hash cache in which zero means not yet computed, so a combination that
		/// happens to come out as zero is recomputed on every call.
		/// </summary>
		private int hash;
	
		private readonly ColumnPtr ptr;
		private readonly long x;
		private DragColumn(ColumnPtr ptr, long x)
		{
			this.ptr = ptr;
			this.x = x;
		}
	
		public static DragColumn create(ColumnPtr ptr, long x)
		{
			// The private constructor is reached only through create and the set methods, and each
			// of them keeps ptr non-null.
			SchemaException.ensure(ptr != null);
			SchemaException.ensure(true);
			DragColumn r = new DragColumn(ptr, x);
			return r;
		}
		public virtual ColumnPtr getPtr()
		{
			ColumnPtr retValue;
			retValue = this.ptr;
			
			return retValue;
		}
		public virtual long getX()
		{
			long retValue;
			retValue = this.x;
			
			return retValue;
		}
		public virtual DragColumn setPtr(ColumnPtr ptr)
		{
			SchemaException.ensure(ptr != null);
			DragColumn retValue;
			retValue = new DragColumn(ptr, this.x);
			
			return retValue;
		}
		public virtual DragColumn setX(long x)
		{
			SchemaException.ensure(true);
			DragColumn retValue;
			retValue = new DragColumn(this.ptr, x);
			
			return retValue;
		}
		public override bool Equals(object obj)
		{
			bool retValue;
			retValue = (obj is DragColumn && this.eq((DragColumn) obj));
			
			return retValue;
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// A null ptr would contribute 0, though create and setPtr never let one in.
				h = h * 31 + (this.ptr == null ? 0 : this.ptr.GetHashCode());
				// For example, x = 5 adds 5 at this step, because a long's hash XORs its high 32
				// bits into its low 32 bits and the high bits are zero here.
				h = h * 31 + this.x.GetHashCode();
				this.hash = h;
			}
			int retValue;
			retValue = this.hash;
			
			return retValue;
		}
		public virtual bool eq(DragColumn obj)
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
				// Short-circuits, so x is compared only when the pointers match.
				retValue = (eqPtr(this, obj) && eqX(this, obj));
			}
			
			return retValue;
		}
		private static bool eqPtr(DragColumn o1, DragColumn o2)
		{
			ColumnPtr x1 = o1.getPtr();
			ColumnPtr x2 = o2.getPtr();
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
		private static bool eqX(DragColumn o1, DragColumn o2)
		{
			long x1 = o1.getX();
			long x2 = o2.getX();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("ptr=");
			buf.append((object) this.getPtr());
			buf.append(", ");
			buf.append("x=");
			buf.append(this.getX());
			buf.append("}");
			string retValue;
			retValue = buf.ToString();
			
			return retValue;
		}
		/// <summary>
		/// Returns the shallow copy made by base.MemberwiseClone, which shares ptr and carries over
		/// any cached hash.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object retValue;
			retValue = base.MemberwiseClone();
			
			return retValue;
		}
	}
}
