/*
 * Immutable ordered sequence of ISParameter values stored in an ObjectArray. Each editing method
 * passes the change to the array and returns a new ISParameters around the result, so an existing
 * list is never altered and can be shared. The EMPTY instance and the public constructor both
 * start from ObjectArray.ZERO, and equality and hashing come from the array.
 */
namespace elmevio.odl_sql.metadata.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	
	//--- Classname: ISParameters
	//--- Package: types
	
	public class ISParameters : ImmObject
	{
		/// <summary>
		/// Shared empty list, equal to any list built with the public constructor.
		/// </summary>
		public static readonly ISParameters EMPTY = new ISParameters();
		private readonly ObjectArray arr;
		
		//--- constructors
		private ISParameters(ObjectArray arr)
		{
			this.arr = arr;
			return ;
		}
		public ISParameters():this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(ISParameters obj)
		{
			bool res = this.arr.Equals(obj.arr);
			return res;
		}
		public  override bool Equals(System.Object obj)
		{
			bool res = (obj is ISParameters) && eq((ISParameters) obj);
			return res;
		}
		public virtual int size()
		{
			int res = this.arr.size();
			return res;
		}
		public virtual ISParameters add(ISParameter elem)
		{
			// Nulls are refused by add, put and insert, which keeps every stored element a real
			// ISParameter for get to cast.
			SchemaException.ensure(elem != null);
			ISParameters res = new ISParameters(this.arr.add(elem));
			return res;
		}
		public virtual ISParameters put(int i, ISParameter elem)
		{
			SchemaException.ensure(elem != null);
			ISParameters res = new ISParameters(this.arr.put(i, elem));
			return res;
		}
		public virtual ISParameters insert(int pos, ISParameter elem)
		{
			SchemaException.ensure(elem != null);
			ISParameters res = new ISParameters(this.arr.insert(pos, elem));
			return res;
		}
		public virtual ISParameters remove(int index)
		{
			ISParameters res = new ISParameters(this.arr.remove(index));
			return res;
		}
		public virtual ISParameters move(int oldpos, int newpos)
		{
			ISParameters res = new ISParameters(this.arr.move(oldpos, newpos));
			return res;
		}
		//--- concat
		public virtual ISParameters concat(ISParameters obj)
		{
			// Builds the result by adding the argument's parameters in order after this list's
			// parameters. For an empty argument the receiver itself is returned.
			ISParameters res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual ISParameter get(int ix)
		{
			// The cast relies on every insertion path accepting only ISParameter.
			ISParameter res = (ISParameter) this.arr.get(ix);
			return res;
		}
		public virtual int find(ISParameter elem)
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
				// Prints each parameter's own ToString, with ", " only between neighbours, for
				// example "[{name=a, ...}, {name=b, ...}]" or "[]".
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
			// Uses the array's hash, matching the array-based Equals above.
			int res = this.arr.GetHashCode();
			return res;
		}
	}
}
