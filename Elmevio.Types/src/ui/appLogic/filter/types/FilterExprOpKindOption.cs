/*
 * Holds an optional operator kind as an immutable tagged value: none, which is one shared
 * instance, or op, which wraps a FilterExprOpKind. Callers build values with createNone or
 * createOp, test them with isNone or isOp, and read the payload through asOp, which checks the
 * variant first. Equality and hashing both use the variant and the payload, and the hash is
 * computed once and then cached in a field where 0 means empty.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.filter.types {
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java = com.ms.vjsharp;

    /// <summary>
    /// Either none (variant 0, with a null payload) or op (variant 1, with a non-null
    /// FilterExprOpKind).
    /// </summary>
    public class FilterExprOpKindOption : ImmObject {

        /// <summary>
        /// Used as the XOR term when there is no payload, and as the stored hash whenever the
        /// computed value is 0.
        /// </summary>
        private const int TYPE_HASH = 131926071;
	    /// <summary>
	    /// Not readonly, because GetHashCode writes it on its first call and every later call
	    /// returns the stored value.
	    /// </summary>
	    private int hash;
	    
	    /// <summary>
	    /// createNone always returns this object, so two none values are the same reference and eq
	    /// returns at its this == obj test.
	    /// </summary>
	    private static readonly FilterExprOpKindOption CONST_NONE = new FilterExprOpKindOption(0);

	    private readonly int variant;
	    private readonly Object value;
	
	    /// <summary>
	    /// Leaves value null. The other constructor rejects null, so a null payload can only come
	    /// from here.
	    /// </summary>
	    private FilterExprOpKindOption(int variant) {
	        this.hash = 0;
		    this.variant = variant;
		    this.value = null;
	    }
	
	    /// <summary>
	    /// Only createOp calls this, and always with variant 1, so an op value always has a
	    /// payload.
	    /// </summary>
	    private FilterExprOpKindOption(int variant, Object value) {
	        this.hash = 0;
	        
	        SchemaException.ensure(value != null);
	        
		    this.variant = variant;
		    this.value = value;
	    }
	
	    public static FilterExprOpKindOption createNone() {
	        FilterExprOpKindOption _retres = CONST_NONE;
	        return _retres;
	    }
	
	    /// <summary>
	    /// Each call makes a new wrapper, so equal payloads give values that are equal under Equals
	    /// but are distinct objects.
	    /// </summary>
	    public static FilterExprOpKindOption createOp(FilterExprOpKind value) {
	        FilterExprOpKindOption _retres = new FilterExprOpKindOption(1, value);
	        return _retres;
	    }
	
        public virtual bool isNone() {
            bool _retres = variant == 0;
            return _retres;
        }
        
        
        public virtual bool isOp() {
            bool _retres = variant == 1;
            return _retres;
        }
        
        /// <summary>
        /// Throws for none, so test isOp first.
        /// </summary>
        public virtual FilterExprOpKind asOp() {
            SchemaException.ensure(isOp());
            FilterExprOpKind temp_op = ((FilterExprOpKind)value);
            FilterExprOpKind _retres = temp_op;
            return _retres;
        }
           
        
        public virtual void match() {
            if (isNone()) {
                return;
            }
            
            if (isOp()) {
                return;
            }
            
            // Only variants 0 and 1 are ever built, so no factory-made value gets here.
            throw Err.errM(this);
        }
        
        public virtual void matchUnpack() {
            if (isNone()) {
                {
                    return;
                }
            }
            
            if (isOp()) {
                {
                    // asOp checks the variant again before casting, so this line cannot throw
                    // after isOp passed.
                    FilterExprOpKind temp_op = asOp();
                    return;
                }
            }
                
            throw Err.errM(this);
        }
        
        
        public override System.String ToString() {
            System.String _retres;
            if (this.isNone()) {
                _retres = (System.String)("none");
            } else {
                if (this.isOp()) {
                    _retres = (System.String)("op(" + this.asOp() + ")");
                } else {
                    // Cannot happen for values built by the factories, which only use variants 0
                    // and 1.
                    throw SchemaException.err();
                }
            }
            return _retres;
        }
        
        
        public virtual bool eq(FilterExprOpKindOption obj) {
            bool _retres;
            if (obj == null) {
                _retres = false;
            } else {
                if (this == obj) {
                    _retres = true;
                } else {
                    // For none both payloads are null, so two none values are equal on the variant
                    // alone.
                    _retres = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
                }
            }
            return _retres;
        }
        
        public override bool Equals(Object obj) {
            // Calls eq on the argument with this. A null argument fails the type test and gives
            // false.
            bool _retres = ((obj is FilterExprOpKindOption) ? ((FilterExprOpKindOption)obj).eq((FilterExprOpKindOption)this) : false);
            return _retres;
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seeds: none gives 1601 and op gives 1*(-78)+1601 = 1523.
                int _hash = variant * (variant - 79) + 1601;
                if (this.value != null) {
                    // Payloads here are FilterExprOpKind, not strings, so the payload's own
                    // GetHashCode is used. For example, op(k) hashes to 1523 XOR k.GetHashCode().
                    _hash ^= ((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((value is System.String ? (System.String)value : (System.String)null)) : value.GetHashCode());
                } else {
                    // None has no payload, so its hash is 1601 XOR TYPE_HASH.
                    _hash ^= TYPE_HASH;
                }
                // 0 is reserved for "not cached", so a zero result becomes TYPE_HASH.
                this.hash = _hash != 0 ? _hash : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// The shallow copy keeps the same payload and cached hash, and both stay valid because
        /// neither field changes after the hash is first stored.
        /// </summary>
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
