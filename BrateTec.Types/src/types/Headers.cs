/*
 * Wraps an ObjectArray as an immutable list of Header values, where each edit wraps the array
 * returned by the matching ObjectArray call in a new Headers. Equality and hashing delegate
 * straight to the array, and ToString prints the elements in order.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using BrateTec.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace BrateTec.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Headers : schema.runtime.datatypes.ImmObject
	{
		private readonly ObjectArray arr;

		/// <summary>
		/// Shared instance over ObjectArray.ZERO, the same content the public constructor uses.
		/// </summary>
		public static readonly Headers EMPTY = new Headers();

		private Headers(ObjectArray arr)
		{
			this.arr = arr;
		}

		public Headers() : this(ObjectArray.ZERO)
		{

		}

		/// <summary>
		/// Expects a non-null argument because it reads obj.arr directly; Equals filters null out
		/// through its is test.
		/// </summary>
		public virtual bool eq(Headers obj)
		{
			bool result;
			result = this.arr.Equals(obj.arr);
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result;
			result = obj is Headers && this.eq((Headers) obj);

			return result;
		}

		public virtual int size()
		{
			int result;
			result = this.arr.size();
			return result;
		}

		/// <summary>
		/// Null headers are refused by add, put and insert, while remove and move take only
		/// indexes.
		/// </summary>
		public virtual Headers add(Header elem)
		{
			SchemaException.ensure(elem != null);
			Headers res;
			res = new Headers(this.arr.add(elem));
			return res;
		}

		public virtual Headers put(int i, Header elem)
		{
			SchemaException.ensure(elem != null);
			Headers res;
			res = new Headers(this.arr.put(i, elem));
			return res;
		}

		public virtual Headers insert(int pos, Header elem)
		{
			SchemaException.ensure(elem != null);
			Headers res;
			res = new Headers(this.arr.insert(pos, elem));
			return res;
		}

		public virtual Headers remove(int index)
		{
			Headers res;
			res = new Headers(this.arr.remove(index));
			return res;
		}

		public virtual Headers move(int oldpos, int newpos)
		{
			Headers res;
			res = new Headers(this.arr.move(oldpos, newpos));
			return res;
		}

		/// <summary>
		/// Appends the argument's elements one at a time through add, so each step builds a new
		/// Headers; for example [a, b] concat [c] yields [a, b, c], and an empty argument returns
		/// this same instance.
		/// </summary>
		public virtual Headers concat(Headers obj)
		{
			Headers res;
			res = this;
			for (int i = 0; i < obj.size(); ++i) res = res.add(obj.get(i));
			Headers result;
			result = res;
			return result;
		}

		/// <summary>
		/// The cast relies on stored elements being Header, which holds for everything put in
		/// through add, put and insert.
		/// </summary>
		public virtual Header get(int ix)
		{
			Header result;
			result = (Header) this.arr.get(ix);
			return result;
		}

		public virtual int find(Header elem)
		{
			int result;
			result = this.arr.find(elem);
			return result;
		}

		/// <summary>
		/// Puts ", " only between elements, giving [] for an empty list and [{width=10, text=Id}]
		/// for one header.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buff;
			buff = new StringBuffer();
			buff.append("[");
			for (int i = 0; i < this.size(); ++i)
			{
				buff.append(this.get(i));
				if (i < this.size() - 1)
				{
					buff.append(", ");
				}
			}

			buff.append("]");
			string result;
			result = buff.ToString();
			return result;
		}

		/// <summary>
		/// Not cached, unlike the single-value types; each call asks the array.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			result = this.arr.GetHashCode();
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result;
			result = base.MemberwiseClone();
			return result;
		}
	}
}
