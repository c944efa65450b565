/*
 * Wraps a ListObjectArray as an immutable-style list of PosToken values, with size, indexed
 * access, append and value equality. add checks that the element is non-null and returns a new
 * PosTokens around the array that arr.add returns, so this instance keeps its own array. EMPTY and
 * the public constructor both start from ListObjectArray.ZERO.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.err;
using ocean.common;





using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.sybelia.sybelia_doc
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PosTokens : ImmObject
	{
		public static readonly PosTokens EMPTY = new PosTokens();
		public PosTokens() : this(ListObjectArray.ZERO)
		{
		}

		public virtual bool eq(PosTokens obj)
		{
			bool result;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					result = this.arr.Equals(obj.arr);
				}
				else
					result = true;
			}
			else
				result = false;
			return result;
		}

		public override bool Equals(Object obj)
		{
			bool result = ((obj is PosTokens) && this.eq(((PosTokens)(obj))));
			return result;
		}

		public virtual int size()
		{
			int result = this.arr.size();
			return result;
		}

		public virtual PosTokens add(PosToken elem)
		{
			SchemaException.ensure(!(elem == null));
			PosTokens result = new PosTokens(this.arr.add(elem));
			return result;
		}

		public virtual PosToken get(int ix)
		{
			// The stored object is cast to PosToken, and the index goes to the array without any
			// range check here.
			PosToken result = ((PosToken)(this.arr.get(ix)));
			return result;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("["));
			// Writes the elements between brackets with ", " only between neighbours. Three tokens
			// give [a, b, c] and an empty list gives [].
			for (int i = 0;((i) < (this.size()));(i)++)
			{
				{
					sb.append(this.get(i));
					if (((i) < ((((this.size()) - (1)))))){
						sb.append((", "));
					}
				}
			}
			sb.append(("]"));
			String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int result = this.arr.GetHashCode();
			return result;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object result = (base.MemberwiseClone());
			return result;
		}

		private readonly ListObjectArray arr;
		private PosTokens(ListObjectArray arr)
		{
			this.arr = arr;
		}
	}
}
