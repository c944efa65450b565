using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using java.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths;
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types
{
	/** Array of ColPctOrMin */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColPctOrMinArray : ImmObject
	{
		public static readonly ColPctOrMinArray EMPTY = new ColPctOrMinArray();
		/// <summary>
		/// Never reassigned. Every change returns a new ColPctOrMinArray that wraps the ObjectArray
		/// result and leaves this one as it was.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private ColPctOrMinArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public ColPctOrMinArray()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual bool eq(ColPctOrMinArray obj)
		{
			// obj must not be null. Equals screens out null and other types with its is test
			// before calling here.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is ColPctOrMinArray && this.eq((ColPctOrMinArray)obj);
			return result;
		}
		/** Return the number of elements of this array */
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		/** Return a copy of this array with elem added as the last element */
		public virtual ColPctOrMinArray add(ColPctOrMin elem)
		{
			// add, put and insert refuse null, so no null element enters through these methods.
			SchemaException.ensure(elem != null);
			ColPctOrMinArray result = new ColPctOrMinArray(arr.add(elem));
			return result;
		}
		/** Return a copy of this array with i replaced by elem */
		public virtual ColPctOrMinArray put(int i, ColPctOrMin elem)
		{
			SchemaException.ensure(elem != null);
			ColPctOrMinArray result = new ColPctOrMinArray(arr.put(i, elem));
			return result;
		}
		/** Return a copy of this array with elem inserted at position pos */
		public virtual ColPctOrMinArray insert(int pos, ColPctOrMin elem)
		{
			SchemaException.ensure(elem != null);
			ColPctOrMinArray result = new ColPctOrMinArray(arr.insert(pos, elem));
			return result;
		}
		/** Return a copy of this array with element at index removed */
		public virtual ColPctOrMinArray remove(int index)
		{
			ColPctOrMinArray result = new ColPctOrMinArray(arr.remove(index));
			return result;
		}
		/** Return a copy of this array which contains all elements of obj, in the same order */
		public virtual ColPctOrMinArray concat(ColPctOrMinArray obj)
		{
			ColPctOrMinArray result = this;
			// Appends one element at a time and builds a new instance on each step. If obj is
			// empty, this same instance is returned.
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		/** Return a copy of this array in which the element at oldpos is moved to newpos, and the rest of the elements shifted to fill the gap */
		public virtual ColPctOrMinArray move(int oldpos, int newpos)
		{
			ColPctOrMinArray result = new ColPctOrMinArray(arr.move(oldpos, newpos));
			return result;
		}
		/** Return the element at index ix */
		public virtual ColPctOrMin get(int ix)
		{
			// The cast assumes only ColPctOrMin elements, which holds for elements added through
			// this class.
			ColPctOrMin result = (ColPctOrMin)arr.get(ix);
			ColPctOrMin elem = result;
			return elem;
		}
		public virtual int find(ColPctOrMin elem)
		{
			int result = arr.find(elem);
			return result;
		}
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// The separator goes only between elements: two elements print as "[a, b]" and none as
			// "[]".
			for (int i = 0; i < this.size(); i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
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
			// Delegates to the inner array, as eq does, so arrays that are eq hash alike.
			int result = arr.GetHashCode();
			return result;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}
