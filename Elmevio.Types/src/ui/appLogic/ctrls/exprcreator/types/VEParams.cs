/*
 * Immutable ordered list of VEParam values over an ObjectArray. Each editing method wraps the
 * array that ObjectArray returns in a fresh VEParams and leaves the receiver's field as it was, so
 * the result must be kept. Lookups go through get and find, and equality and hashing defer to the
 * array.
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
public class VEParams : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty list; the parameterless constructor starts from the same ObjectArray.ZERO.
    /// </summary>
    public static readonly VEParams EMPTY = new VEParams(ObjectArray.ZERO); 

    private readonly ObjectArray arr;
    
    /** Ctors */
    private VEParams(
        ObjectArray arr
    ) {
        this.arr = arr;
    }

    public VEParams() : this(ObjectArray.ZERO) {}
    public virtual bool eq(
        VEParams obj
    ) {
        bool _result = arr.Equals(obj.arr);
        return _result;
    }

    /*$T Override */
    public override bool Equals(
        object obj
    ) {
        bool _result = obj is VEParams && 
                                        eq((VEParams)obj);
        return _result;
    }
    public virtual int size() {
        int _result = arr.size();
        return _result;
    }

    public virtual VEParams add(
        VEParam elem
    ) {
        // add, put and insert all refuse null, so no null enters the list through them.
        SchemaException.ensure(
            elem != null
        );
        VEParams _result = new VEParams(arr.add(elem));
        return _result;
    }
    
    public virtual VEParams put(
        int i, 
        VEParam elem
    ) {
        SchemaException.ensure(
            elem != null
        );
        VEParams _result = new VEParams(arr.put(i, elem));
        return _result;
    }
    
    public virtual VEParams insert(
        int pos,
        VEParam elem
    ) {
        SchemaException.ensure(
            elem != null
        );
        VEParams _result = new VEParams(arr.insert(pos, elem));
        return _result;
    }
    
    public virtual VEParams remove(
        int index
    ) {
        VEParams _result = new VEParams(arr.remove(index));
        return _result;
    }
    
    public virtual VEParams move(
        int oldpos,
        int newpos
    ) {
        VEParams _result = new VEParams(arr.move(oldpos, newpos));
        return _result;
    }
    
    
    public virtual VEParams concat(
        VEParams obj
    ) {
        // Folds obj into the receiver by repeated add, keeping obj's order. With three elements it
        // makes three intermediate lists, and with none it returns the receiver.
        VEParams result = this;
        for(int i = 0; i < obj.size(); i++) {
            result = result.add(obj.get(i));
        }
        return result;
    }
    
    public virtual VEParam get(
        int ix
    ) {
        VEParam _result = (VEParam)arr.get(ix);
        return _result;
    }


    public virtual int find(
        VEParam elem
    ) {
        // The search and its result convention are those of ObjectArray.find.
        int _result = arr.find(elem);
        return _result;
    }

    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        // Joins the elements' string forms with ", " inside brackets, so an empty list prints [].
        for(int i = 0; i < size(); i++) {
            sb.append((object)get(i));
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
