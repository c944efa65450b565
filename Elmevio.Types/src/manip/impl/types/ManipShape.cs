/*
 * Immutable list of ManipAction values backed by an ObjectArray. Each modifying call (add, put,
 * insert, remove, move) wraps the array returned by the matching ObjectArray method in a new
 * ManipShape and leaves the receiver unchanged. The methods that add an element reject null
 * actions. Index handling, equality and hashing come from the underlying array.
 */
namespace elmevio.manip.impl.types
{
	using System;
	using System.Text;

	using ImmObject = schema.runtime.datatypes.ImmObject;

	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

	using SchemaException = schema.runtime.err.SchemaException;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipShape : ImmObject
	{
		/// <summary>
		/// Shared empty instance backed by ObjectArray.ZERO, the same array the public constructor
		/// uses.
		/// </summary>
		public static readonly ManipShape EMPTY = new ManipShape();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private ManipShape(schema.runtime.@internal.datatypes.ObjectArray arr) 
		{
			this.arr = arr;
		}

		public ManipShape() :
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(ManipShape obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is ManipShape && this.eq((ManipShape)obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual ManipShape add(ManipAction elem)
		{
			SchemaException.ensure(elem != null);
			// Returns a new shape; callers must keep the result, since this one is unchanged.
			return new ManipShape(this.arr.add(elem));
		}
		
		public virtual ManipShape put(int i, ManipAction elem)
		{
			SchemaException.ensure(elem != null);
			return new ManipShape(this.arr.put(i, elem));
		}
		
		public virtual ManipShape insert(int pos, ManipAction elem)
		{
			SchemaException.ensure(elem != null);
			return new ManipShape(this.arr.insert(pos, elem));
		}
		
		public virtual  ManipShape remove(int index)
		{
			return new ManipShape(this.arr.remove(index));
		}

		public virtual ManipShape move(int oldpos, int newpos)
		{
			return new ManipShape(this.arr.move(oldpos, newpos));
		}
		
		public virtual ManipShape concat(ManipShape obj)
		{
			ManipShape temp = this;
			// Appends each element of obj in order and creates one intermediate shape per element;
			// for example, [a] concat [b, c] gives [a, b, c].
			for (int i = 0; i < obj.size(); i++)
			{
				temp = temp.add(obj.get(i));
			}
			return temp;
		}
		
		public virtual ManipAction get(int ix)
		{
			ManipAction ret = (ManipAction)this.arr.get(ix);
			return ret;
		}
		
		public virtual int find(ManipAction elem)
		{
			return this.arr.find(elem);
		}
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				// The separator goes only between elements, so two actions print as "[x, y]" and
				// no actions print as "[]".
				if (i < this.size()-1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
	

		public override int GetHashCode()
		{
			// Nothing is cached here; the array's hash is used on each call, matching Equals,
			// which compares the arrays.
			return this.arr.GetHashCode();
		}
	}
	
}
