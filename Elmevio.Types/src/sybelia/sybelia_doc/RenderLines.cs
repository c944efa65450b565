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
	/// <summary>
	/// Immutable list of RenderLine. add, put, insert, remove and move each return a new
	/// RenderLines and leave this one unchanged.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RenderLines : ImmObject
	{
		public static readonly RenderLines EMPTY = new RenderLines();
		/// <summary>
		/// Backed by ObjectArray rather than ListObjectArray. That array type supplies the put,
		/// insert, remove and move used below.
		/// </summary>
		public RenderLines() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(RenderLines obj)
		{
			bool OceanTmpVar__190 = this.arr.Equals(obj.arr);
			return OceanTmpVar__190;
		}

		public override bool Equals(Object obj)
		{
			bool OceanTmpVar__191 = ((obj is RenderLines) && this.eq(((RenderLines)(obj))));
			return OceanTmpVar__191;
		}

		public virtual int size()
		{
			int OceanTmpVar__194 = this.arr.size();
			return OceanTmpVar__194;
		}

		public virtual RenderLines add(RenderLine elem)
		{
			SchemaException.ensure(!(elem == null));
			RenderLines OceanTmpVar__197 = new RenderLines(this.arr.add(elem));
			return OceanTmpVar__197;
		}

		public virtual RenderLines put(int i, RenderLine elem)
		{
			// put rejects null elements, just as add and insert do.
			SchemaException.ensure(!(elem == null));
			RenderLines OceanTmpVar__201 = new RenderLines(this.arr.put(i, elem));
			return OceanTmpVar__201;
		}

		public virtual RenderLines insert(int pos, RenderLine elem)
		{
			SchemaException.ensure(!(elem == null));
			RenderLines OceanTmpVar__206 = new RenderLines(this.arr.insert(pos, elem));
			return OceanTmpVar__206;
		}

		public virtual RenderLines remove(int index)
		{
			RenderLines OceanTmpVar__210 = new RenderLines(this.arr.remove(index));
			return OceanTmpVar__210;
		}

		public virtual RenderLines move(int oldpos, int newpos)
		{
			RenderLines OceanTmpVar__214 = new RenderLines(this.arr.move(oldpos, newpos));
			return OceanTmpVar__214;
		}

		/// <summary>
		/// Appends obj's lines one at a time, so each step builds a new list. Neither this nor obj
		/// is changed, and a null obj throws on obj.size().
		/// </summary>
		public virtual RenderLines concat(RenderLines obj)
		{
			RenderLines res = this;
			// obj cannot change while the loop runs, so concatenating a list with itself doubles
			// it rather than looping forever.
			for (int i = 0;((i) < (obj.size()));(i)++)
			{
				{
					res = res.add(obj.get(i));
				}
			}
			RenderLines OceanTmpVar__218 = res;
			return OceanTmpVar__218;
		}

		public virtual RenderLine get(int ix)
		{
			RenderLine OceanTmpVar__222 = ((RenderLine)(this.arr.get(ix)));
			RenderLine OceanTmpVar__221 = OceanTmpVar__222;
			return OceanTmpVar__221;
		}

		public virtual int find(RenderLine elem)
		{
			int OceanTmpVar__223 = this.arr.find(elem);
			return OceanTmpVar__223;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("["));
			for (int i = 0;((i) < (this.size()));(i)++)
			{
				{
					sb.append(this.get(i));
					// The separator goes only between elements. An empty list prints as [].
					if (((i) < ((((this.size()) - (1)))))){
						sb.append((", "));
					}
				}
			}
			sb.append(("]"));
			String OceanTmpVar__224 = sb.ToString();
			return OceanTmpVar__224;
		}

		public override int GetHashCode()
		{
			// The hash is taken from the same array that eq compares, so equal lists hash alike.
			int OceanTmpVar__226 = this.arr.GetHashCode();
			return OceanTmpVar__226;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object OceanTmpVar__228 = (base.MemberwiseClone());
			return OceanTmpVar__228;
		}

		private readonly ObjectArray arr;
		private RenderLines(ObjectArray arr)
		{
			this.arr = arr;
		}
	}
}
