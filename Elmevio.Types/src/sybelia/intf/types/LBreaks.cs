/*
 * Ordered list of LBreak values held in an ObjectArray. Each modifying call delegates to the array
 * and wraps the array it returns in a new LBreaks, leaving the receiver's own arr reference
 * untouched. Null elements are rejected on add, put and insert. Equality and hashing defer
 * entirely to the wrapped array.
 */
namespace elmevio.sybelia.intf.types
{

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.sybelia.intf.types;
    using java.lang;
    using schema.runtime.@internal.datatypes;

/* ; Imports; */
	public /* ; ImplementsKeyword; */ class LBreaks : ImmObject
	{
		/// <summary>
		/// Shared empty instance, built on the same ObjectArray.ZERO as the public constructor.
		/// </summary>
		public static readonly LBreaks EMPTY = new LBreaks();
		private readonly ObjectArray arr;
		 private LBreaks(ObjectArray arr) 
		{
			this.arr = arr;
		}
		public LBreaks() : this(ObjectArray.ZERO) {
		}
		public virtual bool eq(LBreaks obj) 
		{
			// The result is exactly ObjectArray.Equals on the two wrapped arrays.
			bool result = this.arr.Equals(obj.arr);
			return result;
		}
		public override /* ;MethodFlagsModifier; */ bool Equals(object obj) 
		{
			/* ;VarTypeDeclStatement; */
			bool r;
			r = obj is LBreaks &&
					this.eq((LBreaks)obj);
			return r;
		}
		public virtual int size() 
		{
			int result = this.arr.size();
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LBreaks @add(LBreak elem) 
		{
			// Refusing null here is what lets get cast every stored element straight to LBreak.
			SchemaException.ensure(elem != null);
			/* ;VarTypeDeclStatement; */
			LBreaks result = new LBreaks(this.arr.@add(elem));
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LBreaks put(int i, LBreak elem) 
		{
			SchemaException.ensure(elem != null);
			/* ;VarTypeDeclStatement; */
			LBreaks result = new LBreaks(this.arr.put(i, elem));
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LBreaks insert(int pos, LBreak elem) 
		{
			SchemaException.ensure(elem != null);
			/* ;VarTypeDeclStatement; */
			LBreaks result = new LBreaks(this.arr.insert(pos, elem));
			return result;
		}
		public virtual LBreaks remove(int index) 
		{
			LBreaks result = new LBreaks(this.arr.remove(index));
			return result;
		}
		public virtual LBreaks move(int oldpos, int newpos) 
		{
			LBreaks result = new LBreaks(this.arr.move(oldpos, newpos));
			return result;
		}
		public virtual LBreaks concat(LBreaks obj) 
		{
			/* ;VarTypeDeclStatement; */
			LBreaks result = this;
			/* ;VarTypeDeclStatement; */
			int i;
			// Adds obj's elements after the receiver's, in obj's order. For example [x] concat [y]
			// gives [x, y], and an empty obj returns the receiver unchanged.
			for (i = 0; i < obj.size(); i++) 
			{
				result = result.@add(obj.@get(i));
			}
			return result;
		}
		public virtual LBreak @get(int ix) 
		{
			/* ;VarTypeDeclStatement; */
			LBreak result = (LBreak)this.arr.@get(ix);
			return result;
		}
		public virtual int find(LBreak elem) 
		{
			int res = this.arr.find(elem);
			return res;
		}
		public override /* ;MethodFlagsModifier; */ string ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			/* ;VarTypeDeclStatement; */
			int i;
			for (i = 0; i < this.size(); i++) 
			{
				sb.append(this.@get(i));
				// The separator goes between elements only, so one element prints as [x] and none
				// prints as [].
				if (i < this.size() - 1) 
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			string s = sb.ToString();
			return s;
		}
		public override /* ;MethodFlagsModifier; */ int GetHashCode() 
		{
			/* ;VarTypeDeclStatement; */
			int res = this.arr.GetHashCode();
			return res;
		}
	}
}
