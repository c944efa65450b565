/*
 * Immutable locator combining a content element pointer with an integer paragraph position. It is
 * built through create and changed only by setters that return new instances. create and
 * setContElemPtr require a non-null pointer; the position is not checked. Equality compares the
 * pointer through its eq and the position by value, and the hash is computed on the first request
 * and cached in a mutable field.
 */
namespace elmevio.manip.impl.types
{
	using System.Text;

	using ImmObject = schema.runtime.datatypes.ImmObject;

	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

	using SchemaException = schema.runtime.err.SchemaException;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipImagePtr : ImmObject
	{
		
		private const int TYPE_HASH = -2102716780;

		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;

		
		private readonly elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr;
		private readonly int parPos;

		
		/// <summary>
		/// Private; all construction goes through create or a setter, so the null check on the
		/// pointer always runs.
		/// </summary>
		private ManipImagePtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, int parPos) 
		{
			this.hash = 0;

			this.contElemPtr = contElemPtr;
			this.parPos = parPos;
		}

		
		public static ManipImagePtr create(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, int parPos) 
		{
			// Checks of default constraints
			SchemaException.ensure(contElemPtr != null);
			// Any int is accepted for parPos, including negative positions.
			SchemaException.ensure(true);

			return new ManipImagePtr( contElemPtr, parPos);
		}
		
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentElemPtr getContElemPtr()
		{
			return this.contElemPtr;
		}

		public virtual int getParPos()
		{
			return this.parPos;
		}

		
		// modifier methods for each non-oid property
		public virtual ManipImagePtr setContElemPtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr)
		{
			 // Checks of constraints
			SchemaException.ensure(contElemPtr != null);
			// Fresh instance with hash 0; the original keeps its own cached hash.
			return new ManipImagePtr( contElemPtr, this.parPos);
		}

		public virtual ManipImagePtr setParPos(int parPos)
		{
			 // Checks of constraints
			SchemaException.ensure(true);
			return new ManipImagePtr( this.contElemPtr, parPos);
		}


		public override bool Equals(object obj)
		{
			return obj is ManipImagePtr && this.eq((ManipImagePtr)obj);
		}
		public virtual bool eq(ManipImagePtr obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			
  
			// Compares the pointer first, then the position; the chain stops at the first
			// mismatch.
			return eqContElemPtr( this, obj) && 
				eqParPos( this, obj) && 
				true;
		}
	
		private static bool eqContElemPtr(ManipImagePtr o1, ManipImagePtr o2)
		{
			elmevio.reportschema.selAndPtrs.RSContentElemPtr v1 = o1.getContElemPtr();
			elmevio.reportschema.selAndPtrs.RSContentElemPtr v2 = o2.getContElemPtr();
			// Null on both sides counts as equal; otherwise RSContentElemPtr.eq decides.
			return v1 == null ? v2 == null
				: v2 != null && v1.eq(v2);
		}
		private static bool eqParPos(ManipImagePtr o1, ManipImagePtr o2)
		{
			int v1 = o1.getParPos();
			int v2 = o2.getParPos();
			return v1 == v2;
		}
		
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("contElemPtr=");
			sb.Append(this.getContElemPtr());
			sb.Append(", ");
			sb.Append("parPos=");
			// For position 2 the output looks like "{contElemPtr=..., parPos=2}".
			sb.Append(this.getParPos());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Lazily computing hash-code.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Calls the pointer's hash directly, relying on the non-null rule enforced at
				// construction.
				h ^= this.contElemPtr.GetHashCode() + 701474301;
				h ^= this.parPos + 1975059267;
				// A mix of exactly 0 is stored as TYPE_HASH, so the check above never mistakes a
				// computed hash for "not computed".
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
	}
	
}
