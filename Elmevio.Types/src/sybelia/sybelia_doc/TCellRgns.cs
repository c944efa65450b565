/*
 * Immutable list of TCellRgn values backed by a ListObjectArray. add rejects null elements and
 * wraps the array returned by arr.add in a new TCellRgns. Equality and hashing both delegate to
 * the backing array, which keeps them consistent with each other.
 */
namespace elmevio.sybelia.sybelia_doc
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using com.ms.vjsharp.lang;
	using java.lang;
	
	public class TCellRgns : ImmObject
	{
		private readonly ListObjectArray arr;
		public static readonly TCellRgns EMPTY = new TCellRgns();
		
		private TCellRgns(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		public TCellRgns() : this(ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(TCellRgns obj)
		{
			if (!(obj != null))
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is TCellRgns) && (this.eq((TCellRgns) obj));
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual TCellRgns add(TCellRgn elem)
		{
			SchemaException.ensure((elem != null));
			return new TCellRgns(this.arr.add((object) elem));
		}
		
		/// <summary>
		/// Casts the stored object back; add is the only way elements enter, and it takes TCellRgn.
		/// </summary>
		public virtual TCellRgn get(int ix)
		{
			return (TCellRgn) this.arr.get(ix);
		}
		
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Separators go only between elements, so two regions print as [a, b] and an empty
			// list prints as [].
			for (int i = 0; i < this.size(); i++)
			{
				buf.append((object) this.get(i));
				if (i < (this.size() - 1))
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		
		static TCellRgns()
		{
			EMPTY = new TCellRgns();
		}
	}
}
