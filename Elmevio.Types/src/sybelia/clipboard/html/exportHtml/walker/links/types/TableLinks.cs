/*
 * Keeps an ordered, immutable sequence of TableLink values on top of an ObjectArray. Each editing
 * method hands the change to the wrapped array and wraps the array it returns in a new TableLinks,
 * while the receiver keeps its own readonly reference. Null links are refused through
 * SchemaException.ensure before they reach the array. Equality, hashing and indexing all defer to
 * that array.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types {
	/// <summary>
	/// A class representing an immutable array of TableLink.
	/// </summary>
	public class TableLinks : ImmObject {
	    public static readonly TableLinks EMPTY = new TableLinks();
	    readonly ObjectArray arr;

	    TableLinks(ObjectArray arr) {
	        this.arr = arr;    
	    }

	    /// <summary> the array of TableLink initialized to
	    ///   <code>new TableLink[0]</code> </summary>
	    public TableLinks() : this(ObjectArray.ZERO) {}

	    /// <summary>
	    /// Compares only the wrapped arrays. obj must not be null, because its arr is read without
	    /// a check; Equals rules out null and other types through its type test first.
	    /// </summary>
	    public virtual bool eq(TableLinks obj) {
	    	bool r = arr.Equals(obj.arr);
	    	return r;		
	    }
	    
	    public override bool Equals(object obj) {
	        bool r = obj is TableLinks && eq((TableLinks) obj);
	        return r;
	    }

	    public virtual int size() {
	        int r = arr.size();
	        return r;
	    }

	    public virtual TableLinks add(TableLink elem) {
	        SchemaException.ensure(elem != null);
	        TableLinks r = new TableLinks(arr.add(elem));
	        return r;
	    }

	    public virtual TableLinks put(int i, TableLink elem) {
	        SchemaException.ensure(elem != null);
	        TableLinks r = new TableLinks(arr.put(i, elem));
	        return r;
	    }

	    public virtual TableLinks insert(int pos, TableLink elem) {
	        SchemaException.ensure(elem != null);
	        TableLinks r = new TableLinks(arr.insert(pos, elem));
	        return r;
	    }


	    public virtual TableLinks remove(int index) {
	    	TableLinks r = new TableLinks(arr.remove(index));
	    	return r;
	    }

	    
	    public virtual TableLinks move(int oldpos, int newpos) {
	        TableLinks r = new TableLinks(arr.move(oldpos, newpos));
	        return r;
	    }

        /// <summary>
        /// Appends obj's links one at a time through add, so each is null-checked again and order
        /// is kept: two links plus three give five, with this instance's two first. An empty obj
        /// returns this itself.
        /// </summary>
        public virtual TableLinks concat(TableLinks obj) {
            TableLinks r = this;
            for(int i = 0; i < obj.size(); i++) {
                r = r.add(obj.get(i));
            }
            return r;			
        }
	    
	    public virtual TableLink get(int ix) {
	        TableLink r = (TableLink) arr.get(ix);
	        return r;
	    }

	    /// <returns> -1 if elem is not occuring in the array; and the index of
	    /// some occurence of elem otherwise. </returns>
	    public virtual int find(TableLink elem) {
	        int r = arr.find(elem);
	        return r;
	    }
	    
	    /// <summary>
	    /// The separator goes only between elements, so two links print as "[{...}, {...}]" and an
	    /// empty list prints as "[]".
	    /// </summary>
	    public override string ToString() {
	    	StringBuffer bucket = new StringBuffer();
	    	bucket.append("[");
	    	for(int i = 0; i < size(); i++) {
	    		bucket.append(get(i));
	    		if(i < size() - 1) {
	    			bucket.append(", ");
	    		}
	    	}
	    	bucket.append("]");
		return bucket.ToString();		
	    }
	    
		public override int GetHashCode() {
		    int r = arr.GetHashCode();
		    return r;
		}

		/// <summary>
		/// Hides object.MemberwiseClone behind a public virtual method. The copy is shallow, so it
		/// shares arr with this instance.
		/// </summary>
		public new virtual object MemberwiseClone() {
		    ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
