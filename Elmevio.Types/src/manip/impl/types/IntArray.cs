/*
 * Wraps an ObjectArray of boxed java.lang.Integer values as an immutable list of ints. Each change
 * (add, put, insert, remove, move) is passed on to the inner ObjectArray, and its result is
 * wrapped in a new IntArray. get and find box or unbox values at that boundary, while equality,
 * size and the hash code come straight from the inner array.
 */
namespace elmevio.manip.impl.types
{
	public class IntArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, built from ObjectArray.ZERO in the same way as the public
		/// constructor.
		/// </summary>
		public static readonly IntArray EMPTY = new IntArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private IntArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public IntArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}


		public virtual bool eq(IntArray obj)
		{
			// Equality is whatever ObjectArray.Equals decides for the two wrapped arrays.
			bool result = arr.Equals(obj.arr);
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is IntArray && eq((IntArray) obj);
			return result;
		}

		public virtual int size()
		{
			int result = arr.size();
			return result;
		}

		public virtual IntArray add(int elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			IntArray instance_ = new IntArray(arr.add(new java.lang.Integer(elem)));
			return instance_;
		}

		public virtual IntArray put(int i, int elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			IntArray instance_ = new IntArray(arr.put(i, new java.lang.Integer(elem)));
			return instance_;
		}

		public virtual IntArray insert(int pos, int elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			IntArray instance_ = new IntArray(arr.insert(pos, new java.lang.Integer(elem)));
			return instance_;
		}

		public virtual IntArray remove(int index)
		{
			IntArray instance_ = new IntArray(arr.remove(index));
			return instance_;
		}

		public virtual IntArray move(int oldpos, int newpos)
		{
			IntArray instance_ = new IntArray(arr.move(oldpos, newpos));
			return instance_;
		}

		/// <summary>
		/// Adds the elements of obj one at a time, and each add produces a new IntArray. For
		/// example, [1, 2].concat([3, 4]) passes through [1, 2, 3] and then gives [1, 2, 3, 4]. An
		/// empty obj returns this unchanged.
		/// </summary>
		public virtual IntArray concat(IntArray obj)
		{
			IntArray r = this;
			int i;
			for (i = 0; i < obj.size(); i++)
			{
				r = r.add(obj.get(i));
			}
			return r;
		}

		public virtual int get(int ix)
		{
			// Elements are stored as java.lang.Integer, so the value is unboxed after the cast.
			int result = ((java.lang.Integer) arr.get(ix)).intValue();
			return result;
		}

		public virtual int find(int elem)
		{
			int result = arr.find(new java.lang.Integer(elem));
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			int i;
			for (i = 0; i < size(); i++)
			{
				sb.append(get(i));
				// The separator is skipped after the last element, so [1, 2] prints as "[1, 2]"
				// and an empty array prints as "[]".
				if (i < (size() - 1))
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			string result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int result = arr.GetHashCode();
			return result;
		}
	}
}
