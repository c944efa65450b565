/*
 * Represents one of three aggregation cases as a tagged union. An integer tag of 0, 1 or 2 selects
 * fun, count or exist, and an object field holds the payload. Each factory fixes the tag, and each
 * asX method checks the tag with SchemaException.ensure before casting the payload back. count and
 * exist carry the same payload type, so only the tag tells them apart in equality, hashing and
 * text. Equality compares tag and payload, and the hash is computed once and cached.
 */
#pragma warning disable 1591

namespace elmevio.ui.appLogic.filter.types {
    
    
    /// <summary>
    /// Variant/union class AggregationNode.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AggregationNode : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private const int TYPE_HASH = -762429468;
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private int hash;
        
        /// <summary>
        /// AggregationNode - member field
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// AggregationNode - member field
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// AggregationNode.AggregationNode - class constructor
        /// </summary>
        private AggregationNode(int variant, object value) {
            // Zero means the hash has not been computed yet.
            this.hash = 0;
            // Every case of this union carries a payload, so the value is checked for null before
            // any field is set.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// AggregationNode.createFun - Factory method
        /// </summary>
        public static AggregationNode createFun(elmevio.logic.intf.types.AggregationFilterExp value) {
            // Tag 0 marks the fun case. isFun and every method that branches through it depend on
            // this same number, so it must change together with them.
            AggregationNode result = new AggregationNode(0, value);
            return result;
        }
        
        /// <summary>
        /// AggregationNode.createCount - Factory method
        /// </summary>
        public static AggregationNode createCount(elmevio.logic.intf.types.ForExprFilterExpr value) {
            // count and exist take the same ForExprFilterExpr type. Only the tag, 1 here and 2 in
            // createExist, separates them.
            AggregationNode result = new AggregationNode(1, value);
            return result;
        }
        
        /// <summary>
        /// AggregationNode.createExist - Factory method
        /// </summary>
        public static AggregationNode createExist(elmevio.logic.intf.types.ForExprFilterExpr value) {
            AggregationNode result = new AggregationNode(2, value);
            return result;
        }
        
        /// <summary>
        /// AggregationNode.isFun - Variant access - isFun
        /// </summary>
        public virtual bool isFun() {
            bool result = (this.variant == 0);
            return result;
        }
        
        /// <summary>
        /// AggregationNode.asFun - Variant access - asFun
        /// </summary>
        public virtual elmevio.logic.intf.types.AggregationFilterExp asFun() {
            // The tag check comes first, so calling asFun on a count or exist node fails the
            // ensure instead of reaching the cast.
            schema.runtime.err.SchemaException.ensure(this.isFun());
            elmevio.logic.intf.types.AggregationFilterExp result = ((elmevio.logic.intf.types.AggregationFilterExp)(this.value));
            return result;
        }
        
        /// <summary>
        /// AggregationNode.isCount - Variant access - isCount
        /// </summary>
        public virtual bool isCount() {
            bool result = (this.variant == 1);
            return result;
        }
        
        /// <summary>
        /// AggregationNode.asCount - Variant access - asCount
        /// </summary>
        public virtual elmevio.logic.intf.types.ForExprFilterExpr asCount() {
            // A node made by createExist holds a ForExprFilterExpr too, but its tag 2 fails this
            // check, so asCount rejects it.
            schema.runtime.err.SchemaException.ensure(this.isCount());
            elmevio.logic.intf.types.ForExprFilterExpr result = ((elmevio.logic.intf.types.ForExprFilterExpr)(this.value));
            return result;
        }
        
        /// <summary>
        /// AggregationNode.isExist - Variant access - isExist
        /// </summary>
        public virtual bool isExist() {
            bool result = (this.variant == 2);
            return result;
        }
        
        /// <summary>
        /// AggregationNode.asExist - Variant access - asExist
        /// </summary>
        public virtual elmevio.logic.intf.types.ForExprFilterExpr asExist() {
            schema.runtime.err.SchemaException.ensure(this.isExist());
            elmevio.logic.intf.types.ForExprFilterExpr result = ((elmevio.logic.intf.types.ForExprFilterExpr)(this.value));
            return result;
        }
        
        /// <summary>
        /// AggregationNode.match - Variant access - match
        /// </summary>
        public virtual void match() {
            // match only confirms the tag is one of the three known cases. The constructor is
            // private and the three factories pass 0, 1 and 2, so the throw is reached only if a
            // tag is added without a branch here.
            if (isFun()) {
                return;
            }

            if (isCount()) {
                return;
            }

            if (isExist()) {
                return;
            }

            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// AggregationNode.matchUnpack - Variant access - matchUnpack
        /// </summary>
        public virtual void matchUnpack() {
            // matchUnpack runs the accessor of the current case, which repeats the tag check and
            // cast. The unpacked payload is not returned.
            if (isFun()) {
                this.asFun();
            }
            else {
                if (isCount()) {
                    this.asCount();
                }
                else {
                    if (isExist()) {
                        this.asExist();
                    }
                    else {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// AggregationNode.ToString - Variant access - ADT string conversion
        /// </summary>
        public override string ToString() {
            string result;
            // The payload's own text is wrapped in the case name, so a count node prints as
            // count(...) around its ForExprFilterExpr text.
            if (this.isFun()) {
                result = (("fun(" 
                            + (this.asFun() + ")")));
            }
            else {
                if (this.isCount()) {
                    result = (("count(" 
                                + (this.asCount() + ")")));
                }
                else {
                    if (this.isExist()) {
                        result = (("exist(" 
                                    + (this.asExist() + ")")));
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// AggregationNode.eq - Variant access - Abstract data type equality
        /// </summary>
        public virtual bool eq(AggregationNode obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    // Tags must match before payloads are compared, so a count node and an exist
                    // node holding equal ForExprFilterExpr values are unequal. Payloads are
                    // compared with Equals rather than a typed eq.
                    result = (this.variant == obj.variant 
                                && ((this.value == null) 
                                    ? (obj.value == null) 
                                    : ((obj.value != null) && this.value.Equals(obj.value))));
                }
            }
            return result;
        }
        
        /// <summary>
        /// AggregationNode.equals - Variant access - Abstract data type equality
        /// </summary>
        public override bool Equals(object obj) {
            // Non-AggregationNode objects and null give false before eq is called.
            bool result = ((obj is AggregationNode) 
                        && this.eq(((AggregationNode)(obj))));
            return result;
        }
        
        /// <summary>
        /// AggregationNode.hashCode - Variant access - Abstract data type hash
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The base depends only on the tag. variant*(variant-79)+1601 gives 1601 for fun,
                // 1*(-78)+1601 = 1523 for count and 2*(-77)+1601 = 1447 for exist.
                int code = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    object obj = this.value;
                    // The payload's hash is XORed into the base. A string payload would be hashed
                    // with StringImpl.hashCode instead of GetHashCode.
                    code = (code ^ (!(obj is string) 
                                    ? obj.GetHashCode()
                                    : com.ms.vjsharp.lang.StringImpl.hashCode(((string)(obj)))));
                }
                else {
                    code = (code ^ TYPE_HASH);
                }
                // A combined value of 0 is replaced by TYPE_HASH (-762429468), so the cache never
                // holds the not-computed marker.
                this.hash = ((code != 0) 
                            ? code
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// AggregationNode.clone() - shallow copy of immutable value
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The copy made by base.MemberwiseClone shares the tag, the payload reference and the
            // cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
