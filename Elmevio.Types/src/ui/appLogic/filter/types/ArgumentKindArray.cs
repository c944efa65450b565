/*
 * Wraps an ObjectArray of ArgumentKind values behind a typed API. Each editing call (add, put,
 * insert, remove, move) passes the work to the matching ObjectArray call and wraps the array it
 * returns in a new ArgumentKindArray. The readonly field of the receiving instance is never
 * reassigned. add, put and insert run their element through a null check first, and concat is
 * built on add, so every appended element gets the same check. Equality and hashing are delegated
 * to the wrapped array.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ArgumentKindArray : ImmObject
	{
		/// <summary>
		/// Shared instance around ObjectArray.ZERO, the same array the public parameterless
		/// constructor wraps.
		/// </summary>
		public static readonly ArgumentKindArray EMPTY = new ArgumentKindArray();
		private readonly ObjectArray arr;

		private ArgumentKindArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		public ArgumentKindArray()
			: this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(ArgumentKindArray obj)
		{
			bool flag = arr.Equals(obj.arr);
			return flag;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is ArgumentKindArray) || !eq((ArgumentKindArray)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool flag = num != 0;
			return flag;
		}

		public virtual int size()
		{
			int num = arr.size();
			return num;
		}

		public virtual ArgumentKindArray add(ArgumentKind elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			// A null element passes false to SchemaException.ensure before the wrapped array is
			// touched.
			SchemaException.ensure(num != 0);
			ArgumentKindArray result = new ArgumentKindArray(arr.add(elem));
			return result;
		}

		public virtual ArgumentKindArray put(int i, ArgumentKind elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			ArgumentKindArray result = new ArgumentKindArray(arr.put(i, elem));
			return result;
		}

		public virtual ArgumentKindArray insert(int pos, ArgumentKind elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			ArgumentKindArray result = new ArgumentKindArray(arr.insert(pos, elem));
			return result;
		}

		public virtual ArgumentKindArray remove(int index)
		{
			// remove and move need no null check because they only rearrange or drop elements
			// already stored.
			ArgumentKindArray result = new ArgumentKindArray(arr.remove(index));
			return result;
		}

		public virtual ArgumentKindArray move(int oldpos, int newpos)
		{
			ArgumentKindArray result = new ArgumentKindArray(arr.move(oldpos, newpos));
			return result;
		}

		public virtual ArgumentKindArray concat(ArgumentKindArray obj)
		{
			// Starts from this instance, so an empty obj returns this itself. Otherwise each
			// element of obj is appended in order: [a] concat [b, c] goes through [a, b] to [a, b,
			// c], making one intermediate wrapper per element.
			ArgumentKindArray argumentKindArray = this;
			for (int num = 0; num < obj.size(); num++)
			{
				argumentKindArray = argumentKindArray.add(obj.get(num));
			}
			return argumentKindArray;
		}

		public virtual ArgumentKind get(int ix)
		{
			// The cast relies on the stored elements having been supplied as ArgumentKind, as add,
			// put and insert supply them.
			ArgumentKind result = (ArgumentKind)arr.get(ix);
			return result;
		}

		public virtual int find(ArgumentKind elem)
		{
			int num = arr.find(elem);
			return num;
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("[");
			for (int num = 0; num < size(); num++)
			{
				stringBuilder.Append(get(num));
				// The separator is written after every element but the last, giving "[a, b]", or
				// "[]" for an empty array.
				if (num < size() - 1)
				{
					stringBuilder.Append(", ");
				}
			}
			stringBuilder.Append("]");
			string result = stringBuilder.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int num = arr.GetHashCode();
			return num;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone runs before the shallow copy made by base.MemberwiseClone, so an
			// exception it raises stops the copy.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
