/*
 * Holds an immutable ordered list of PaperSize values on top of an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) returns a new list wrapping the result of the array
 * operation. The three methods that store elements refuse null. Equality and hash code come from
 * the wrapped array, and ToString lists the elements in order.
 */
using System;

namespace elmevio.ui.elmevioCompLib.types 
{
	//TYPE CONSTRUCTOR FOR SupportedPaperSizes
	/// <generated/>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SupportedPaperSizes : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, built by the public constructor from ObjectArray.ZERO.
		/// </summary>
		public static readonly elmevio.ui.elmevioCompLib.types.SupportedPaperSizes EMPTY = new elmevio.ui.elmevioCompLib.types.SupportedPaperSizes();
		
		/// <summary>
		/// Elements enter only through add, put and insert, which accept PaperSize values, so get
		/// can cast what it reads back.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private SupportedPaperSizes( schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public SupportedPaperSizes():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		//EQ-METHOD FOR SupportedPaperSizes
		
		public virtual bool eq( elmevio.ui.elmevioCompLib.types.SupportedPaperSizes obj)
		{
			// Equality is whatever ObjectArray.Equals gives for the two wrapped arrays.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		
		public override bool Equals( System.Object obj)
		{
			bool result = (obj is elmevio.ui.elmevioCompLib.types.SupportedPaperSizes) && eq((elmevio.ui.elmevioCompLib.types.SupportedPaperSizes)obj);
			return result;
		}
		//ORDERED DATA TYPES: ARRAY FOR SupportedPaperSizes
		
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		
		/// <summary>
		/// Rejects null before appending, then wraps the array that arr.add returns in a new list.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.SupportedPaperSizes add( elmevio.ui.elmevioCompLib.types.PaperSize elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			
			elmevio.ui.elmevioCompLib.types.SupportedPaperSizes result = new elmevio.ui.elmevioCompLib.types.SupportedPaperSizes(arr.add((object)elem));
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.SupportedPaperSizes put( int i,  elmevio.ui.elmevioCompLib.types.PaperSize elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			
			elmevio.ui.elmevioCompLib.types.SupportedPaperSizes result = new elmevio.ui.elmevioCompLib.types.SupportedPaperSizes(arr.put(i, (object)elem));
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.SupportedPaperSizes insert( int pos,  elmevio.ui.elmevioCompLib.types.PaperSize elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			
			elmevio.ui.elmevioCompLib.types.SupportedPaperSizes result = new elmevio.ui.elmevioCompLib.types.SupportedPaperSizes(arr.insert(pos, (object)elem));
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.SupportedPaperSizes remove( int index)
		{
			elmevio.ui.elmevioCompLib.types.SupportedPaperSizes result = new elmevio.ui.elmevioCompLib.types.SupportedPaperSizes(arr.remove(index));
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.SupportedPaperSizes move( int oldpos,  int newpos)
		{
			elmevio.ui.elmevioCompLib.types.SupportedPaperSizes result = new elmevio.ui.elmevioCompLib.types.SupportedPaperSizes(arr.move(oldpos, newpos));
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.SupportedPaperSizes concat( elmevio.ui.elmevioCompLib.types.SupportedPaperSizes obj)
		{
			elmevio.ui.elmevioCompLib.types.SupportedPaperSizes result = this;
			// Appends obj's elements one at a time onto a running result that starts as this. For
			// example, [A, B] concat [C, D] gives [A, B, C, D], and neither input list changes.
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.PaperSize get( int ix)
		{
			
			elmevio.ui.elmevioCompLib.types.PaperSize result = (elmevio.ui.elmevioCompLib.types.PaperSize) arr.get(ix);
			return result;
		}
		
		/// <summary>
		/// Returns whatever arr.find reports for elem; null is not rejected here.
		/// </summary>
		public virtual int find( elmevio.ui.elmevioCompLib.types.PaperSize elem)
		{
			int result = arr.find((object)elem);
			return result;
		}
		//TOSTRING AND GETHASHCODE FOR SupportedPaperSizes
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// A separator is written after every element but the last, so three elements give [a,
			// b, c] and an empty list gives [].
			for (int i = 0; i < size(); i++)
			{
				sb.append((object)get(i));
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			
			System.String result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			
			// Uses the array's hash with no caching, matching Equals, which also delegates to the
			// array.
			int result = arr.GetHashCode();
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy: the copy holds the same arr reference.
			System.Object result =  base.MemberwiseClone();
			return result;
		}
	}
}
