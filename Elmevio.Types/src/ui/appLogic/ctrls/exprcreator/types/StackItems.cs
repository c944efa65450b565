/*
 * Immutable ordered list of StackItem values backed by an ObjectArray. Every edit (add, put,
 * insert, remove, move) returns a new StackItems built from the array that ObjectArray returns and
 * leaves the receiver's own field untouched, so callers must keep the returned instance. EMPTY and
 * the public constructor both start from ObjectArray.ZERO.
 */
#region Using directives

using System;

using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

#endregion

namespace elmevio.ui.appLogic.ctrls.exprcreator.types
{
  using odl = elmevio.odl.intf.types;
  
/*$T imm */
public class StackItems : schema.runtime.datatypes.ImmObject
{
    public static readonly StackItems EMPTY = new StackItems(ObjectArray.ZERO); 

    private readonly ObjectArray arr;
    
    /** Ctors */
    private StackItems(
        ObjectArray arr
    ) {
        this.arr = arr;
    }

    public StackItems() : this(ObjectArray.ZERO) {}
    public virtual bool eq(
        StackItems obj
    ) {
        // Equality, like GetHashCode below, is left entirely to the backing ObjectArray's Equals.
        bool _result = arr.Equals(obj.arr);
        return _result;
    }

    /*$T Override */
    public override bool Equals(
        object obj
    ) {
        bool _result = obj is StackItems && 
                                        eq((StackItems)obj);
        return _result;
    }
    public virtual int size() {
        int _result = arr.size();
        return _result;
    }

    public virtual StackItems add(
        StackItem elem
    ) {
        // Nulls are refused here and in put and insert, the only methods that take an element in.
        SchemaException.ensure(
            elem != null
        );
        StackItems _result = new StackItems(arr.add(elem));
        return _result;
    }
    
    public virtual StackItems put(
        int i, 
        StackItem elem
    ) {
        SchemaException.ensure(
            elem != null
        );
        StackItems _result = new StackItems(arr.put(i, elem));
        return _result;
    }
    
    public virtual StackItems insert(
        int pos,
        StackItem elem
    ) {
        SchemaException.ensure(
            elem != null
        );
        StackItems _result = new StackItems(arr.insert(pos, elem));
        return _result;
    }
    
    public virtual StackItems remove(
        int index
    ) {
        StackItems _result = new StackItems(arr.remove(index));
        return _result;
    }
    
    public virtual StackItems move(
        int oldpos,
        int newpos
    ) {
        StackItems _result = new StackItems(arr.move(oldpos, newpos));
        return _result;
    }
    
    
    public virtual StackItems concat(
        StackItems obj
    ) {
        // Appends obj's elements one at a time in their order, and each add makes a new instance;
        // if obj is empty, the receiver itself is returned.
        StackItems result = this;
        for(int i = 0; i < obj.size(); i++) {
            result = result.add(obj.get(i));
        }
        return result;
    }
    
    public virtual StackItem get(
        int ix
    ) {
        // add, put and insert accept only StackItem, so the cast matches what this class stores.
        StackItem _result = (StackItem)arr.get(ix);
        return _result;
    }


    public virtual int find(
        StackItem elem
    ) {
        int _result = arr.find(elem);
        return _result;
    }

    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for(int i = 0; i < size(); i++) {
            sb.append((object)get(i));
            // The separator goes only between elements: two items give [a, b], and an empty list
            // gives [].
            if(i < size() - 1) {
                sb.append(", ");
            }
        }
        sb.append("]");
        string _result = sb.ToString();
        return _result;
    }
    
    public override int GetHashCode() {
        int _result = arr.GetHashCode();
        return _result;
    }
}
}
