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
	/** Array of ColWidthOrMin */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWidthOrMinArray : ImmObject
	{
		public static readonly ColWidthOrMinArray EMPTY = new ColWidthOrMinArray();
		/// <summary>
		/// Never reassigned. Each operation returns a new ColWidthOrMinArray and leaves this one
		/// unchanged.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private ColWidthOrMinArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public ColWidthOrMinArray()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual bool eq(ColWidthOrMinArray obj)
		{
			// obj must not be null. Equals screens out null and other types with its is test
			// first.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is ColWidthOrMinArray && this.eq((ColWidthOrMinArray)obj);
			return result;
		}
		/** Return the number of elements of this array */
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		/** Return a copy of this array with elem added as the last element */
		public virtual ColWidthOrMinArray add(ColWidthOrMin elem)
		{
			// add, put and insert refuse null, so no null element enters through them.
			SchemaException.ensure(elem != null);
			ColWidthOrMinArray result = new ColWidthOrMinArray(arr.add(elem));
			return result;
		}
		/** Return a copy of this array with i replaced by elem */
		public virtual ColWidthOrMinArray put(int i, ColWidthOrMin elem)
		{
			SchemaException.ensure(elem != null);
			ColWidthOrMinArray result = new ColWidthOrMinArray(arr.put(i, elem));
			return result;
		}
		/** Return a copy of this array with elem inserted at position pos */
		public virtual ColWidthOrMinArray insert(int pos, ColWidthOrMin elem)
		{
			SchemaException.ensure(elem != null);
			ColWidthOrMinArray result = new ColWidthOrMinArray(arr.insert(pos, elem));
			return result;
		}
		/** Return a copy of this array with element at index removed */
		public virtual ColWidthOrMinArray remove(int index)
		{
			ColWidthOrMinArray result = new ColWidthOrMinArray(arr.remove(index));
			return result;
		}
		/** Return a copy of this array which contains all elements of obj, in the same order */
		public virtual ColWidthOrMinArray concat(ColWidthOrMinArray obj)
		{
			ColWidthOrMinArray result = this;
			// Appends element by element and creates a new instance at each step, so the cost
			// grows with obj.size(). Concatenating an empty array returns this same instance.
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		/** Return a copy of this array in which the element at oldpos is moved to newpos, and the rest of the elements shifted to fill the gap */
		public virtual ColWidthOrMinArray move(int oldpos, int newpos)
		{
			ColWidthOrMinArray result = new ColWidthOrMinArray(arr.move(oldpos, newpos));
			return result;
		}
		/** Return the element at index ix */
		public virtual ColWidthOrMin get(int ix)
		{
			// The cast assumes only ColWidthOrMin elements, which holds for elements added through
			// this class.
			ColWidthOrMin result = (ColWidthOrMin)arr.get(ix);
			ColWidthOrMin elem = result;
			return elem;
		}
		public virtual int find(ColWidthOrMin elem)
		{
			int result = arr.find(elem);
			return result;
		}
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// The comma goes only between elements: two print as "[a, b]" and none as "[]".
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
			// Follows the inner array, so arrays that are eq hash alike.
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
