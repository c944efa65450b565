/*
 * Keeps an ordered list of FSPath values backed by an ObjectArray. Each edit (add, put, insert,
 * remove, move, concat) wraps the ObjectArray returned by the matching array call in a new
 * FSPathHistory, and nothing here writes to the field after construction. EMPTY and the public
 * constructor both start from ObjectArray.ZERO. Equality and hashing are delegated to the array,
 * and the hash is not cached.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.config {

public class FSPathHistory
	: schema.runtime.datatypes.ImmObject {
	public static readonly FSPathHistory EMPTY = new FSPathHistory();
	
	private readonly ObjectArray arr;
	
	private FSPathHistory(ObjectArray arr) {
		this.arr = arr;
	}
	
	public override bool Equals(object obj) {
		return obj is FSPathHistory && eq((FSPathHistory)obj);
	}
	
	public FSPathHistory()
		: this(ObjectArray.ZERO) {
	}
	
	public virtual bool eq(FSPathHistory obj) {
		// obj is read without a null check, so eq(null) throws NullReferenceException instead of
		// returning false.
		return this.arr.Equals(obj.arr);
	}
	
	public virtual int size() {
		return this.arr.size();
	}
	
	public virtual FSPathHistory add(FSPath elem) {
		SchemaException.ensure(elem != null);
		FSPathHistory list = new FSPathHistory(this.arr.add(elem));
		return list;
	}

	public virtual FSPathHistory put(int i, FSPath elem) {
		SchemaException.ensure(elem != null);
		FSPathHistory list = new FSPathHistory(this.arr.put(i, elem));
		return list;
	}

	public virtual FSPathHistory insert(int pos, FSPath elem) {
		SchemaException.ensure(elem != null);
		FSPathHistory list = new FSPathHistory(this.arr.insert(pos, elem));
		return list;
	}

	public virtual FSPathHistory remove(int index) {
		FSPathHistory list = new FSPathHistory(this.arr.remove(index));
		return list;
	}
	
	public virtual FSPathHistory move(int oldpos, int newpos) {
		FSPathHistory list = new FSPathHistory(this.arr.move(oldpos, newpos));
		return list;
	}
	
	public virtual FSPathHistory concat(FSPathHistory obj) {
		// An empty obj returns this same instance; otherwise elements are appended one at a time
		// in obj's order, so [a] concat [b, c] gives [a, b, c].
		FSPathHistory res = this;
		int i ;
		for(i = 0 ; i < obj.size() ; i++) {
			res = res.add(obj.get(i));
		}
		return res;
	}
	
	public virtual FSPath get(int ix) {
		FSPath res = (FSPath)arr.get(ix);
		return res;
	}
	
	public virtual int find(FSPath elem) {
		int res = arr.find(elem);
		return res;
	}

	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("[");
		int i;
		for(i = 0; i < size(); i++)
    {
   		// Each element prints through FSPath.ToString, so two paths render as [{path=a},
   		// {path=b}].
   		buf.append((object)get(i));
   		if (i < size() - 1)
   		  buf.append (", ");
    }
    buf.append("]");
		string res = buf.ToString();
		return res;
	}
	
	public override int GetHashCode() {
		int res = this.arr.GetHashCode();
		return res;
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}
