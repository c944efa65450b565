/*
 * Holds either a date part paired with its position or an error description: variant 0 carries a
 * DatePartWithPos, variant 1 an ExprErrorDescr, and both cases need a non-null payload. mkExpr
 * builds the first case straight from a DatePart and an index by going through
 * DatePartWithPos.create. Callers check isExpr or isError before calling asExpr or asError, which
 * throw on the wrong case. Equality, hashing and ToString follow the same variant-plus-payload
 * scheme as DataTypeOption.
 */
namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DatePartOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -437113674;
        private int hash;
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// The single constructor serves both cases, so createExpr and createError each reject a
        /// null payload here.
        /// </summary>
        private DatePartOption(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static DatePartOption createExpr(DatePartWithPos value) {
            DatePartOption result = new DatePartOption(0, value);
            return result;
        }
        public static DatePartOption createError(elmevio.manip.intf.types.ExprErrorDescr value) {
            DatePartOption result = new DatePartOption(1, value);
            return result;
        }
        /// <summary>
        /// Shortcut for createExpr(DatePartWithPos.create(datePart, ix)); a null datePart fails
        /// inside DatePartWithPos.create before any option is built.
        /// </summary>
        public static DatePartOption mkExpr(elmevio.odl.intf.types.query.DatePart datePart, int ix) {
            DatePartOption result = DatePartOption.createExpr(elmevio.manip.impl.types.DatePartWithPos.create(datePart, ix));
            return result;
        }
        public virtual bool isExpr() {
            bool result = this.variant == 0;
            return result;
        }
        /// <summary>
        /// Throws through ensure when this holds an error, so check isExpr first.
        /// </summary>
        public virtual DatePartWithPos asExpr() {
            schema.runtime.err.SchemaException.ensure(this.isExpr());
            DatePartWithPos result = (DatePartWithPos)value;
            return result;
        }
        public virtual bool isError() {
            bool result = this.variant == 1;
            return result;
        }
        public virtual elmevio.manip.intf.types.ExprErrorDescr asError() {
            schema.runtime.err.SchemaException.ensure(this.isError());
            elmevio.manip.intf.types.ExprErrorDescr result = (elmevio.manip.intf.types.ExprErrorDescr)value;
            return result;
        }
        /// <summary>
        /// Checks that the variant is 0 or 1 and throws for anything else; both known cases do
        /// nothing.
        /// </summary>
        public virtual void match() {
            if (this.isExpr()) {
            }
            else {
                if (this.isError()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        /// <summary>
        /// Makes the same case check as match, but also unpacks the payload with the matching
        /// accessor and discards it.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isExpr()) {
                this.asExpr();
            }
            else {
                if (this.isError()) {
                    this.asError();
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        /// <summary>
        /// Renders as expr(...) or error(...) around the payload's own ToString, for example
        /// expr({datePart=..., ix=3}).
        /// </summary>
        public override string ToString() {
            string result;
            if (this.isExpr()) {
                result = "expr" + "(" + this.asExpr() + ")";
            }
            else {
                if (this.isError()) {
                    result = "error" + "(" + this.asError() + ")";
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            return result;
        }
        public virtual bool eq(DatePartOption obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    // Two options are equal only when they are the same case and their payloads
                    // are Equals. An expr never equals an error, even if the payloads look alike.
                    if (this.variant == obj.variant && ((this.value == null) ? obj.value == null : this.value.Equals(obj.value))) {
                        result = true;
                    }
                    else {
                        result = false;
                    }
                }
            }
            return result;
        }
        public override bool Equals(object obj) {
            bool result = obj is DatePartOption && this.eq((DatePartOption)obj);
            return result;
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                // The case seed is 1601 for expr and 1523 for error (1*(1-79)+1601). It is XORed
                // with the payload hash and cached, with 0 kept as the not-computed marker.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    h ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : this.value.GetHashCode();
                }
                else {
                    h ^= TYPE_HASH;
                }
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }
    }
}
