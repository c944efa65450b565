/*
 * Keeps an ordered, immutable-style list of RCElemRgn regions over a ListObjectArray, with size,
 * get, add and equality. Each add rejects a null region and produces a new RCElemRgns wrapping
 * what arr.add returns, so earlier references keep their own array. EMPTY and the public
 * constructor start from ListObjectArray.ZERO.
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
	public class RCElemRgns : ImmObject
	{
		public static readonly RCElemRgns EMPTY = new RCElemRgns();
		public RCElemRgns() : this(ListObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Null gives false and the same instance gives true. Otherwise the result is whatever
		/// Equals on the two backing arrays reports.
		/// </summary>
		public virtual bool eq(RCElemRgns obj)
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
			bool result = ((obj is RCElemRgns) && this.eq(((RCElemRgns)(obj))));
			return result;
		}

		public virtual int size()
		{
			int result = this.arr.size();
			return result;
		}

		public virtual RCElemRgns add(RCElemRgn elem)
		{
			SchemaException.ensure(!(elem == null));
			RCElemRgns result = new RCElemRgns(this.arr.add(elem));
			return result;
		}

		public virtual RCElemRgn get(int ix)
		{
			RCElemRgn result = ((RCElemRgn)(this.arr.get(ix)));
			return result;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("["));
			// Joins the elements with ", " inside brackets, each written by RCElemRgn.ToString,
			// for example [par(...), table(...)].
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
		private RCElemRgns(ListObjectArray arr)
		{
			this.arr = arr;
		}
	}
}
