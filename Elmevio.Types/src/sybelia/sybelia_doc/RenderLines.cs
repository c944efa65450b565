/*
 * Stores a sequence of RenderLine entries over an ObjectArray and supports immutable-style
 * editing. add, put, insert, remove and move each return a new RenderLines wrapping the array that
 * the matching ObjectArray call returns. concat and find build on these calls, and equality and
 * hashing go to the backing array. EMPTY and the public constructor start from ObjectArray.ZERO.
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
	public class RenderLines : ImmObject
	{
		public static readonly RenderLines EMPTY = new RenderLines();
		public RenderLines() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj is used without a null test, so it must be non-null. Equals meets that requirement
		/// through its type check.
		/// </summary>
		public virtual bool eq(RenderLines obj)
		{
			bool result = this.arr.Equals(obj.arr);
			return result;
		}

		public override bool Equals(Object obj)
		{
			bool result = ((obj is RenderLines) && this.eq(((RenderLines)(obj))));
			return result;
		}

		public virtual int size()
		{
			int result = this.arr.size();
			return result;
		}

		public virtual RenderLines add(RenderLine elem)
		{
			SchemaException.ensure(!(elem == null));
			RenderLines result = new RenderLines(this.arr.add(elem));
			return result;
		}

		/// <summary>
		/// add, put and insert refuse a null line, while remove and move take only indices, which
		/// go to the array without a check here.
		/// </summary>
		public virtual RenderLines put(int i, RenderLine elem)
		{
			SchemaException.ensure(!(elem == null));
			RenderLines result = new RenderLines(this.arr.put(i, elem));
			return result;
		}

		public virtual RenderLines insert(int pos, RenderLine elem)
		{
			SchemaException.ensure(!(elem == null));
			RenderLines result = new RenderLines(this.arr.insert(pos, elem));
			return result;
		}

		public virtual RenderLines remove(int index)
		{
			RenderLines result = new RenderLines(this.arr.remove(index));
			return result;
		}

		public virtual RenderLines move(int oldpos, int newpos)
		{
			RenderLines result = new RenderLines(this.arr.move(oldpos, newpos));
			return result;
		}

		/// <summary>
		/// Appends obj's lines one at a time through add, making a new list at each step.
		/// [a].concat([b, c]) gives [a, b, c], and an empty obj returns this itself.
		/// </summary>
		public virtual RenderLines concat(RenderLines obj)
		{
			RenderLines res = this;
			for (int i = 0;((i) < (obj.size()));(i)++)
			{
				{
					res = res.add(obj.get(i));
				}
			}
			return res;
		}

		public virtual RenderLine get(int ix)
		{
			RenderLine result = ((RenderLine)(this.arr.get(ix)));
			return result;
		}

		public virtual int find(RenderLine elem)
		{
			// The result comes straight from ObjectArray.find, which decides what is returned when
			// elem is absent.
			int result = this.arr.find(elem);
			return result;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("["));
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

		private readonly ObjectArray arr;
		private RenderLines(ObjectArray arr)
		{
			this.arr = arr;
		}
	}
}
