/*
 * Ordered sequence of UFTEntityNd values, built the same way as the context-element array. It
 * keeps a read-only ObjectArray reference, and each operation returns a new UFTEntities around
 * whatever the matching ObjectArray call returns. Every call that takes an element checks it for
 * null, and equality and hashing are forwarded to the wrapped array.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using java.lang;
namespace elmevio.ui.appLogic.ufscomp.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTEntities : ImmObject
	{
		public static readonly UFTEntities EMPTY = new UFTEntities();
		private readonly ObjectArray arr;
		private UFTEntities(ObjectArray arr)
		{
			this.arr = arr;
		}
		public UFTEntities() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Reads obj.arr without a null check, so the argument must be non-null; Equals ensures
		/// that through its type test.
		/// </summary>
		public virtual bool eq(UFTEntities obj)
		{
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is UFTEntities && eq(((UFTEntities)obj));
			return result;
		}
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		public virtual UFTEntities add(UFTEntityNd elem)
		{
			bool notNull = elem != null;
			SchemaException.ensure(notNull);
			UFTEntities result = new UFTEntities(arr.add(elem));
			return result;
		}
		public virtual UFTEntities put(int i, UFTEntityNd elem)
		{
			bool notNull = elem != null;
			SchemaException.ensure(notNull);
			UFTEntities result = new UFTEntities(arr.put(i, elem));
			return result;
		}
		public virtual UFTEntities insert(int pos, UFTEntityNd elem)
		{
			bool notNull = elem != null;
			SchemaException.ensure(notNull);
			UFTEntities result = new UFTEntities(arr.insert(pos, elem));
			return result;
		}
		public virtual UFTEntities remove(int index)
		{
			UFTEntities result = new UFTEntities(arr.remove(index));
			return result;
		}
		public virtual UFTEntities move(int oldpos, int newpos)
		{
			UFTEntities result = new UFTEntities(arr.move(oldpos, newpos));
			return result;
		}
		/// <summary>
		/// Builds the result by repeated add, so each added element is null-checked and an empty
		/// argument returns this instance; [e1] concat [e2] gives [e1, e2].
		/// </summary>
		public virtual UFTEntities concat(UFTEntities obj)
		{
			UFTEntities current = this;
			int i;
			for (i = 0; i < obj.size(); i++)
			{
				current = current.add(obj.get(i));
			}
			return current;
		}
		public virtual UFTEntityNd get(int ix)
		{
			UFTEntityNd elem = ((UFTEntityNd)arr.get(ix));
			UFTEntityNd result = elem;
			return result;
		}
		public virtual int find(UFTEntityNd elem)
		{
			int result = arr.find(elem);
			return result;
		}
		/// <summary>
		/// The separator is written only between elements, so one element gives "[x]" and none
		/// gives "[]".
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			int i;
			for (i = 0; i < size(); i++)
			{
				sb.append(get(i));
				if (i < size() - 1)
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
