/*
 * Immutable value pairing a grid's RSContentElemPtr with a column number. create and setGridPtr
 * reject a null gridPtr, but col is never range-checked, so negative or oversized values are
 * stored as given. The setters return new instances, equality compares gridPtr with its eq and col
 * by value, and the hash is computed once and cached.
 */
namespace elmevio.reportschema.selAndPtrs
{
	public class RSGridPlace : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1476491232;
		private int hash;
		private readonly elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr;
		private readonly int col;
		
		private RSGridPlace(elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr, int col)
		{
			// Zero marks the hash cache as empty until GetHashCode runs.
			hash = 0;
			this.gridPtr = gridPtr;
			this.col = col;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSGridPlace create(elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr, int col)
		{
			elmevio.reportschema.selAndPtrs.RSGridPlace result;
			schema.runtime.err.SchemaException.ensure(gridPtr != null);
			// ensure(true) always passes, so col carries no constraint.
			schema.runtime.err.SchemaException.ensure(true);
			result = new elmevio.reportschema.selAndPtrs.RSGridPlace(gridPtr, col);
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentElemPtr getGridPtr()
		{
			elmevio.reportschema.selAndPtrs.RSContentElemPtr result;
			result = gridPtr;
			return result;
		}
		
		public virtual int getCol()
		{
			int result;
			result = col;
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSGridPlace setGridPtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr)
		{
			elmevio.reportschema.selAndPtrs.RSGridPlace result;
			schema.runtime.err.SchemaException.ensure(gridPtr != null);
			// Returns a copy that keeps the current column; the receiver is left as it was.
			result = new elmevio.reportschema.selAndPtrs.RSGridPlace(gridPtr, col);
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSGridPlace setCol(int col)
		{
			elmevio.reportschema.selAndPtrs.RSGridPlace result;
			schema.runtime.err.SchemaException.ensure(true);
			result = new elmevio.reportschema.selAndPtrs.RSGridPlace(gridPtr, col);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result;
			result = (obj is elmevio.reportschema.selAndPtrs.RSGridPlace) && eq((elmevio.reportschema.selAndPtrs.RSGridPlace) obj);
			return result;
		}
		
		public virtual bool eq(elmevio.reportschema.selAndPtrs.RSGridPlace obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// gridPtr is compared first, and col is only checked when the pointers match.
					result = eqGridPtr(this, obj) && eqCol(this, obj);
				}
			}
			return result;
		}
		
		private static bool eqGridPtr(elmevio.reportschema.selAndPtrs.RSGridPlace o1, elmevio.reportschema.selAndPtrs.RSGridPlace o2)
		{
			bool result;
			elmevio.reportschema.selAndPtrs.RSContentElemPtr a = o1.getGridPtr();
			elmevio.reportschema.selAndPtrs.RSContentElemPtr b = o2.getGridPtr();
			// Null-tolerant comparison: two nulls count as equal, though create and setGridPtr
			// keep gridPtr non-null for instances built through them.
			if (a == null)
			{
				if (b != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (b == null)
				{
					result = false;
				}
				else
				{
					result = a.eq(b);
				}
			}
			return result;
		}
		
		private static bool eqCol(elmevio.reportschema.selAndPtrs.RSGridPlace o1, elmevio.reportschema.selAndPtrs.RSGridPlace o2)
		{
			bool result;
			int a = o1.getCol();
			int b = o2.getCol();
			result = a == b;
			return result;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("gridPtr=");
			// Output looks like "{gridPtr=..., col=3}" for column 3.
			buf.append(getGridPtr());
			buf.append(", ");
			buf.append("col=");
			buf.append(getCol());
			buf.append("}");
			string result;
			result = buf.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				result = TYPE_HASH;
				result ^= gridPtr.GetHashCode() + -2116320648;
				// The column's value plus its offset is XORed into the running value after the
				// gridPtr term.
				result ^= col + 1227373104;
				// A zero result is replaced with TYPE_HASH so that a zero in hash keeps meaning
				// not computed.
				hash = result != 0?result:TYPE_HASH;
			}
			result = hash;
			return result;
		}
	}
}
