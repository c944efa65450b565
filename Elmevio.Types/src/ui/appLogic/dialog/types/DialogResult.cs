/*
 * Two-valued immutable result, OK (variant 0) or CANCEL (variant 1). The constructor is private
 * and is called only for the two static instances, so createOK and createCANCEL hand out shared
 * objects and every DialogResult is one of them.
 */
#region Using directives

using System;

using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

#endregion

namespace elmevio.ui.appLogic.dialog.types
{
  using odl = elmevio.odl.intf.types;
  
/*$T imm */
public class DialogResult : schema.runtime.datatypes.ImmObject
{

    /*$T variants */
    private static readonly int TYPE_HASH = 514256805;
    private static readonly DialogResult CONST_OK = new DialogResult(0);
    private static readonly DialogResult CONST_CANCEL = new DialogResult(1);
    private readonly int variant;
    
    /** Ctors, factories, end of DialogResult */
    private DialogResult(
        int variant
    ) {
        this.variant = variant;
    }
    
    public static DialogResult createOK() {
        DialogResult _result = CONST_OK;
        return _result;
    }
    
    public static DialogResult createCANCEL() {
        DialogResult _result = CONST_CANCEL;
        return _result;
    }    

    /**
    * Matching   
    * @design More effective matching should create a table of indices of payloads instead of constructors, but it cannot work in java 
    */
    
    /*$T Matching */
    public virtual void match(
    ) {
        // match only confirms that the receiver is one of the two cases; it performs no other
        // action.
        if(isOK()) {
            return;
        } else if(isCANCEL()) {
            return;
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    public virtual bool isOK() {
        bool _result = variant == 0;
        return _result;
    }
    
    public virtual bool isCANCEL() {
        bool _result = variant == 1;
        return _result;
    }
    public override string ToString() {
        string _result;
        if(isOK()) {
            _result = "OK";
        } else if(isCANCEL()) {
            _result = "CANCEL";
        } else {
            throw SchemaException.err();
        }
        return _result;
    }


    /*$T Internal */
    public  virtual bool eq(
        DialogResult obj
    ) {
        bool _result;
        if(obj == null) { 
            _result = false;
        } else { 
            // Equality by tag alone; null is never equal.
            _result = variant == obj.variant;
        }
        return _result;
    }
    
    /*$T Object methods */
    public override bool Equals(
        object obj
    ) {
        bool _result = obj is DialogResult && 
                                        eq((DialogResult)obj);
        return _result;
    }

    public override int GetHashCode() {
        int r;
        // Computed on each call with no cache: the seed is 1601 for OK and 1*(1-79)+1601 = 1523
        // for CANCEL, and each is XORed with TYPE_HASH.
        r = (variant * (variant - 79)) + 1601;
        r ^= TYPE_HASH;
        return r;
    }
}
}
