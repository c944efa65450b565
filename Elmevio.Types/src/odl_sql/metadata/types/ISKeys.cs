/*
 * Immutable ordered list of ISKey values held in an ObjectArray. Each edit (add, put, insert,
 * remove, move, concat) wraps the array returned by the matching ObjectArray operation in a new
 * ISKeys and leaves the receiver as it was. Equality and hashing are delegated to the underlying
 * array.
 */
namespace elmevio.odl_sql.metadata.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	
	//--- Classname: ISKeys
	//--- Package: types
	
	public class ISKeys : ImmObject
	{
		/// <summary>
		/// Shared empty list, built on ObjectArray.ZERO like the public constructor.
		/// </summary>
		public static readonly ISKeys EMPTY = new ISKeys();
		private readonly ObjectArray arr;
		
		//--- constructors
		private ISKeys(ObjectArray arr)
		{
			this.arr = arr;
			return ;
		}
		public ISKeys():this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(ISKeys obj)
		{
			bool res = this.arr.Equals(obj.arr);
			return res;
		}
		public  override bool Equals(System.Object obj)
		{
			bool res = (obj is ISKeys) && eq((ISKeys) obj);
			return res;
		}
		public virtual int size()
		{
			int res = this.arr.size();
			return res;
		}
		public virtual ISKeys add(ISKey elem)
		{
			// add, put and insert reject null keys, so get can cast stored elements back to ISKey.
			SchemaException.ensure(elem != null);
			ISKeys res = new ISKeys(this.arr.add(elem));
			return res;
		}
		public virtual ISKeys put(int i, ISKey elem)
		{
			SchemaException.ensure(elem != null);
			ISKeys res = new ISKeys(this.arr.put(i, elem));
			return res;
		}
		public virtual ISKeys insert(int pos, ISKey elem)
		{
			SchemaException.ensure(elem != null);
			ISKeys res = new ISKeys(this.arr.insert(pos, elem));
			return res;
		}
		public virtual ISKeys remove(int index)
		{
			ISKeys res = new ISKeys(this.arr.remove(index));
			return res;
		}
		public virtual ISKeys move(int oldpos, int newpos)
		{
			ISKeys res = new ISKeys(this.arr.move(oldpos, newpos));
			return res;
		}
		//--- concat
		public virtual ISKeys concat(ISKeys obj)
		{
			// Appends the other list's keys one at a time after this list's keys. An empty
			// argument returns this same instance.
			ISKeys res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual ISKey get(int ix)
		{
			// The cast holds for elements stored through this class, because every insertion path
			// takes an ISKey.
			ISKey res = (ISKey) this.arr.get(ix);
			return res;
		}
		public virtual int find(ISKey elem)
		{
			int res = this.arr.find(elem);
			return res;
		}
		public  override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				// Separators go only between elements: two keys print as "[k1, k2]", and an empty
				// list prints as "[]".
				buf.Append(get(i));
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			System.String res = buf.ToString();
			return res;
		}
		public  override int GetHashCode()
		{
			// Equal lists share a hash because both Equals and GetHashCode come from the same
			// array.
			int res = this.arr.GetHashCode();
			return res;
		}
	}
}
