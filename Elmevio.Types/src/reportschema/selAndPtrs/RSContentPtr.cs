/*
 * Ordered list of RSContentEdge values held in one readonly ObjectArray that the list never
 * reassigns. Every edit (add, put, insert, remove, move, concat) returns a new RSContentPtr
 * wrapping the array that the matching ObjectArray call returns, and the receiver keeps its own
 * field. Equality and hashing both defer to that array, and add, put and insert refuse null
 * elements through SchemaException.ensure.
 */
using schema.runtime.@internal.datatypes;

namespace elmevio.reportschema.selAndPtrs
{
	/// <summary>Pointer list to positions in a block</summary>
	public class RSContentPtr : schema.runtime.datatypes.ImmObject
	{
		// the empty list
		public static readonly RSContentPtr EMPTY = new RSContentPtr();
		/// <summary>
		/// Readonly, so a built list cannot be re-pointed at another array, which is what lets
		/// EMPTY be shared by reference.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		// private constructor
		private RSContentPtr(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		// empty constructor
		public RSContentPtr() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		// ***** Operations on ImmObjectLists *****
		
		public virtual bool eq(elmevio.reportschema.selAndPtrs.RSContentPtr obj)
		{
			bool result;
			// obj is dereferenced without a null check, so unlike Equals a null argument here
			// throws NullReferenceException.
			result = arr.Equals(obj.arr);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result;
			result = (obj is elmevio.reportschema.selAndPtrs.RSContentPtr) && eq((elmevio.reportschema.selAndPtrs.RSContentPtr) obj);
			return result;
		}
		
		// returns the size
		public virtual int size()
		{
			int result;
			result = arr.size();
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentPtr add(elmevio.reportschema.selAndPtrs.RSContentEdge elem)
		{
			elmevio.reportschema.selAndPtrs.RSContentPtr result;
			schema.runtime.err.SchemaException.ensure(elem != null);
			// A null element fails ensure before arr.add runs; otherwise a new RSContentPtr comes
			// back, and callers must keep that return value because this instance's field is not
			// reassigned.
			result = new elmevio.reportschema.selAndPtrs.RSContentPtr(arr.add(elem));
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentPtr put(int i, elmevio.reportschema.selAndPtrs.RSContentEdge elem)
		{
			elmevio.reportschema.selAndPtrs.RSContentPtr result;
			schema.runtime.err.SchemaException.ensure(elem != null);
			result = new elmevio.reportschema.selAndPtrs.RSContentPtr(arr.put(i, elem));
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentPtr insert(int pos, elmevio.reportschema.selAndPtrs.RSContentEdge elem)
		{
			elmevio.reportschema.selAndPtrs.RSContentPtr result;
			schema.runtime.err.SchemaException.ensure(elem != null);
			result = new elmevio.reportschema.selAndPtrs.RSContentPtr(arr.insert(pos, elem));
			return result;
		}
		
		// returns the list with removed element
		public virtual elmevio.reportschema.selAndPtrs.RSContentPtr remove(int index)
		{
			elmevio.reportschema.selAndPtrs.RSContentPtr result;
			// No element check is needed when only removing or reordering; how the index is
			// handled is up to the array.
			result = new elmevio.reportschema.selAndPtrs.RSContentPtr(arr.remove(index));
			return result;
		}
		
		// moves the list from old position to new position
		public virtual elmevio.reportschema.selAndPtrs.RSContentPtr move(int oldpos, int newpos)
		{
			elmevio.reportschema.selAndPtrs.RSContentPtr result;
			result = new elmevio.reportschema.selAndPtrs.RSContentPtr(arr.move(oldpos, newpos));
			return result;
		}
		
		// list concatenation
		public virtual elmevio.reportschema.selAndPtrs.RSContentPtr concat(elmevio.reportschema.selAndPtrs.RSContentPtr obj)
		{
			// Starts from this, so concatenating an empty list returns the receiver itself rather
			// than a copy.
			elmevio.reportschema.selAndPtrs.RSContentPtr result = this;
			int i;
			// The bound reads obj.size(), not result.size(), so x.concat(x) on a two-element x
			// stops after two adds and yields four elements.
			for (i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		// returns the element at index
		public virtual elmevio.reportschema.selAndPtrs.RSContentEdge get(int ix)
		{
			elmevio.reportschema.selAndPtrs.RSContentEdge result;
			// The cast relies on add, put and insert accepting only RSContentEdge values.
			result = (elmevio.reportschema.selAndPtrs.RSContentEdge) arr.get(ix);
			return result;
		}
		
		// returns the index of the element
		public virtual int find(elmevio.reportschema.selAndPtrs.RSContentEdge elem)
		{
			int result;
			result = arr.find(elem);
			return result;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			int n;
			for (n = 0; n < size(); n++)
			{
				buf.append(get(n));
				// Separator only between elements: two edges give "[e0, e1]" and an empty list
				// gives "[]".
				if (n < (size() - 1))
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			string result;
			result = buf.ToString();
			return result;
		}
		
		// hashcode is hashcode of internal ObjectList
		public override int GetHashCode()
		{
			int result;
			// Hashing the same array that eq compares keeps the hash in step with equality.
			result = arr.GetHashCode();
			return result;
		}
	}
}
