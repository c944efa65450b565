/*
 * Immutable list of BorderModifier values that wraps an ObjectArray. Each changing method wraps
 * whatever the matching ObjectArray operation returns in a new instance. add, put and insert
 * refuse null elements with SchemaException.ensure. Equality, size, lookup and hashing are passed
 * to the wrapped array.
 */
using System;

using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;

using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

using elmevio.manip.intf.types;

namespace elmevio.logic.intf.types
{
public class BordersStyleArray : ImmObject
{
		/// <summary>
		/// Shared empty instance; the public constructor builds an equal empty list, because
		/// equality goes through the wrapped array.
		/// </summary>
		public static readonly BordersStyleArray EMPTY = new BordersStyleArray(ObjectArray.ZERO);

		private readonly ObjectArray arr;

		private BordersStyleArray(ObjectArray arr)
		{
				this.arr = arr;
		}

		public BordersStyleArray() :
				this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(BordersStyleArray obj)
		{
				// Equals calls this only after its is check, so obj is a non-null
				// BordersStyleArray on that path.
				return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
				return obj is BordersStyleArray && eq((BordersStyleArray)obj);
		}

		public virtual int size()
		{
				return arr.size();
		}

		public virtual BordersStyleArray add(BorderModifier elem)
		{
				SchemaException.ensure(elem != null);
				return new BordersStyleArray(arr.add(elem));
		}

		public virtual BordersStyleArray put(int i, BorderModifier elem)
		{
				SchemaException.ensure(elem != null);
				return new BordersStyleArray(arr.put(i, elem));
		}

		public virtual BordersStyleArray insert(int pos, BorderModifier elem)
		{
				SchemaException.ensure(elem != null);
				return new BordersStyleArray(arr.insert(pos, elem));
		}

		public virtual BordersStyleArray remove(int index)
		{
				return new BordersStyleArray(arr.remove(index));
		}

		public virtual BordersStyleArray move(int oldpos, int newpos)
		{
				return new BordersStyleArray(arr.move(oldpos, newpos));
		}

		/**
		 * Appends all elements of the given object to this and returns the result.
		 */
		public virtual BordersStyleArray concat(BordersStyleArray obj)
		{
				// Adds one element at a time, making a new wrapper for each; concatenating an
				// empty array returns this unchanged.
				BordersStyleArray result = this;
				for (int i = 0; i < obj.size(); i++)
				{
						result = result.add(obj.get(i));
				}
				return result;
		}

		public virtual BorderModifier get(int ix)
		{
				// Casts back from object; the add, put and insert methods only ever store non-null
				// BorderModifier values.
				BorderModifier ret = (BorderModifier)arr.get(ix);
				return ret;
		}

		public virtual int find(BorderModifier elem)
		{
				return arr.find(elem);
		}

		public override string ToString()
		{
				StringBuffer sb = new StringBuffer();
				sb.append("[");
				// The counter is advanced inside the if, so ", " goes between elements but not
				// after the last one; an empty list prints "[]".
				for (int i = 0; i < size();)
				{
						sb.append(get(i));
						if (++i < size())
								sb.append(", ");
				}
				sb.append("]");
				return sb.ToString();
		}

		public override int GetHashCode()
		{
				return arr.GetHashCode();
		}

		public virtual object MemberwiseClone()
		{
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		}
}

}
