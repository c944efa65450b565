/*
 * Holds an immutable list of ValueExprOpt results on top of an ObjectArray. Each change (add, put,
 * insert, remove or move) asks the array for a changed copy and wraps it in a new list. The
 * receiver stays as it was, so callers must keep the list that is returned. Bounds, positions and
 * searching are left to the ObjectArray, and equality and hashing come straight from it. add, put
 * and insert reject a null element.
 */
using System;
namespace elmevio.ui.appLogic.mgrs.types {
public class ValueExprOpts : schema.runtime.datatypes.ImmObject {
    // A statically allocated empty list.
    public static readonly elmevio.ui.appLogic.mgrs.types.ValueExprOpts EMPTY = new ValueExprOpts(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
    // We store a fixed array of objects
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    // Construct from a fixed array.
    private ValueExprOpts(schema.runtime.@internal.datatypes.ObjectArray arr) {
        // The array is stored without copying. The callers here pass ObjectArray.ZERO or an array
        // just returned by an ObjectArray operation.
        this.arr = arr;
    }
    // Construct an empty list.
    public ValueExprOpts() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    /// <summary>
    /// Delegates to ObjectArray.Equals on the two backing arrays.
    /// </summary>
    public virtual bool eq(ValueExprOpts obj) {
        return this.arr.Equals(obj.arr);
    }
    public override bool Equals(Object obj) {
        return obj is ValueExprOpts && eq((elmevio.ui.appLogic.mgrs.types.ValueExprOpts)obj);
    }
    public virtual int size() {
        return arr.size();
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ValueExprOpts add(elmevio.ui.appLogic.mgrs.types.ValueExprOpt elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        // Returns a new list, and the receiver keeps its old length.
        return new ValueExprOpts(arr.add((Object)elem));
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ValueExprOpts put(int i, elmevio.ui.appLogic.mgrs.types.ValueExprOpt elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ValueExprOpts(arr.put(i, (Object)elem));
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ValueExprOpts insert(int pos, elmevio.ui.appLogic.mgrs.types.ValueExprOpt elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ValueExprOpts(arr.insert(pos, (Object)elem));
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ValueExprOpts remove(int index) {
        return new ValueExprOpts(arr.remove(index));
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ValueExprOpts move(int oldpos, int newpos) {
        return new ValueExprOpts(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends obj's elements in order by repeated add, building one new list per element. If obj
    /// is empty, the receiver itself is returned. For example, [a] concat [b, c] goes [a] → [a, b]
    /// → [a, b, c].
    /// </summary>
    public virtual elmevio.ui.appLogic.mgrs.types.ValueExprOpts concat(elmevio.ui.appLogic.mgrs.types.ValueExprOpts obj) {
        elmevio.ui.appLogic.mgrs.types.ValueExprOpts res = this;
        for (int i = (0); i < obj.size(); i++) {
            res = res.add(obj.get(i));
        }
        return res;
    }
    public virtual elmevio.ui.appLogic.mgrs.types.ValueExprOpt get(int ix) {
        // The cast holds because add, put and insert accept only ValueExprOpt elements.
        return (elmevio.ui.appLogic.mgrs.types.ValueExprOpt)arr.get(ix);
    }
    /// <summary>
    /// Returns whatever ObjectArray.find reports for the element, including its result when there
    /// is no match.
    /// </summary>
    public virtual int find(elmevio.ui.appLogic.mgrs.types.ValueExprOpt elem) {
        return arr.find(elem);
    }
    /// <summary>
    /// Two elements print as "[valueExpr(x), error(msg)]", and an empty list prints "[]".
    /// </summary>
    public override System.String ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        for (int i = (0); i < this.size(); i++) {
            sb.Append(this.get(i));
            // Puts a separator after every element except the last.
            if (i < this.size() - 1) {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        String result = sb.ToString();
        return result;
    }
    public override int GetHashCode() {
        return arr.GetHashCode();
    }
    /// <summary>
    /// Public shallow copy. It shares the same backing array.
    /// </summary>
    public new virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
