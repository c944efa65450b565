/*
 * Holds an immutable list of WeightText values from the sybelia_doc namespace, backed by a
 * ListObjectArray. add refuses null and returns a new WeightTextArray around the list from
 * arr.add. get casts the stored object back to WeightText. Equality, hashing and the [a, b] text
 * form all come from the inner list and its elements.
 */
using System;

namespace elmevio.sybelia.layout.types
{
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	
	public class WeightTextArray : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Starting value for building a list through repeated add calls.
		/// </summary>
		public static readonly WeightTextArray EMPTY = new WeightTextArray();
		
		private readonly ListObjectArray arr;
		
		private WeightTextArray(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		public WeightTextArray() : this(ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(WeightTextArray @obj)
{
			bool result;
			if (@obj == null)
				result = false;
			else if (this == @obj)
				result=true;
			else
				result = arr.Equals(@obj.arr);
			
			return result;
		}
		
		public  override bool Equals(System.Object @obj)
{
			bool result = ((@obj is WeightTextArray) && eq((WeightTextArray) @obj));
			
			return result;
		}
		
		public virtual int size()
{
			int result = arr.size();
			
			return result;
		}
		
		public virtual WeightTextArray add(elmevio.sybelia.sybelia_doc.WeightText elem)
{
			// Null is refused here, so no null enters the list through add.
			SchemaException.ensure(elem != null);
			
			WeightTextArray result = new WeightTextArray(arr.add(elem));
			
			return result;
		}
		
		public virtual elmevio.sybelia.sybelia_doc.WeightText get(int ix)
{
			// The parameter type of add allows only WeightText values into the list, which the
			// cast depends on.
			elmevio.sybelia.sybelia_doc.WeightText result = (elmevio.sybelia.sybelia_doc.WeightText) arr.get(ix);
			
			return result;
		}
		
		public  override System.String ToString()
{

			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
			
			for (int i = 0; i < size(); i++)
{
				result.Append(get(i));
				if (i < size() - 1)
				{
					result.Append(", ");
				}
			}
			result.Append("]");
			return result.ToString();
		}
		
		public  override int GetHashCode()
{
			int result = arr.GetHashCode();
			
			return result;
		}
		
		public new virtual System.Object MemberwiseClone()
{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			
			return result;
		}
	}
}
