/*
 * Wraps a readonly ObjectArray of RootPathElem values as an ordered list. Every edit returns a new
 * RootPathElems built on the array ObjectArray returns, and this instance's field is never
 * reassigned. eq, Equals and GetHashCode all defer to the wrapped array. Elements are null-checked
 * on the way in through add, put and insert.
 */
using System;
using com.ms.vjsharp.cor;

namespace elmevio.manip.impl.types
{   
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RootPathElems : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO.
		/// </summary>
		public static readonly RootPathElems EMPTY = new RootPathElems();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private RootPathElems(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public RootPathElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Accesses obj.arr directly, so a null obj must be screened out first, as Equals does.
		/// </summary>
		public virtual bool eq(RootPathElems obj) 
		{
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(/*JAVA:Object*/Object obj) 
		{
			return obj is RootPathElems && eq((RootPathElems)obj);
		}
		
		public virtual int size() 
		{
			return this.arr.size();
		}
		
		public virtual RootPathElems add(RootPathElem elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RootPathElems(this.arr.add(elem));
		}
		
		public virtual RootPathElems put(int i, RootPathElem elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RootPathElems(this.arr.put(i, elem));
		}
		
		public virtual RootPathElems insert(int pos, RootPathElem elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RootPathElems(this.arr.insert(pos, elem));
		}
		
		public virtual RootPathElems remove(int index)
		{
			return new RootPathElems(this.arr.remove(index));
		}
		
		public virtual RootPathElems move(int oldpos, int newpos)
		{
			return new RootPathElems(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Repeated add appends each element of obj in order with the null check applied;
		/// [p].concat([q, r]) becomes [p, q, r], and an empty obj returns this unchanged.
		/// </summary>
		public virtual RootPathElems concat(RootPathElems obj)
		{
			RootPathElems ret = this;
			for (int i=0; i < obj.size(); i++) {
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		/// <summary>
		/// Only RootPathElem values are stored through this class's methods, so the cast matches.
		/// </summary>
		public virtual RootPathElem get(int ix)
		{
			return (RootPathElem)this.arr.get(ix);
		}
		
		public virtual int find(RootPathElem elem)
		{
			return this.arr.find(elem);
		}
		
		public  override /*JAVA:String*/String ToString() 
		{
			java.lang.StringBuffer buf = new /*JAVA:StringBuffer*/java.lang.StringBuffer();
			buf.append("[");
			// Writes ", " only between neighbours, giving "[]" for an empty list.
			for (int i=0; i < size(); i++) {
				buf.append(get(i));
				if (i < size() - 1) {
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public  override int GetHashCode() 
		{
			return this.arr.GetHashCode();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual /*JAVA:Object*/Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return /*JAVA:MemberwiseClone*/base.MemberwiseClone();
		}
	} //-- RootPathElems
}
