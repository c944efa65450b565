/*
 * Defines LTokens, a typed list of LToken values backed by a ListObjectArray; its equality and its
 * hash both delegate to that array, so equal lists hash alike. add returns a new LTokens wrapping
 * the array that arr.add returns, get casts the stored element back to LToken, and EMPTY holds a
 * shared empty instance.
 */
namespace elmevio.sybelia.sybelia_doc {
public class LTokens: schema.runtime.datatypes.ImmObject {
    
    public static readonly elmevio.sybelia.sybelia_doc.LTokens EMPTY = new elmevio.sybelia.sybelia_doc.LTokens();
    
    private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
    
    private LTokens(schema.runtime.@internal.datatypes.ListObjectArray arr) {
        this.arr = arr;
    }
    
    public LTokens() : this(
                         schema.runtime.@internal.datatypes.ListObjectArray.
                             ZERO) { }
    
    public virtual bool eq(elmevio.sybelia.sybelia_doc.LTokens obj) {
        if (obj == null) { return false;
                         }
        if (((object)this) == (object)obj) { return true;
                                           }
        return this.arr.Equals(obj.arr);
    }
    
    public override bool Equals(object obj) {
        return obj is elmevio.sybelia.sybelia_doc.LTokens && this.eq(
                                                          ((elmevio.sybelia.sybelia_doc.LTokens)
                                                             obj));
    }
    
    public virtual int size() { return this.arr.size(); }
    
    /// <summary>
    /// Rejects a null token before handing it to arr.add.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.LTokens add(
                                                  elmevio.sybelia.sybelia_doc.LToken elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new elmevio.sybelia.sybelia_doc.LTokens(this.arr.add(elem));
    }
    
    /// <summary>
    /// The cast expects every stored element to be an LToken. That holds because add is the only
    /// method here that puts elements in, and add takes only LToken.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.LToken get(int ix) {
        elmevio.sybelia.sybelia_doc.LToken elem =
          (elmevio.sybelia.sybelia_doc.LToken)this.arr.get(ix);
        return elem;
    }
    
    public override string ToString() {
        java.lang.StringBuffer b = new java.lang.StringBuffer();
        b.append("[");
        // Puts a comma and space only between elements, so two tokens print as [a, b] and an empty
        // list prints as [].
        for (int i = 0; i < this.size(); i++) { b.append(this.get(i));
                                                if (i < (this.size() - 1)) { b.append(
                                                                                ", ");
                                             }
        }
        b.append("]");
        return b.ToString();
    }
    
    public override int GetHashCode() {
        int h = this.arr.GetHashCode();
        return h;
    }
}
}
