/*
 * Gives an immutable list whose elements are TokensWithLevel lists, so a value here is a list of
 * lists of leveled tokens stored in a ListObjectArray. Each add rejects null and yields a new
 * wrapper around the result of arr.add. get casts the stored object back to TokensWithLevel. eq
 * and GetHashCode defer to the inner list.
 */
using System;

namespace elmevio.sybelia.layout.types
{
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	
	public class TokensWithLevelArray : schema.runtime.datatypes.ImmObject
	{
		
		public static readonly TokensWithLevelArray EMPTY = new TokensWithLevelArray();
		
		private readonly ListObjectArray arr;
		
		private TokensWithLevelArray(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		public TokensWithLevelArray() : this(ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(TokensWithLevelArray @obj)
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
			bool result = ((@obj is TokensWithLevelArray) && eq((TokensWithLevelArray) @obj));
			
			return result;
		}
		
		public virtual int size()
{
			int result = arr.size();
			
			return result;
		}
		
		public virtual TokensWithLevelArray add(TokensWithLevel elem)
{
			// Null elements are refused, so no null enters the list through add.
			SchemaException.ensure(elem != null);
			
			TokensWithLevelArray result = new TokensWithLevelArray(arr.add(elem));
			
			return result;
		}
		
		public virtual TokensWithLevel get(int ix)
{
			TokensWithLevel result = (TokensWithLevel) arr.get(ix);
			
			return result;
		}
		
		public  override System.String ToString()
{

			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
			
			for (int i = 0; i < size(); i++)
{
				// Each element is itself a nested list, so the output looks like [[a, b], [c]].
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
