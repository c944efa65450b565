/*
 * Wraps an ObjectArray of HTabPos values as an ImmObject. Each editing method (add, put, insert,
 * remove, move) returns a new HTabPosArray built around the array that the wrapped call returns.
 * add, put and insert reject a null element. Equality, hashing and element lookup all defer to the
 * wrapped ObjectArray.
 */
using System;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using elmevio.ui.compLib.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace elmevio.ui.compLib.types
{
	public class HTabPosArray:ImmObject
	{
		/// <summary>
		/// Shared instance made by the public constructor, so it wraps ObjectArray.ZERO.
		/// </summary>
		public static readonly HTabPosArray EMPTY = new HTabPosArray();

        private readonly ObjectArray arr;
		
		/// <summary>
		/// Private, so outside code starts from EMPTY or the public constructor and grows the array
		/// only through the checked editing methods.
		/// </summary>
		private HTabPosArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public HTabPosArray():this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// obj must not be null, since its field is read directly.
		/// </summary>
		public virtual bool eq(HTabPosArray obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is HTabPosArray) && eq((HTabPosArray) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual HTabPosArray add(HTabPos elem)
		{
			SchemaException.ensure(elem != null);
			
			return new HTabPosArray(arr.add(elem));
		}
		
		public virtual HTabPosArray put(int i, HTabPos elem)
		{
			SchemaException.ensure(elem != null);
			
			return new HTabPosArray(arr.put(i, elem));
		}
		
		public virtual HTabPosArray insert(int pos, HTabPos elem)
		{
			SchemaException.ensure(elem != null);
			
			return new HTabPosArray(arr.insert(pos, elem));
		}
		
		public virtual HTabPosArray remove(int index)
		{
			return new HTabPosArray(arr.remove(index));
		}
		
		public virtual HTabPosArray move(int oldpos, int newpos)
		{
			return new HTabPosArray(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time through add, so each passes the null check; [a]
		/// concat [b, c] goes [a, b] then [a, b, c], and an empty obj returns this same instance.
		/// </summary>
		public virtual HTabPosArray concat(HTabPosArray obj)
		{
			HTabPosArray cc = this;
			
			for (int i = 0; i < obj.size(); i++)
			{
				cc = cc.add(obj.get(i));
			}
			return cc;
		}
		
		/// <summary>
		/// The index is passed straight to ObjectArray.get without a range check here.
		/// </summary>
		public virtual HTabPos get(int ix)
		{
			HTabPos cc = (HTabPos) arr.get(ix);
			return cc;
		}
		
		public virtual int find(HTabPos elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Two elements give "[p1, p2]" and an empty array gives "[]"; the separator is left off
		/// after the last index.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.Append((System.String) (this.get(i).ToString()));
				if (i < size() - 1)
					buf.Append(", ");
			}
			;
			buf.Append("]");
			return buf.ToString();
		}
		
		/// <summary>
		/// Hashes the wrapped array, matching eq, so equal arrays give equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}

	}

}
