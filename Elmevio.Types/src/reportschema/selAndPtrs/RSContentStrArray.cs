/*
 * Ordered list of RSContentStr values around one readonly ObjectArray. Each edit (add, put,
 * insert, remove, move, concat) returns a new RSContentStrArray wrapping the array that the
 * corresponding ObjectArray call produces. Callers must keep that return value because the
 * receiver's field is never reassigned. Equals, eq and GetHashCode all defer to the wrapped array.
 */
using schema.runtime.@internal.datatypes;

namespace elmevio.reportschema.selAndPtrs
{
	public class RSContentStrArray : schema.runtime.datatypes.ImmObject
	{
		// the empty list
		public static readonly elmevio.reportschema.selAndPtrs.RSContentStrArray EMPTY = new elmevio.reportschema.selAndPtrs.RSContentStrArray();
		/// <summary>
		/// Set only through the constructors; the public one wraps ObjectArray.ZERO, and EMPTY is
		/// built with it.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		// private constructor
		private RSContentStrArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		// empty constructor
		public RSContentStrArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		// ***** Operations on ImmObjectLists *****
		
		public virtual bool eq(elmevio.reportschema.selAndPtrs.RSContentStrArray obj)
		{
			bool result;
			// obj is dereferenced directly, so a null argument throws here, while Equals filters
			// out null through its type test first.
			result = arr.Equals(obj.arr);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result;
			result = (obj is elmevio.reportschema.selAndPtrs.RSContentStrArray) && eq((elmevio.reportschema.selAndPtrs.RSContentStrArray) obj);
			return result;
		}
		
		// returns the size
		public virtual int size()
		{
			int result;
			result = arr.size();
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentStrArray add(elmevio.reportschema.selAndPtrs.RSContentStr elem)
		{
			elmevio.reportschema.selAndPtrs.RSContentStrArray result;
			// Rejects a null element before the array is extended, so get's cast never receives a
			// null that came in through add.
			schema.runtime.err.SchemaException.ensure(elem != null);
			result = new elmevio.reportschema.selAndPtrs.RSContentStrArray(arr.add(elem));
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentStrArray put(int i, elmevio.reportschema.selAndPtrs.RSContentStr elem)
		{
			elmevio.reportschema.selAndPtrs.RSContentStrArray result;
			schema.runtime.err.SchemaException.ensure(elem != null);
			// put and insert follow the same non-null rule as add; what i and pos mean as indices
			// is decided by the array.
			result = new elmevio.reportschema.selAndPtrs.RSContentStrArray(arr.put(i, elem));
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentStrArray insert(int pos, elmevio.reportschema.selAndPtrs.RSContentStr elem)
		{
			elmevio.reportschema.selAndPtrs.RSContentStrArray result;
			schema.runtime.err.SchemaException.ensure(elem != null);
			result = new elmevio.reportschema.selAndPtrs.RSContentStrArray(arr.insert(pos, elem));
			return result;
		}
		
		// returns the list with removed element
		public virtual elmevio.reportschema.selAndPtrs.RSContentStrArray remove(int index)
		{
			elmevio.reportschema.selAndPtrs.RSContentStrArray result;
			// No element check is needed when only removing or reordering.
			result = new elmevio.reportschema.selAndPtrs.RSContentStrArray(arr.remove(index));
			return result;
		}
		
		// moves the list from old position to new position
		public virtual elmevio.reportschema.selAndPtrs.RSContentStrArray move(int oldpos, int newpos)
		{
			elmevio.reportschema.selAndPtrs.RSContentStrArray result;
			result = new elmevio.reportschema.selAndPtrs.RSContentStrArray(arr.move(oldpos, newpos));
			return result;
		}
		
		// list concatenation
		public virtual elmevio.reportschema.selAndPtrs.RSContentStrArray concat(elmevio.reportschema.selAndPtrs.RSContentStrArray obj)
		{
			// Each element of obj goes through add, so it is checked again and appended in order:
			// [a] concat [b, c] builds [a, b] and then [a, b, c].
			elmevio.reportschema.selAndPtrs.RSContentStrArray result = this;
			int i;
			// An empty obj skips the loop and returns this unchanged.
			for (i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		// returns the element at index
		public virtual elmevio.reportschema.selAndPtrs.RSContentStr get(int ix)
		{
			elmevio.reportschema.selAndPtrs.RSContentStr result;
			// Cast back from the array's object entries to the element type.
			result = (elmevio.reportschema.selAndPtrs.RSContentStr) arr.get(ix);
			return result;
		}
		
		// returns the index of the element
		public virtual int find(elmevio.reportschema.selAndPtrs.RSContentStr elem)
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
				// Comma only between neighbours; a single element prints as "[x]".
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
			// Hashing and equality both follow the same wrapped array.
			result = arr.GetHashCode();
			return result;
		}
	}
}
