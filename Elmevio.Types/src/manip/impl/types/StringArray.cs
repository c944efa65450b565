/*
 * Wraps an ObjectArray of strings as an immutable list. Every change, namely add, put, insert,
 * remove or move, is handed to the wrapped array, and the array it returns is wrapped in a new
 * StringArray, leaving the receiver unchanged. Equality and hashing are delegated to the wrapped
 * array, and ToString lists the elements in index order.
 */
using System;
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StringArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance backed by ObjectArray.ZERO, the same contents the public
		/// constructor produces.
		/// </summary>
		public static readonly elmevio.manip.impl.types.StringArray EMPTY = new StringArray();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		////  Constructors  ////
		
		public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		////  Methods  ////
		
		public virtual bool eq(elmevio.manip.impl.types.StringArray obj)
		{
			// obj must be non-null, because its arr field is read directly. Equals guarantees this
			// through its type test.
			bool r = (this.arr).Equals(obj.arr);
			return r;
		}

		public override bool Equals(object obj)
		{
			bool r;
			int flag;
			if ((!(obj is elmevio.manip.impl.types.StringArray)) || (!this.eq((elmevio.manip.impl.types.StringArray)obj)))
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			r = (flag != 0);
			return r;
		}

		public virtual int size()
		{
			int r = this.arr.size();
			return r;
		}

		public virtual elmevio.manip.impl.types.StringArray add(string elem)
		{
			// Null elements are rejected before the array is touched, the same as in put and
			// insert, so only non-null strings ever reach the wrapped array.
			SchemaException.ensure(elem == null ? false : true);
			elmevio.manip.impl.types.StringArray r = new elmevio.manip.impl.types.StringArray(this.arr.add(elem));
			return r;
		}

		public virtual elmevio.manip.impl.types.StringArray put(int i, string elem)
		{
			SchemaException.ensure(elem == null ? false : true);
			elmevio.manip.impl.types.StringArray r = new elmevio.manip.impl.types.StringArray(this.arr.put(i, elem));
			return r;
		}

		public virtual elmevio.manip.impl.types.StringArray insert(int pos, string elem)
		{
			SchemaException.ensure(elem == null ? false : true);
			elmevio.manip.impl.types.StringArray r = new elmevio.manip.impl.types.StringArray(this.arr.insert(pos, elem));
			return r;
		}

		public virtual elmevio.manip.impl.types.StringArray remove(int index)
		{
			elmevio.manip.impl.types.StringArray r = new elmevio.manip.impl.types.StringArray(this.arr.remove(index));
			return r;
		}

		public virtual elmevio.manip.impl.types.StringArray move(int oldpos, int newpos)
		{
			elmevio.manip.impl.types.StringArray r = new elmevio.manip.impl.types.StringArray(this.arr.move(oldpos, newpos));
			return r;
		}

		public virtual elmevio.manip.impl.types.StringArray concat(elmevio.manip.impl.types.StringArray obj)
		{
			// Appends obj's elements one at a time in index order, and each add yields a new
			// instance. For [a] concat [b, c], the steps give [a, b] and then [a, b, c]. When obj
			// is empty, the receiver itself is returned.
			elmevio.manip.impl.types.StringArray result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual string get(int ix)
		{
			// The cast relies on add, put and insert being the only ways elements enter, and each
			// of them takes a string.
			string r = (string)this.arr.get(ix);
			return r;
		}

		public virtual int find(string elem)
		{
			int r = this.arr.find(elem);
			return r;
		}

		public override string ToString()
		{
			StringBuffer v = new StringBuffer();
			v.append("[");
			// For elements a and b the output is [a, b], and an empty array gives []. Elements are
			// appended as they are, without quotes.
			int i = 0;
			while (i < this.size())
			{
				v.append(this.get(i));
				if (i < this.size() - 1)
				{
					v.append(", ");
				}
				i++;
			}
			v.append("]");
			string r = v.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			// Nothing is cached here. Each call asks the wrapped array again.
			int r = (this.arr).GetHashCode();
			return r;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
