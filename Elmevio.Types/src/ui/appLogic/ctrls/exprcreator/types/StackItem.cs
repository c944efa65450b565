/*
 * Immutable two-case value holding either an EntityRefOption (variant 0) or a DataType (variant
 * 1). The constructor is private, so instances come only from createEntity and createValue.
 * Callers test the case with isEntity or isValue before calling asEntity or asValue, which fail
 * the SchemaException check on the wrong case. GetHashCode caches its result in the hash field.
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
public class StackItem : schema.runtime.datatypes.ImmObject
{

    /*$T variants */
    private static readonly int TYPE_HASH = -563393125;
    private readonly int variant;
    private readonly object value;
    /// <summary>
    /// Cached hash; 0 means not yet computed, and the first GetHashCode call fills it.
    /// </summary>
    private int hash; 
    
    /** Ctors, factories, end of StackItem */
    private StackItem(
        int variant,
        object value
    ) {
        hash = 0;
        // Rejects a null payload, so every instance holds a real object for the as-methods to
        // cast.
        SchemaException.ensure(
            value != null
        );
        this.variant = variant;
        this.value = value;
    }
    
    public static StackItem createEntity(
        elmevio.odl.intf.types.query.EntityRefOption value
    ) {
        StackItem _result = new StackItem(
            0,
            value
        );
        return _result;
    }
    
    public static StackItem createValue(
        elmevio.odl.intf.types.datatypes.DataType value
    ) {
        StackItem _result = new StackItem(
            1,
            value
        );
        return _result;
    }    


    /** 
    * Matching
    * @design More effective matching should create a table of pointer+pointer indices into explicit pattern matching instead of constructors comparison, but it cannot work in java
    */
    
    /*$T Matching */
    public virtual bool isEntity() {
        bool _result = variant == 0;
        return _result;
    }
    
    public virtual elmevio.odl.intf.types.query.EntityRefOption asEntity() {
        // Calling this on a value item fails here rather than at the cast.
        SchemaException.ensure(isEntity());
        return (elmevio.odl.intf.types.query.EntityRefOption)value;
    }
    public virtual bool isValue() {
        bool _result = variant == 1;
        return _result;
    }
    
    public virtual elmevio.odl.intf.types.datatypes.DataType asValue() {
        SchemaException.ensure(isValue());
        return (elmevio.odl.intf.types.datatypes.DataType)value;
    }

    public virtual void match() {
        if(isEntity()) {
            return;
        } else if(isValue()) {
            return;
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    public virtual void matchUnpack() {
        if(isEntity()) {
            asEntity();
        } else if(isValue()) {
            asValue();
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    public override string ToString() {
        string _result;
        if(isEntity()) {
            // Gives text such as entity(x), where x is the payload's own string form; the value
            // branch below uses the prefix value( instead.
            _result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("entity(").append((object)asEntity()).ToString()).append(")").ToString();
        } else if(isValue()) {
            _result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("value(").append((object)asValue()).ToString()).append(")").ToString();
        } else {
            throw SchemaException.err();
        }
        return _result;
    }


    /*$T Internal */
    public  virtual bool eq(
        StackItem obj
    ) {
        bool _result;
        // Null gives false, and the same reference gives true without touching the payload;
        // otherwise both the tag and the payload's Equals must match.
        if(obj == null) { 
            _result = false;
        } else if((object)this == (object)obj) { 
            _result = true; 
        } else if(variant == obj.variant && 
            (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) { 
            _result = true;
        } else {
            _result = false;
        }
        return _result;
    }
    
    /*$T Object methods */
    public override bool Equals(
        object obj
    ) {
        bool _result = obj is StackItem && 
                                        eq((StackItem)obj);
        return _result;
    }

    public override int GetHashCode() {
        int r;
        if(hash == 0) {
            // Seed from the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
            // 1*(1-79)+1601 = 1523, so the two cases start apart before the payload hash is mixed
            // in.
            r = (variant * (variant - 79)) + 1601;
            if(value != null) {
                object o = value;
                r ^= o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode();
            } else {
                r ^= TYPE_HASH;
            }
            // A computed 0 would read as not cached, so it is stored as TYPE_HASH and later calls
            // return the cache.
            hash = (r != 0 ? r : TYPE_HASH);
        }
        return hash;
    }
}
}
