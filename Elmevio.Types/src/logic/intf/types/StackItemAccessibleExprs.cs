/*
 * Keeps an immutable, ordered sequence of ValueRefExpr elements backed by an ObjectArray.
 * Operations that change content return a new instance around the array produced by ObjectArray
 * and never modify the receiver. eq, Equals and GetHashCode all defer to the array, keeping
 * equality and hashing consistent.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types {
    /**
     * array of exprRef (ValueRefExpr)
     */	
    
    public class StackItemAccessibleExprs : ImmObject {
		/// <summary>
		/// Shared empty instance; the public constructor builds an equal one around the same
		/// ObjectArray.ZERO.
		/// </summary>
		public static /*final*/ readonly StackItemAccessibleExprs EMPTY 
								= new StackItemAccessibleExprs();
		
		/** array of ValueRefExpr */
		private readonly ObjectArray arr;
		
		private StackItemAccessibleExprs(ObjectArray arr) {
			this.arr = arr;
		}		

		/** zero length array */	
		public StackItemAccessibleExprs() :
			this(ObjectArray.ZERO) {	// constructor
		}


		/// <summary>
		/// No null test here, so obj must be non-null; Equals handles null and other types first.
		/// </summary>
		public virtual bool eq(StackItemAccessibleExprs obj) {
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj) {
			return (obj is StackItemAccessibleExprs)
					&& eq((StackItemAccessibleExprs) obj);
		}
		
		public virtual int size() {
			return arr.size();
		}
		
		/// <summary>
		/// The non-null requirement on elements is checked in add, put and insert alike.
		/// </summary>
		public virtual StackItemAccessibleExprs add(ValueRefExpr elem) {
			SchemaException.ensure(elem != null);
			return new StackItemAccessibleExprs(arr.add(elem));
		}
		
		public virtual StackItemAccessibleExprs put(int i,
												ValueRefExpr elem) {
			SchemaException.ensure(elem != null);
			return new StackItemAccessibleExprs(arr.put(i, elem));
		}
		
		public virtual StackItemAccessibleExprs insert(int pos,
												ValueRefExpr elem) {
			SchemaException.ensure(elem != null);
			return new StackItemAccessibleExprs(arr.insert(pos, elem));
		}
		
		public virtual StackItemAccessibleExprs remove(int index) {
			return new StackItemAccessibleExprs(arr.remove(index));
		}
		
		public virtual StackItemAccessibleExprs move(int oldpos, int newpos) {
			return new StackItemAccessibleExprs(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Each element of obj goes through add, so the null check applies and one intermediate
		/// instance is made per element; when obj is empty the receiver itself is returned.
		/// </summary>
		public virtual StackItemAccessibleExprs concat
												(StackItemAccessibleExprs obj) {
			StackItemAccessibleExprs res = this;
			
			for (int i=0; i<obj.size(); i++) { 
				res = res.add(obj.get(i));
			}
			
			return res;	 
		}
		
		/// <summary>
		/// Casts the stored object back to ValueRefExpr; add, put and insert accept only that type.
		/// </summary>
		public virtual ValueRefExpr get(int ix) {
			ValueRefExpr res = (ValueRefExpr) arr.get(ix);
			return res;
		}
		
		public virtual int find(ValueRefExpr elem) {
			return arr.find(elem);
		}
		
		/// <summary>
		/// The separator is written only between elements: two elements p and q print as [p, q],
		/// none as [].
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
