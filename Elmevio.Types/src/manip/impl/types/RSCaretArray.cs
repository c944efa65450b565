/*
 * Keeps an ordered sequence of RSCaret values in a readonly ObjectArray. Every edit method (add,
 * put, insert, remove, move, concat) wraps the array that ObjectArray hands back in a fresh
 * RSCaretArray and never reassigns this instance's field. Equality and hashing both defer to the
 * wrapped array, so two wrappers agree whenever their arrays do. Values entering through add, put
 * or insert must be non-null.
 */
using System;
using com.ms.vjsharp.cor;

namespace elmevio.manip.impl.types
{   
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSCaretArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, built from ObjectArray.ZERO through the public constructor.
		/// </summary>
		public static readonly RSCaretArray EMPTY = new RSCaretArray();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private RSCaretArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public RSCaretArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Reads obj.arr directly, so obj must not be null; Equals filters null out with its type
		/// test before calling here.
		/// </summary>
		public virtual bool eq(RSCaretArray obj) 
		{
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(/*JAVA:Object*/Object obj) 
		{
			return obj is RSCaretArray && eq((RSCaretArray)obj);
		}
		
		public virtual int size() 
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// The non-null check runs before the array is touched, so a null caret never reaches the
		/// wrapped array.
		/// </summary>
		public virtual RSCaretArray add(elmevio.reportschema.selAndPtrs.RSCaret elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RSCaretArray(this.arr.add(elem));
		}
		
		public virtual RSCaretArray put(int i, elmevio.reportschema.selAndPtrs.RSCaret elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RSCaretArray(this.arr.put(i, elem));
		}
		
		public virtual RSCaretArray insert(int pos, elmevio.reportschema.selAndPtrs.RSCaret elem)
		{
			schema.runtime.err.SchemaException.ensure(( elem!=null ));
			
			return new RSCaretArray(this.arr.insert(pos, elem));
		}
		
		public virtual RSCaretArray remove(int index)
		{
			return new RSCaretArray(this.arr.remove(index));
		}
		
		public virtual RSCaretArray move(int oldpos, int newpos)
		{
			return new RSCaretArray(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends each element of obj in index order through add, so each one passes the non-null
		/// check again; [a, b].concat([c]) gives [a, b, c], and an empty obj returns this same
		/// instance.
		/// </summary>
		public virtual RSCaretArray concat(RSCaretArray obj)
		{
			RSCaretArray ret = this;
			for (int i=0; i < obj.size(); i++) {
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSCaret get(int ix)
		{
			return (elmevio.reportschema.selAndPtrs.RSCaret)this.arr.get(ix);
		}
		
		public virtual int find(elmevio.reportschema.selAndPtrs.RSCaret elem)
		{
			return this.arr.find(elem);
		}
		
		public  override /*JAVA:String*/String ToString() 
		{
			java.lang.StringBuffer buf = new /*JAVA:StringBuffer*/java.lang.StringBuffer();
			buf.append("[");
			// The separator is written only between elements, so two elements print as "[x, y]"
			// and an empty array prints as "[]".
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
	} //-- RSCaretArray
}
