/*
 * Holds a filter expression as a tagged choice of exactly one of two payloads, a basic filter or
 * an extended query filter, kept in an untyped value field beside an integer tag. Instances come
 * only from the static factories, so the tag is 0 or 1 and the payload is non-null. Callers test
 * with isBasic or isExtended before calling the matching as accessor, which checks the tag through
 * SchemaException.ensure before casting. Equality and the cached hash both combine the tag with
 * the payload's own Equals and GetHashCode.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.filter.types {
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java = com.ms.vjsharp;

using elmevio.logic.intf.types;

    public class FilterExprM : ImmObject {

        private const int TYPE_HASH = 754048064;
	    /// <summary>
	    /// Cached hash code where 0 means not yet computed, so GetHashCode never stores 0 as a real
	    /// result.
	    /// </summary>
	    private int hash;
	    
	    /// <summary>
	    /// Tag set by the factory, 0 for basic and 1 for extended; every is/as pair and ToString
	    /// branch on it.
	    /// </summary>
	    private readonly int variant;
	    private readonly Object value;
	
	    private FilterExprM(int variant, Object value) {
	        this.hash = 0;
	        
	        SchemaException.ensure(value != null);
	        
		    this.variant = variant;
		    this.value = value;
	    }
	
	    public static FilterExprM createBasic(BasicFilterM value) {
	        FilterExprM _retres = new FilterExprM(0, value);
	        return _retres;
	    }
	
	    public static FilterExprM createExtended(ExtendedFilterM value) {
	        FilterExprM _retres = new FilterExprM(1, value);
	        return _retres;
	    }

           /// <summary>
           /// Builds the BasicFilterM payload from its three parts with BasicFilterM.create, then
           /// wraps it through createBasic so it gets tag 0.
           /// </summary>
           public static FilterExprM mkBasic(BasicFilterField arg, FilterExprOpKindOption op, FilterExprOpArgs args) {
               FilterExprM _retres = createBasic(BasicFilterM.create(arg, op, args));
               return _retres;
           }
        
           public static FilterExprM mkExtended(String query) {
               FilterExprM _retres = createExtended(ExtendedFilterM.create(query));
               return _retres;
           }
	
        public virtual bool isBasic() {
            bool _retres = variant == 0;
            return _retres;
        }
        
        public virtual BasicFilterM asBasic() {
            SchemaException.ensure(isBasic());
            BasicFilterM temp_basic = ((BasicFilterM)value);
            BasicFilterM _retres = temp_basic;
            return _retres;
        }

        public virtual bool isExtended() {
            bool _retres = variant == 1;
            return _retres;
        }
        
        public virtual ExtendedFilterM asExtended() {
            SchemaException.ensure(isExtended());
            ExtendedFilterM temp_extended = ((ExtendedFilterM)value);
            ExtendedFilterM _retres = temp_extended;
            return _retres;
        }
        
        
        public virtual void match() {
            if (isBasic()) {
                return;
            }
            
            if (isExtended()) {
                return;
            }
            
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Like match, but each branch also reads the payload through its as accessor, so the
        /// ensure check and the cast run for the active variant; the fetched value is not used
        /// further.
        /// </summary>
        public virtual void matchUnpack() {
            if (isBasic()) {
                {
                    BasicFilterM temp_basic = asBasic();
                    return;
                }
            }
            
            if (isExtended()) {
                {
                    ExtendedFilterM temp_extended = asExtended();
                    return;
                }
            }
                
            throw Err.errM(this);
        }
        
        
        /// <summary>
        /// Prints basic(...) or extended(...) around the payload's own ToString.
        /// </summary>
        public override System.String ToString() {
            System.String _retres;
            if (this.isBasic()) {
                _retres = (System.String)("basic(" + this.asBasic() + ")");
            } else {
                if (this.isExtended()) {
                    _retres = (System.String)("extended(" + this.asExtended() + ")");
                } else {
                    throw SchemaException.err();
                }
            }
            return _retres;
        }
        
        
        public virtual bool eq(FilterExprM obj) {
            bool _retres;
            if (obj == null) {
                _retres = false;
            } else {
                if (this == obj) {
                    _retres = true;
                } else {
                    // Equal only when both tags agree and the payloads are Equals, so a basic and
                    // an extended filter never compare equal.
                    _retres = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
                }
            }
            return _retres;
        }
        
        public override bool Equals(Object obj) {
            // Calls eq on the argument with this as the parameter; anything not a FilterExprM,
            // including null, gives false.
            bool _retres = ((obj is FilterExprM) ? ((FilterExprM)obj).eq((FilterExprM)this) : false);
            return _retres;
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                // The seed depends only on the tag: variant 0 gives 0*(-79)+1601 = 1601 and
                // variant 1 gives 1*(-78)+1601 = 1523, and the payload hash is XORed in after.
                int _hash = variant * (variant - 79) + 1601;
                if (this.value != null) {
                    _hash ^= ((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((value is System.String ? (System.String)value : (System.String)null)) : value.GetHashCode());
                } else {
                    _hash ^= TYPE_HASH;
                }
                // If the XOR comes out as 0, TYPE_HASH is stored instead, keeping 0 free as the
                // not-computed marker.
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
