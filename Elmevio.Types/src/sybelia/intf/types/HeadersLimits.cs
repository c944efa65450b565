/*
 * Keeps an ordered list of HeadersLimit values inside an ObjectArray. add, put, insert, remove and
 * move each pass the request to the array and wrap the array it returns in a new HeadersLimits.
 * The receiver keeps its own readonly arr reference. add, put and insert reject a null element
 * before delegating. Equality and hash come straight from the wrapped array, and get casts each
 * stored object back to HeadersLimit.
 */
namespace elmevio.sybelia.intf.types
{

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    using schema.runtime.@internal.datatypes;

/* ; Imports; */
	public /* ; ImplementsKeyword; */ class HeadersLimits : ImmObject
	{
		/// <summary>
		/// Shared empty list, built on ObjectArray.ZERO like the public constructor.
		/// </summary>
		public static readonly HeadersLimits EMPTY = new HeadersLimits();
		private readonly ObjectArray arr;
		 private HeadersLimits(ObjectArray arr) 
		{
			this.arr = arr;
		}
		public HeadersLimits() : this(ObjectArray.ZERO) {
		}
		public virtual bool eq(HeadersLimits obj) 
		{
			// Compares only the wrapped arrays, so the result is whatever ObjectArray.Equals
			// decides. GetHashCode uses the same array, which keeps the two consistent.
			bool result = this.arr.Equals(obj.arr);
			return result;
		}
		public override /* ;MethodFlagsModifier; */ bool Equals(object obj) 
		{
			/* ;VarTypeDeclStatement; */
			bool r;
			r = obj is HeadersLimits &&
					this.eq((HeadersLimits)obj);
			return r;
		}
		public virtual int size() 
		{
			int result = this.arr.size();
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ HeadersLimits @add(HeadersLimit elem) 
		{
			// A null element is refused here, so every element that get casts back is a real
			// HeadersLimit.
			SchemaException.ensure(elem != null);
			/* ;VarTypeDeclStatement; */
			HeadersLimits result = new HeadersLimits(this.arr.@add(elem));
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ HeadersLimits put(int i, HeadersLimit elem) 
		{
			SchemaException.ensure(elem != null);
			/* ;VarTypeDeclStatement; */
			HeadersLimits result = new HeadersLimits(this.arr.put(i, elem));
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ HeadersLimits insert(int pos, HeadersLimit elem) 
		{
			SchemaException.ensure(elem != null);
			/* ;VarTypeDeclStatement; */
			HeadersLimits result = new HeadersLimits(this.arr.insert(pos, elem));
			return result;
		}
		public virtual HeadersLimits remove(int index) 
		{
			HeadersLimits result = new HeadersLimits(this.arr.remove(index));
			return result;
		}
		public virtual HeadersLimits move(int oldpos, int newpos) 
		{
			HeadersLimits result = new HeadersLimits(this.arr.move(oldpos, newpos));
			return result;
		}
		public virtual HeadersLimits concat(HeadersLimits obj) 
		{
			/* ;VarTypeDeclStatement; */
			HeadersLimits result = this;
			/* ;VarTypeDeclStatement; */
			int i;
			// Appends obj's elements one at a time, in order, onto a growing result. For example
			// [a] concat [b, c] adds b and then c, giving [a, b, c]. When obj is empty, the
			// receiver itself is returned.
			for (i = 0; i < obj.size(); i++) 
			{
				result = result.@add(obj.@get(i));
			}
			return result;
		}
		public virtual HeadersLimit @get(int ix) 
		{
			/* ;VarTypeDeclStatement; */
			HeadersLimit result = (HeadersLimit)this.arr.@get(ix);
			return result;
		}
		public virtual int find(HeadersLimit elem) 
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
				// Writes ", " between elements but not after the last one, so two elements print
				// as [x, y] and an empty list prints [].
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
