namespace elmevio.odl_sql.engine.planner.types{

/// <summary>
/// Immutable list of non-null strings on ObjectArray. Every change returns a new list; this one is
/// never altered.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ParamIdents : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The initial (empty) list.
    /// </summary>
    public static readonly ParamIdents EMPTY = new ParamIdents(schema.runtime.@internal.datatypes.ObjectArray.ZERO);

    
    
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    
    private ParamIdents(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    
    /// <summary>
    /// The public constructor and EMPTY both wrap ObjectArray.ZERO, so new ParamIdents() equals
    /// EMPTY.
    /// </summary>
    public ParamIdents() : 
            this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    
    /// <summary>
    /// obj must not be null, since obj.arr is read directly; Equals filters null out through its
    /// type test.
    /// </summary>
    public virtual bool eq(ParamIdents obj) {
        bool res = this.arr.Equals(obj.arr);
        return res;
    }
    
    public override bool Equals(object obj) {
        bool res = ((obj is ParamIdents) && this.eq(((ParamIdents)obj)));
        return res;
    }
    
    public virtual int size() {
        int n = this.arr.size();
        return n;
    }
    
    /// <summary>
    /// Inserts an element at the end of this list. </summary>
    public virtual ParamIdents @add(string elem) {
        // add, put and insert all reject null, so get never returns null for an index in range.
        schema.runtime.err.SchemaException.ensure(!((elem==null)));
        
        ParamIdents obj = new ParamIdents(this.arr.@add(elem));
        return obj;
    }
    
    /// <summary>
    /// Replaces an element at index 'i'. </summary>
    public virtual ParamIdents put(int i, string elem) {
        schema.runtime.err.SchemaException.ensure(!((elem==null)));
        
        ParamIdents obj = new ParamIdents(this.arr.put(i, elem));
        return obj;
    }
    
    /// <summary>
    /// Inserts an element at index 'pos'. </summary>
    public virtual ParamIdents insert(int pos, string elem) {
        schema.runtime.err.SchemaException.ensure(!((elem==null)));
        
        ParamIdents obj = new ParamIdents(this.arr.insert(pos, elem));
        return obj;
    }
    
    /// <summary>
    /// Removes an element at index 'index'. </summary>
    public virtual ParamIdents @remove(int index) {
        ParamIdents obj = new ParamIdents(this.arr.@remove(index));
        return obj;
    }
    
    /// <summary>
    /// Moves an element from index 'oldpos' to 'newpos'. </summary>
    public virtual ParamIdents move(int oldpos, int newpos) {
        ParamIdents obj = new ParamIdents(this.arr.move(oldpos, newpos));
        return obj;
    }
    
    /// <summary>
    /// Concatenates 'obj' lists to this list. </summary>
    public virtual ParamIdents concat(ParamIdents obj) {
        // Appends obj's elements in order, one new list per element; for an empty obj this returns
        // this same instance. Example: [a, b].concat([c]) gives [a, b, c]. a.concat(a) ends,
        // because obj is immutable and its size stays fixed.
        ParamIdents result = this;
        int i = 0;
        for (; (i < obj.size()); i++) {
            result = result.@add(obj.@get(i));
        }
        
        return result;
    }
    
    /// <summary>
    /// Returns an element from index 'ix'. </summary>
    public virtual string @get(int ix) {
        string result = ((string) (this.arr.@get(ix)));
        return result;
    }
    
    /// <summary>
    /// Returns the index of the first element being equal to 'elem', -1 if not found. </summary>
    public virtual int find(string elem) {
        int res = this.arr.find(elem);
        return res;
    }
    
    /// <summary>
    /// Produces a string representation. </summary>
    public override string ToString() {
        // Output is [a, b], or [] when empty. Strings are written without quotes, so an element
        // containing ", " cannot be told apart in the text.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        int i = 0;
        int n = this.size();
        for (; (i < n); ) {
            buf.append(this.@get(i));
            if ((i < (n - 1))) {
                buf.append(", ");
            }
            i++;
        }
        
        buf.append("]");
        string res = buf.ToString();
        return res;
    }
    
    public override int GetHashCode() {
        // No cache here; the hash comes from the array on each call, matching eq, which also
        // compares only the array.
        int h = this.arr.GetHashCode();
        return h;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
}

}
