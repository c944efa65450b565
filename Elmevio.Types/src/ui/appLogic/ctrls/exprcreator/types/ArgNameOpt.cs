/*
 * Models an optional argument name as a two-case value. The none case is one shared instance. The
 * value case carries a non-null string, with a new instance for each createValue call. The variant
 * field picks the case, and the value field holds the string only for value. asValue, match and
 * ToString branch on the variant, eq compares both fields, and the hash code is cached lazily.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// ## name of a function argument in the ui
    /// ArgNameOpt = none | value(@java.lang.String)
    /// none = "_"
    /// *value*
    /// </summary>
    public class ArgNameOpt : ImmObject {
        private const int TYPE_HASH = -1567393518;

        /// <summary>
        /// Lazy hash cache, where 0 means not computed yet.
        /// </summary>
        private int hash;
        private static readonly ArgNameOpt CONST_NONE = new ArgNameOpt(0);
        private readonly int variant;
        private readonly Object value;

        private ArgNameOpt(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private ArgNameOpt(int variant, Object value) {
            hash = 0;
            // Ensures the value case always carries a string, so createValue(null) fails here.
            SchemaException.ensure((value != null ? true : false));
            this.variant = variant;
            this.value = value;
        }

        public static ArgNameOpt createNone() {
            return ArgNameOpt.CONST_NONE;
        }

        public static ArgNameOpt createValue(String value) {
            return new ArgNameOpt(1, value);
        }

        public virtual bool isNone() {
            return (variant == 0 ?
            true
            : false);
        }

        public virtual bool isValue() {
            return (variant == 1 ?
            true
            : false);
        }

        public virtual String asValue() {
            // Calling asValue on none fails this check, so test isValue first.
            SchemaException.ensure(isValue());
            String result = (String) value;
            return result;
        }

        public virtual void match() {
            if (this.isNone()) {
                return;
            }
            if (this.isValue()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack() {
            if (this.isNone()) {
                return;
            }
            if (this.isValue()) {
                String v1 = this.asValue();
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public override String ToString() {
            if (this.isNone()) {
                return "none";
            }
            if (this.isValue()) {
                // Gives value(x) for the name x, while none prints as none.
                return "value(" + this.asValue() + ")";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ArgNameOpt obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Requires the same case and equal strings, so two separate createValue("x") objects
            // are equal; none meets none through the identity check above.
            return ((variant == obj.variant && ((value == null ?
            obj.value == null
            : obj.value != null && value.Equals(obj.value)) ?
            true
            : false)) ?
            true
            : false);
        }

        public override bool Equals(Object obj) {
            return (obj is ArgNameOpt && eq((ArgNameOpt) obj) ?
            true
            : false);
        }

        public override int GetHashCode() {
            int result;
            result = hash;
            if (result == 0) {
                // Case base: none gives 0*(0-79)+1601 = 1601, which is then XORed with TYPE_HASH;
                // value gives 1*(1-79)+1601 = 1523, which is XORed with the string's hash.
                result = variant * (variant - 79) + 1601;
                if (value != null) {
                    // Both branches end in the string's own GetHashCode, so equal strings give
                    // equal hashes, as eq requires.
                    result = result ^ ((value is @System.String) ?
                    ((@System.String) value).GetHashCode()
                    : value.GetHashCode());
                }
                else {
                    result = result ^ TYPE_HASH;
                }
                hash = result == 0 ?
                TYPE_HASH
                : result;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
