/*
 * Represents an optional data type as a two-case tagged value: variant 0 is none with no payload,
 * and variant 1 wraps a non-null DataType. Callers test the case with isNone or isType before
 * calling asType, which fails for the none case. Equality compares the variant and then the
 * payload with Equals. The hash mixes both and caches the result the same way as the other
 * immutable values here.
 */
namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataTypeOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1622129593;
        private int hash;
        /// <summary>
        /// Shared none instance; createNone always returns it, so eq on two none values succeeds at
        /// the reference check.
        /// </summary>
        private static readonly DataTypeOption CONST_NONE = new DataTypeOption(0);
        private readonly int variant;
        private readonly object value;
        private DataTypeOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Payload-carrying cases go through this constructor, so createType with a null DataType
        /// throws here.
        /// </summary>
        private DataTypeOption(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static DataTypeOption createNone() {
            DataTypeOption result = CONST_NONE;
            return result;
        }
        public static DataTypeOption createType(elmevio.odl.intf.types.datatypes.DataType value) {
            DataTypeOption result = new DataTypeOption(1, (object)value);
            return result;
        }
        public virtual bool isNone() {
            bool result = this.variant == 0;
            return result;
        }
        public virtual bool isType() {
            bool result = this.variant == 1;
            return result;
        }
        public virtual elmevio.odl.intf.types.datatypes.DataType asType() {
            schema.runtime.err.SchemaException.ensure(this.isType());
            elmevio.odl.intf.types.datatypes.DataType result = (elmevio.odl.intf.types.datatypes.DataType)value;
            return result;
        }
        /// <summary>
        /// Only checks that the variant is one of the two known cases and throws otherwise; neither
        /// branch does any work.
        /// </summary>
        public virtual void match() {
            if (this.isNone()) {
            }
            else {
                if (this.isType()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        /// <summary>
        /// Works like match, but in the type case it also unpacks the payload through asType and
        /// discards the value.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
            }
            else {
                if (this.isType()) {
                    this.asType();
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        public override string ToString() {
            string result;
            if (this.isNone()) {
                result = "none";
            }
            else {
                if (this.isType()) {
                    result = "type" + "(" + this.asType() + ")";
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            return result;
        }
        public virtual bool eq(DataTypeOption obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    // Payloads are compared with Equals, not eq, so whatever Equals the DataType
                    // provides decides whether two type cases are equal.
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
            bool result = obj is DataTypeOption && this.eq((DataTypeOption)obj);
            return result;
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seeds the hash from the variant: 0 gives 0*(-79)+1601 = 1601 and 1 gives
                // 1*(-78)+1601 = 1523. It then XORs in the payload hash, or TYPE_HASH when there
                // is no payload.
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
