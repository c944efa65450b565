/*
 * Holds an ordered list of IterRef values in a readonly ObjectArray. Each change method builds a
 * new RSIterRefArray around the array ObjectArray returns, leaving this instance's field as it
 * was. eq, Equals and GetHashCode all delegate to the wrapped array, which keeps equal wrappers
 * hashing alike. add, put and insert reject null elements.
 */
using System;
using com.ms.vjsharp.cor;

namespace elmevio.manip.impl.types
{   
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSIterRefArray : schema.runtime.datatypes.ImmObject
	{
		public static readonly RSIterRefArray EMPTY = new RSIterRefArray();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private RSIterRefArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public RSIterRefArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// obj is dereferenced without a null test; Equals guards against null with its type check
		/// first.
		/// </summary>
		public virtual bool eq(RSIterRefArray obj) 
		{
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(/*JAVA:Object*/Object obj) 
		{
			return obj is RSIterRefArray && eq((RSIterRefArray)obj);
		}
		
		public virtual int size() 
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Checks for null before delegating, so the wrapped array only ever receives real IterRef
		/// values from this class.
		/// </summary>
		public virtual RSIterRefArray add(elmevio.reportschema.document.IterRef elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RSIterRefArray(this.arr.add(elem));
		}
		
		public virtual RSIterRefArray put(int i, elmevio.reportschema.document.IterRef elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RSIterRefArray(this.arr.put(i, elem));
		}
		
		public virtual RSIterRefArray insert(int pos, elmevio.reportschema.document.IterRef elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RSIterRefArray(this.arr.insert(pos, elem));
		}
		
		public virtual RSIterRefArray remove(int index)
		{
			return new RSIterRefArray(this.arr.remove(index));
		}
		
		public virtual RSIterRefArray move(int oldpos, int newpos)
		{
			return new RSIterRefArray(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Goes through add one element at a time, so every appended element is rechecked for null;
		/// concatenating [x] onto [w] yields [w, x], and an empty argument returns this itself.
		/// </summary>
		public virtual RSIterRefArray concat(RSIterRefArray obj)
		{
			RSIterRefArray ret = this;
			for (int i=0; i < obj.size(); i++) {
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		/// <summary>
		/// Elements enter only through the IterRef-typed add, put and insert, so the cast matches
		/// what this class stored.
		/// </summary>
		public virtual elmevio.reportschema.document.IterRef get(int ix)
		{
			return (elmevio.reportschema.document.IterRef)this.arr.get(ix);
		}
		
		public virtual int find(elmevio.reportschema.document.IterRef elem)
		{
			return this.arr.find(elem);
		}
		
		public  override /*JAVA:String*/String ToString() 
		{
			java.lang.StringBuffer buf = new /*JAVA:StringBuffer*/java.lang.StringBuffer();
			buf.append("[");
			for (int i=0; i < size(); i++) {
				buf.append(get(i));
				if (i < size() - 1) {
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		
		/// <summary>
		/// Delegating to the array keeps the hash consistent with eq.
		/// </summary>
		public  override int GetHashCode() 
		{
			return this.arr.GetHashCode();
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual /*JAVA:Object*/Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return /*JAVA:MemberwiseClone*/base.MemberwiseClone();
		}
	} //-- RSIterRefArray
}
