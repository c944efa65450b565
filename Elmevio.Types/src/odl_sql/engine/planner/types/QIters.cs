namespace elmevio.odl_sql.engine.planner.types{

/// <summary>
/// Immutable list of non-null ForExpr iterators on ObjectArray; every change yields a new list.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class QIters : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The initial (empty) list.
    /// </summary>
    public static readonly QIters EMPTY = new QIters(schema.runtime.@internal.datatypes.ObjectArray.ZERO);

    
    
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    
    private QIters(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    
    /// <summary>
    /// Wraps ObjectArray.ZERO like EMPTY, so new QIters() equals EMPTY.
    /// </summary>
    public QIters() : 
            this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    
    /// <summary>
    /// obj must not be null, because obj.arr is read unchecked; Equals screens null out with its
    /// type test. Element comparison is left to ObjectArray.
    /// </summary>
    public virtual bool eq(QIters obj) {
        bool res = this.arr.Equals(obj.arr);
        return res;
    }
    
    public override bool Equals(object obj) {
        bool res = ((obj is QIters) && this.eq(((QIters)obj)));
        return res;
    }
    
    public virtual int size() {
        int n = this.arr.size();
        return n;
    }
    
    /// <summary>
    /// Inserts an element at the end of this list. </summary>
    public virtual QIters @add(elmevio.odl.intf.types.query.ForExpr elem) {
        // Only non-null ForExpr values enter the list, through add, put or insert, so get returns
        // non-null for an index in range.
        schema.runtime.err.SchemaException.ensure(!((elem==null)));
        
        QIters obj = new QIters(this.arr.@add(elem));
        return obj;
    }
    
    /// <summary>
    /// Replaces an element at index 'i'. </summary>
    public virtual QIters put(int i, elmevio.odl.intf.types.query.ForExpr elem) {
        schema.runtime.err.SchemaException.ensure(!((elem==null)));
        
        QIters obj = new QIters(this.arr.put(i, elem));
        return obj;
    }
    
    /// <summary>
    /// Inserts an element at index 'pos'. </summary>
    public virtual QIters insert(int pos, elmevio.odl.intf.types.query.ForExpr elem) {
        schema.runtime.err.SchemaException.ensure(!((elem==null)));
        
        QIters obj = new QIters(this.arr.insert(pos, elem));
        return obj;
    }
    
    /// <summary>
    /// Removes an element at index 'index'. </summary>
    public virtual QIters @remove(int index) {
        // remove and move take no element, so they keep the non-null rule without a check.
        QIters obj = new QIters(this.arr.@remove(index));
        return obj;
    }
    
    /// <summary>
    /// Moves an element from index 'oldpos' to 'newpos'. </summary>
    public virtual QIters move(int oldpos, int newpos) {
        QIters obj = new QIters(this.arr.move(oldpos, newpos));
        return obj;
    }
    
    /// <summary>
    /// Concatenates 'obj' lists to this list. </summary>
    public virtual QIters concat(QIters obj) {
        // Adds obj's elements at the end in their order, building one intermediate list per
        // element; an empty obj returns this itself. q.concat(q) doubles q and ends, because obj
        // never changes.
        QIters result = this;
        int i = 0;
        for (; (i < obj.size()); i++) {
            result = result.@add(obj.@get(i));
        }
        
        return result;
    }
    
    /// <summary>
    /// Returns an element from index 'ix'. </summary>
    public virtual elmevio.odl.intf.types.query.ForExpr @get(int ix) {
        elmevio.odl.intf.types.query.ForExpr result = ((elmevio.odl.intf.types.query.ForExpr) (this.arr.@get(ix)));
        return result;
    }
    
    /// <summary>
    /// Returns the index of the first element being equal to 'elem', -1 if not found. </summary>
    public virtual int find(elmevio.odl.intf.types.query.ForExpr elem) {
        int res = this.arr.find(elem);
        return res;
    }
    
    /// <summary>
    /// Produces a string representation. </summary>
    public override string ToString() {
        // Text is [e1, e2] using each ForExpr's ToString; an empty list gives [].
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        int i = 0;
        int n = this.size();
        for (; (i < n); ) {
            buf.append(((object)(this.@get(i))));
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
        // Recomputed on each call, not cached. It agrees with eq because both use only the array.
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
