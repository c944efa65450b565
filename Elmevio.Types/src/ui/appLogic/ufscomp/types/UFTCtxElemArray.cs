/*
 * Holds an ordered sequence of UFTCtxElem values behind a read-only ObjectArray reference. Each
 * list operation returns a new UFTCtxElemArray that wraps the ObjectArray returned by the matching
 * ObjectArray call, and the receiver's own field is never reassigned. Operations that take an
 * element reject null before delegating. Equality and hashing are forwarded to the wrapped
 * ObjectArray.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using java.lang;
namespace elmevio.ui.appLogic.ufscomp.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTCtxElemArray : ImmObject
	{
		/// <summary>
		/// Shared empty instance, built from ObjectArray.ZERO just as the public constructor is.
		/// </summary>
		public static readonly UFTCtxElemArray EMPTY = new UFTCtxElemArray();
		private readonly ObjectArray arr;
		private UFTCtxElemArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		public UFTCtxElemArray() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Has no null check: obj.arr is read directly, so callers must pass a non-null instance,
		/// and Equals ensures that through its type test.
		/// </summary>
		public virtual bool eq(UFTCtxElemArray obj)
		{
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is UFTCtxElemArray && eq(((UFTCtxElemArray)obj));
			return result;
		}
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		public virtual UFTCtxElemArray add(UFTCtxElem elem)
		{
			bool notNull = elem != null;
			SchemaException.ensure(notNull);
			UFTCtxElemArray result = new UFTCtxElemArray(arr.add(elem));
			return result;
		}
		public virtual UFTCtxElemArray put(int i, UFTCtxElem elem)
		{
			bool notNull = elem != null;
			SchemaException.ensure(notNull);
			UFTCtxElemArray result = new UFTCtxElemArray(arr.put(i, elem));
			return result;
		}
		public virtual UFTCtxElemArray insert(int pos, UFTCtxElem elem)
		{
			bool notNull = elem != null;
			SchemaException.ensure(notNull);
			UFTCtxElemArray result = new UFTCtxElemArray(arr.insert(pos, elem));
			return result;
		}
		public virtual UFTCtxElemArray remove(int index)
		{
			UFTCtxElemArray result = new UFTCtxElemArray(arr.remove(index));
			return result;
		}
		public virtual UFTCtxElemArray move(int oldpos, int newpos)
		{
			UFTCtxElemArray result = new UFTCtxElemArray(arr.move(oldpos, newpos));
			return result;
		}
		/// <summary>
		/// Appends obj's elements one at a time through add, so each one passes the null check and
		/// each step yields a new wrapper; for example [a] concat [b, c] becomes [a, b] and then
		/// [a, b, c], and an empty obj returns this instance itself.
		/// </summary>
		public virtual UFTCtxElemArray concat(UFTCtxElemArray obj)
		{
			UFTCtxElemArray current = this;
			int i;
			for (i = 0; i < obj.size(); i++)
			{
				current = current.add(obj.get(i));
			}
			return current;
		}
		public virtual UFTCtxElem get(int ix)
		{
			UFTCtxElem elem = ((UFTCtxElem)arr.get(ix));
			UFTCtxElem result = elem;
			return result;
		}
		public virtual int find(UFTCtxElem elem)
		{
			int result = arr.find(elem);
			return result;
		}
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
