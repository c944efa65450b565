/*
 * An immutable list of Token values backed by ListObjectArray. EMPTY and the public constructor
 * start from ListObjectArray.ZERO, and add returns a new Tokens around the array that arr.add
 * produces. Equality, hashing and size are delegated to that array.
 */
using System;
namespace elmevio
{
	namespace sybelia
	{
		namespace sybelia_doc
		{
			using schema.runtime.@internal.datatypes;
			using schema.runtime.err;
			using schema.runtime.datatypes;
			
			
			public class Tokens : ImmObject
			{
				public static readonly Tokens EMPTY = new Tokens();
				
				private readonly ListObjectArray arr;
				private Tokens(ListObjectArray arr)
				{
					this.arr = arr;
				}
				public Tokens() : this(ListObjectArray.ZERO)
				{
				}
				public virtual bool eq(Tokens obj)
				{
					bool result;
					if (obj == null)
						result = false;
					else if (this == obj)
						result = true;
					else
						result = arr.Equals(obj.arr);
					return result;
				}
				
				public  override bool Equals(System.Object obj)
				{
					bool result;
					if ((!(obj is Tokens)) || !eq((Tokens) obj))
						result = false;
					else
						result = true;
					return result;
				}
				
				public virtual int size()
				{
					int result = arr.size();
					return result;
				}
				public virtual Tokens add(Token elem)
				{
					// Null elements are rejected before they reach the array.
					SchemaException.ensure(elem != null);
					Tokens result = new Tokens(arr.add(elem));
					return result;
				}
				public virtual Token get(int ix)
				{
					// Cast back to Token because the array holds plain objects. Only add puts
					// elements in, and it accepts only a Token.
					Token token = (Token) arr.get(ix);
					Token result = token;
					return result;
				}
				public override System.String ToString()
				{
					System.Text.StringBuilder b = new System.Text.StringBuilder();
					// The separator goes only between elements: two tokens give [a, b], and an
					// empty list gives [].
					b.Append('[');
					for (int i = 0; i < size(); i++)
					{
						b.Append(get(i));
						if (i < size() - 1)
							b.Append(", ");
					}
					b.Append(']');
					System.String result = b.ToString();
					return result;
				}
				public override int GetHashCode()
				{
					int result = arr.GetHashCode();
					return result;
				}
			}
		}
	}
}
