/*
 * Immutable two-case parameter holding either an EntityParam (variant 0) or a ValueParam (variant
 * 1). mkEntity and mkValue build the payload from its parts and wrap it in one call, through
 * createEntity or createValue. isEntity or isValue should be checked before asEntity or asValue,
 * whose SchemaException guard fails on the wrong case. The hash code is cached after it is first
 * computed.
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
public class VEParam : schema.runtime.datatypes.ImmObject
{

    /*$T variants */
    private static readonly int TYPE_HASH = 1068200734;
    private readonly int variant;
    private readonly object value;
    /// <summary>
    /// Lazily filled hash cache; the constructor sets it to 0, meaning not yet computed.
    /// </summary>
    private int hash; 
    
    /** Ctors, factories, end of VEParam */
    private VEParam(
        int variant,
        object value
    ) {
        hash = 0;
        // A null payload is refused, so eq, ToString and GetHashCode can call methods on value
        // directly.
        SchemaException.ensure(
            value != null
        );
        this.variant = variant;
        this.value = value;
    }
    
    public static VEParam createEntity(
        EntityParam value
    ) {
        VEParam _result = new VEParam(
            0,
            value
        );
        return _result;
    }
    
    public static VEParam createValue(
        ValueParam value
    ) {
        VEParam _result = new VEParam(
            1,
            value
        );
        return _result;
    }    
  
  public static VEParam mkEntity(
    string name,
    string param,
    elmevio.odl.intf.types.erschema.EntityRef @ref
  ){
    // Builds the EntityParam first, then tags it as variant 0; this method adds no checks of its
    // own.
    VEParam _result = VEParam.createEntity(EntityParam.create(name, param, @ref));
	return _result;
  }

  public static VEParam mkValue(
    string name,
    string param,
    elmevio.odl.intf.types.datatypes.DataType type,
	bool isList
  ){
    // Builds the ValueParam through its create, which rejects a null name, param or type, then
    // tags it as variant 1.
    VEParam _result = VEParam.createValue(ValueParam.create(name, param, type, isList));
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
    
    public virtual EntityParam asEntity() {
        SchemaException.ensure(isEntity());
        return (EntityParam)value;
    }
    public virtual bool isValue() {
        bool _result = variant == 1;
        return _result;
    }
    
    public virtual ValueParam asValue() {
        // Fails on an entity item instead of letting the cast throw.
        SchemaException.ensure(isValue());
        return (ValueParam)value;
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
            // The text wraps the payload's own string, for a ValueParam giving for example
            // value({name=n, param=p, type=t, isList=false}).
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
        VEParam obj
    ) {
        bool _result;
        // The same reference short-circuits to true. Otherwise the tags must match and the
        // payloads must be Equals, which for a ValueParam compares all four fields.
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
        bool _result = obj is VEParam && 
                                        eq((VEParam)obj);
        return _result;
    }

    public override int GetHashCode() {
        int r;
        if(hash == 0) {
            // Tag seed: 1601 for variant 0 and 1523 for variant 1 (1*(1-79)+1601), then XORed with
            // the payload hash.
            r = (variant * (variant - 79)) + 1601;
            if(value != null) {
                object o = value;
                r ^= o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode();
            } else {
                r ^= TYPE_HASH;
            }
            // Zero is swapped for TYPE_HASH so that a filled cache is never mistaken for an empty
            // one.
            hash = (r != 0 ? r : TYPE_HASH);
        }
        return hash;
    }
}
}
