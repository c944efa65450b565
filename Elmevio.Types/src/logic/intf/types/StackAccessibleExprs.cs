/*
 * Holds an immutable, ordered list of StackItemAccessibleExprs on top of an ObjectArray. Every
 * change (add, put, insert, remove, move, concat) wraps the array returned by the matching
 * ObjectArray operation in a new instance and leaves this one untouched. Equality and hashing both
 * delegate to the array, so they agree with each other.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types {
	/**
	 * array of StackItemAccessibleExprs
	 */	
	
	public class StackAccessibleExprs : ImmObject {
		public static /*final*/ readonly StackAccessibleExprs EMPTY 
										= new StackAccessibleExprs();
		
		/** array of StackItemAccessibleExprs */
		private readonly ObjectArray arr;
		
		private StackAccessibleExprs(ObjectArray arr) {
			this.arr = arr;
		}		

		/** zero length array */	
		public StackAccessibleExprs() :
			this(ObjectArray.ZERO) {	// constructor
		}


		/// <summary>
		/// obj must not be null, since its arr is read directly; Equals screens out null before
		/// calling here.
		/// </summary>
		public virtual bool eq(StackAccessibleExprs obj) {
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj) {
			return (obj is StackAccessibleExprs)
					&& eq((StackAccessibleExprs) obj);
		}
		
		public virtual int size() {
			return arr.size();
		}
		
		/// <summary>
		/// Null elements are checked here, as in put and insert; remove and move take only indices.
		/// </summary>
		public virtual StackAccessibleExprs add(StackItemAccessibleExprs elem) {
			SchemaException.ensure(elem != null);
			return new StackAccessibleExprs(arr.add(elem));
		}
		
		public virtual StackAccessibleExprs put(int i,
												StackItemAccessibleExprs elem) {
			SchemaException.ensure(elem != null);
			return new StackAccessibleExprs(arr.put(i, elem));
		}
		
		public virtual StackAccessibleExprs insert(int pos,
												StackItemAccessibleExprs elem) {
			SchemaException.ensure(elem != null);
			return new StackAccessibleExprs(arr.insert(pos, elem));
		}
		
		public virtual StackAccessibleExprs remove(int index) {
			return new StackAccessibleExprs(arr.remove(index));
		}
		
		public virtual StackAccessibleExprs move(int oldpos, int newpos) {
			return new StackAccessibleExprs(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one by one through add, so each element gets the null check and
		/// each step creates an intermediate instance; an empty obj returns this itself. For
		/// example [a] concat [b, c] yields [a, b, c].
		/// </summary>
		public virtual StackAccessibleExprs concat(StackAccessibleExprs obj) {
			StackAccessibleExprs res = this;
			
			for (int i=0; i<obj.size(); i++) { 
				res = res.add(obj.get(i));
			}
			
			return res;	 
		}
		
		public virtual StackItemAccessibleExprs get(int ix) {
			StackItemAccessibleExprs res = (StackItemAccessibleExprs) arr.get(ix);
			return res;
		}
		
		public virtual int find(StackItemAccessibleExprs elem) {
			return arr.find(elem);
		}
		
		/// <summary>
		/// Prints the elements with their own string form, comma-separated with no trailing
		/// separator, e.g. [x, y]; an empty list gives [].
		/// </summary>
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			
			sb.append("[");
			for (int i=0; i<size(); i++) { 
				sb.append(get(i));
				
				if (i < size() - 1) {
					sb.append(", ");
				}
			} 
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
	}
}
