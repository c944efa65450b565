/*
 * Keeps an ordered list of GrsWithLimit entries backed by an ObjectArray. Each editing method
 * wraps the ObjectArray returned by the array call in a new GrsHistory, and EMPTY and the public
 * constructor start from ObjectArray.ZERO. add, put and insert reject null elements, while index
 * handling for get, put, insert, remove and move is left to ObjectArray. Equality and hashing come
 * straight from the array.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.config {

public class GrsHistory
	: schema.runtime.datatypes.ImmObject {
	public static readonly GrsHistory EMPTY = new GrsHistory();
	
	private readonly ObjectArray arr;
	
	private GrsHistory(ObjectArray arr) {
		this.arr = arr;
	}
	
	public override bool Equals(object obj) {
		return obj is GrsHistory && eq((GrsHistory)obj);
	}
	
	public GrsHistory()
		: this(ObjectArray.ZERO) {
	}
	
	public virtual bool eq(GrsHistory obj) {
		// There is no null check on obj, so eq(null) throws NullReferenceException rather than
		// returning false.
		return this.arr.Equals(obj.arr);
	}
	
	public virtual int size() {
		return this.arr.size();
	}
	
	public virtual GrsHistory add(GrsWithLimit elem) {
		SchemaException.ensure(elem != null);
		GrsHistory list = new GrsHistory(this.arr.add(elem));
		return list;
	}

	public virtual GrsHistory put(int i, GrsWithLimit elem) {
		SchemaException.ensure(elem != null);
		GrsHistory list = new GrsHistory(this.arr.put(i, elem));
		return list;
	}

	public virtual GrsHistory insert(int pos, GrsWithLimit elem) {
		SchemaException.ensure(elem != null);
		GrsHistory list = new GrsHistory(this.arr.insert(pos, elem));
		return list;
	}

	public virtual GrsHistory remove(int index) {
		GrsHistory list = new GrsHistory(this.arr.remove(index));
		return list;
	}
	
	public virtual GrsHistory move(int oldpos, int newpos) {
		GrsHistory list = new GrsHistory(this.arr.move(oldpos, newpos));
		return list;
	}
	
	public virtual GrsHistory concat(GrsHistory obj) {
		GrsHistory res = this;
		int i ;
		for(i = 0 ; i < obj.size() ; i++) {
			// Appends obj's entries one by one, each going through add's null check; with an empty
			// obj the receiver itself is returned.
			res = res.add(obj.get(i));
		}
		return res;
	}
	
	public virtual GrsWithLimit get(int ix) {
		GrsWithLimit res = (GrsWithLimit)arr.get(ix);
		return res;
	}
	
	public virtual int find(GrsWithLimit elem) {
		int res = arr.find(elem);
		return res;
	}

	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("[");
		int i;
		for(i = 0; i < size(); i++)
    {
   		buf.append((object)get(i));
   		if (i < size() - 1)
   		  buf.append (", ");
    }
    buf.append("]");
		string res = buf.ToString();
		return res;
	}
	
	public override int GetHashCode() {
		// Not cached, unlike GrsWithLimit, so every call asks the array again.
		int res = this.arr.GetHashCode();
		return res;
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}
