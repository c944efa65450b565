/*
 * Represents one operator argument as an immutable triple of an ArgType, a string value and an
 * ArgumentKind. The private constructor is reached only through create and the three setters, each
 * of which checks its new field with SchemaException.ensure, so every instance holds three
 * non-null fields. The setters return a fresh instance with one field replaced and the other two
 * copied, leaving the receiver unchanged. Equality compares the three fields pairwise through
 * private helpers, and the hash code is derived from the same fields and cached after the first
 * call.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.filter.types {
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java = com.ms.vjsharp;

    public class FilterExprOpArg : ImmObject {

        private const int TYPE_HASH = 1819924232;
	    private int hash;
	    
	    private readonly ArgType argType;
	    private readonly System.String value;
	    private readonly ArgumentKind kind;
	
	    private FilterExprOpArg(ArgType argType, System.String value, ArgumentKind kind) {
	        // Every new instance, including one made by a setter, starts with an empty hash cache
	        // and computes it from its own fields.
	        this.hash = 0;
	        
		    this.argType = argType;
		    this.value = value;
		    this.kind = kind;
	    }
	
	    public static FilterExprOpArg create(ArgType argType, System.String value, ArgumentKind kind) {
            SchemaException.ensure(argType != null);
            SchemaException.ensure(value != null);
            SchemaException.ensure(kind != null);
            
	        FilterExprOpArg _retres = new FilterExprOpArg(argType, value, kind);
	        return _retres;
	    }
	    
        public virtual ArgType getArgType() {
            ArgType _retres = argType;
            return _retres;
        }
        
        public virtual System.String getValue() {
            System.String _retres = value;
            return _retres;
        }
        
        public virtual ArgumentKind getKind() {
            ArgumentKind _retres = kind;
            return _retres;
        }
        
        /// <summary>
        /// Example: a.setArgType(t) gives an instance with argType t and a's value and kind, while
        /// a still holds its old argType.
        /// </summary>
        public virtual FilterExprOpArg setArgType(ArgType argType) {
            SchemaException.ensure(argType != null);
            
            FilterExprOpArg _retres = new FilterExprOpArg(argType, value, kind);
            return _retres;
        }
        
        public virtual FilterExprOpArg setValue(System.String value) {
            SchemaException.ensure(value != null);
            
            FilterExprOpArg _retres = new FilterExprOpArg(argType, value, kind);
            return _retres;
        }
        
        public virtual FilterExprOpArg setKind(ArgumentKind kind) {
            SchemaException.ensure(kind != null);
            
            FilterExprOpArg _retres = new FilterExprOpArg(argType, value, kind);
            return _retres;
        }
        
        
        public virtual bool eq(FilterExprOpArg obj) {
            bool _retres;
            if (obj == null) {
                _retres = false;
            } else {
                if (this == obj) {
                    _retres = true;
                } else {
                    // Fields are compared in the order argType, value, kind, and the && chain
                    // stops at the first mismatch.
                    _retres = FilterExprOpArg.eqArgType(this, obj) && FilterExprOpArg.eqValue(this, obj) && FilterExprOpArg.eqKind(this, obj);
                }
            }
            return _retres;
        }
        
        public override bool Equals(Object obj) {
            bool _retres = ((obj is FilterExprOpArg) ? ((FilterExprOpArg)obj).eq((FilterExprOpArg)this) : false);
            return _retres;
        }
        
        private static bool eqArgType(FilterExprOpArg o1, FilterExprOpArg o2) {
            ArgType arg1 = o1.getArgType();
            ArgType arg2 = o2.getArgType();
            // The null branches cover a null on either side; for instances built by create or the
            // setters both sides are non-null, so this comes down to arg1.eq(arg2).
            bool _retres = (arg1 == null ? arg2 == null : arg2 != null && arg1.eq(arg2));
            return _retres;
        }

        private static bool eqValue(FilterExprOpArg o1, FilterExprOpArg o2) {
            System.String arg1 = o1.getValue();
            System.String arg2 = o2.getValue();
            // String.Equals on two strings is an ordinal, case-sensitive comparison.
            bool _retres = (arg1 == null ? arg2 == null : arg2 != null && System.String.Equals(arg1, arg2));
            return _retres;
        }

        private static bool eqKind(FilterExprOpArg o1, FilterExprOpArg o2) {
            ArgumentKind arg1 = o1.getKind();
            ArgumentKind arg2 = o2.getKind();
            bool _retres = (arg1 == null ? arg2 == null : arg2 != null && arg1.eq(arg2));
            return _retres;
        }
        
        /// <summary>
        /// Produces text of the form {argType=..., value=..., kind=...}, using each field's own
        /// ToString.
        /// </summary>
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("argType=");
            sb.Append(this.getArgType());
            sb.Append(", ");
            sb.Append("value=");
            sb.Append(this.getValue());
            sb.Append(", ");
            sb.Append("kind=");
            sb.Append(this.getKind());
            sb.Append("}");
            System.String _retres = sb.ToString();
            return _retres;
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int _hash = TYPE_HASH;
                // No null checks are needed here because create and the setters reject null
                // fields; adding a different constant to each field hash keeps two equal field
                // hashes from XORing to 0.
                _hash ^= this.argType.GetHashCode() + 1146307424;
                // The string hash comes from StringImpl.hashCode, the same function FilterExprM
                // and FilterExprOpKind use for string payloads.
                _hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903;
                _hash ^= this.kind.GetHashCode() + -605906716;
                // A zero result is replaced by TYPE_HASH because 0 marks the cache as empty.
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
