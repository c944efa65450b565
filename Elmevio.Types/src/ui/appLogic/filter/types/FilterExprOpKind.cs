/*
 * Describes which operator family a filter expression uses, as a tagged choice of five payloads
 * (string, date, number, boolean and exist), with tags 0 to 4 set by the matching create factory.
 * The private constructor is reachable only through these factories and rejects a null payload, so
 * each instance holds one non-null payload of the type its tag names. Callers ask with the is
 * methods and then read the payload with the paired as method, which checks the tag through
 * SchemaException.ensure before casting. Equality, ToString and the cached hash all dispatch on
 * the same tag.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.filter.types {
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java = com.ms.vjsharp;

    public class FilterExprOpKind : ImmObject {

        private const int TYPE_HASH = 583365922;
	    /// <summary>
	    /// Lazily filled hash cache where 0 means not yet computed.
	    /// </summary>
	    private int hash;
	    
	    /// <summary>
	    /// 0 stringOp, 1 dateOp, 2 numberOp, 3 booleanOp, 4 existOp; the is, as, match and ToString
	    /// methods all depend on this numbering.
	    /// </summary>
	    private readonly int variant;
	    private readonly Object value;
	
	    private FilterExprOpKind(int variant, Object value) {
	        this.hash = 0;
	        
	        SchemaException.ensure(value != null);
	        
		    this.variant = variant;
		    this.value = value;
	    }
	
	    public static FilterExprOpKind createStringOp(StringOpKind value) {
	        FilterExprOpKind _retres = new FilterExprOpKind(0, value);
	        return _retres;
	    }
	
	    public static FilterExprOpKind createDateOp(DateOpKind value) {
	        FilterExprOpKind _retres = new FilterExprOpKind(1, value);
	        return _retres;
	    }
	
	    public static FilterExprOpKind createNumberOp(NumberOpKind value) {
	        FilterExprOpKind _retres = new FilterExprOpKind(2, value);
	        return _retres;
	    }
	
	    public static FilterExprOpKind createBooleanOp(BooleanOpKind value) {
	        FilterExprOpKind _retres = new FilterExprOpKind(3, value);
	        return _retres;
	    }
	
	    /// <summary>
	    /// Takes the same BooleanOpKind payload type as createBooleanOp, so the two are told apart
	    /// only by tag 4 versus 3; the same BooleanOpKind wrapped both ways gives two unequal
	    /// values.
	    /// </summary>
	    public static FilterExprOpKind createExistOp(BooleanOpKind value) {
	        FilterExprOpKind _retres = new FilterExprOpKind(4, value);
	        return _retres;
	    }
	
        public virtual bool isStringOp() {
            bool _retres = variant == 0;
            return _retres;
        }
        
        public virtual StringOpKind asStringOp() {
            SchemaException.ensure(isStringOp());
            StringOpKind temp_stringOp = ((StringOpKind)value);
            StringOpKind _retres = temp_stringOp;
            return _retres;
        }

        public virtual bool isDateOp() {
            bool _retres = variant == 1;
            return _retres;
        }
        
        public virtual DateOpKind asDateOp() {
            SchemaException.ensure(isDateOp());
            DateOpKind temp_dateOp = ((DateOpKind)value);
            DateOpKind _retres = temp_dateOp;
            return _retres;
        }

        public virtual bool isNumberOp() {
            bool _retres = variant == 2;
            return _retres;
        }
        
        public virtual NumberOpKind asNumberOp() {
            SchemaException.ensure(isNumberOp());
            NumberOpKind temp_numberOp = ((NumberOpKind)value);
            NumberOpKind _retres = temp_numberOp;
            return _retres;
        }

        public virtual bool isBooleanOp() {
            bool _retres = variant == 3;
            return _retres;
        }
        
        public virtual BooleanOpKind asBooleanOp() {
            SchemaException.ensure(isBooleanOp());
            BooleanOpKind temp_booleanOp = ((BooleanOpKind)value);
            BooleanOpKind _retres = temp_booleanOp;
            return _retres;
        }

        public virtual bool isExistOp() {
            bool _retres = variant == 4;
            return _retres;
        }
        
        /// <summary>
        /// Valid only for tag 4: a value made by createBooleanOp fails this check even though its
        /// payload has the same type, so tag 3 must be read with asBooleanOp.
        /// </summary>
        public virtual BooleanOpKind asExistOp() {
            SchemaException.ensure(isExistOp());
            BooleanOpKind temp_existOp = ((BooleanOpKind)value);
            BooleanOpKind _retres = temp_existOp;
            return _retres;
        }
        
        
        /// <summary>
        /// Tests the five tags in order and returns on the first match; a tag outside 0 to 4 ends
        /// by throwing the result of Err.errM(this).
        /// </summary>
        public virtual void match() {
            if (isStringOp()) {
                return;
            }
            
            if (isDateOp()) {
                return;
            }
            
            if (isNumberOp()) {
                return;
            }
            
            if (isBooleanOp()) {
                return;
            }
            
            if (isExistOp()) {
                return;
            }
            
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Same walk as match, but each branch also fetches its payload through the as accessor,
        /// running the ensure check and the cast for that variant; the fetched value is not used
        /// further.
        /// </summary>
        public virtual void matchUnpack() {
            if (isStringOp()) {
                {
                    StringOpKind temp_stringOp = asStringOp();
                    return;
                }
            }
            
            if (isDateOp()) {
                {
                    DateOpKind temp_dateOp = asDateOp();
                    return;
                }
            }
                
            if (isNumberOp()) {
                {
                    NumberOpKind temp_numberOp = asNumberOp();
                    return;
                }
            }
                
            if (isBooleanOp()) {
                {
                    BooleanOpKind temp_booleanOp = asBooleanOp();
                    return;
                }
            }
                
            if (isExistOp()) {
                {
                    BooleanOpKind temp_existOp = asExistOp();
                    return;
                }
            }
                
            throw Err.errM(this);
        }
        
        
        /// <summary>
        /// Renders the variant name followed by the payload in parentheses, so booleanOp and
        /// existOp with equal payloads still print differently.
        /// </summary>
        public override System.String ToString() {
            System.String _retres;
            if (this.isStringOp()) {
                _retres = (System.String)("stringOp(" + this.asStringOp() + ")");
            } else {
                if (this.isDateOp()) {
                    _retres = (System.String)("dateOp(" + this.asDateOp() + ")");
                } else {
                    if (this.isNumberOp()) {
                        _retres = (System.String)("numberOp(" + this.asNumberOp() + ")");
                    } else {
                        if (this.isBooleanOp()) {
                            _retres = (System.String)("booleanOp(" + this.asBooleanOp() + ")");
                        } else {
                            if (this.isExistOp()) {
                                _retres = (System.String)("existOp(" + this.asExistOp() + ")");
                            } else {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
            }
            return _retres;
        }
        
        
        public virtual bool eq(FilterExprOpKind obj) {
            bool _retres;
            if (obj == null) {
                _retres = false;
            } else {
                if (this == obj) {
                    _retres = true;
                } else {
                    // The tag is compared first, so different variants are unequal whatever their
                    // payloads; for equal tags the payloads decide through Equals.
                    _retres = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
                }
            }
            return _retres;
        }
        
        public override bool Equals(Object obj) {
            // Calls eq on the argument with this as the parameter; anything not a
            // FilterExprOpKind, including null, gives false.
            bool _retres = ((obj is FilterExprOpKind) ? ((FilterExprOpKind)obj).eq((FilterExprOpKind)this) : false);
            return _retres;
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seeds per tag: 0 gives 1601, 1 gives 1523, 2 gives 2*(-77)+1601 = 1447, 3 gives
                // 3*(-76)+1601 = 1373, 4 gives 4*(-75)+1601 = 1301. A booleanOp and an existOp
                // around the same payload XOR its hash with 1373 and 1301 and so end with
                // different hashes.
                int _hash = variant * (variant - 79) + 1601;
                if (this.value != null) {
                    // String payloads are hashed with StringImpl.hashCode and any other payload
                    // with its own GetHashCode.
                    _hash ^= ((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((value is System.String ? (System.String)value : (System.String)null)) : value.GetHashCode());
                } else {
                    _hash ^= TYPE_HASH;
                }
                // TYPE_HASH replaces a zero result so a computed hash is never taken for the empty
                // cache.
                this.hash = _hash != 0 ? _hash : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
