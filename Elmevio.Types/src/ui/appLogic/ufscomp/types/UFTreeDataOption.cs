/*
 * Implements an optional UFTreeData, with two cases. Variant 0 is "none", a single shared instance
 * with no payload, and variant 1 is "data", which wraps a non-null tree node. It has the same
 * structure as the union types beside it: create factories, is tests, an asData accessor that
 * enforces its test, match and matchUnpack checks, and equality and hashing based on both the
 * variant and the payload.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTreeDataOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1304552430;
        private int hash_;
        /// <summary>
        /// The only "none" instance, returned by createNone.
        /// </summary>
        private static readonly elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption CONST_NONE = new UFTreeDataOption(0);
        private readonly int @variant;
        private readonly object value_;
        private UFTreeDataOption(int variant) {
            this.hash_ = 0;
            this.@variant = @variant;
            value_ = null;
        }
        /// <summary>
        /// Rejects a null payload, so createData(null) fails instead of producing "data" with
        /// nothing in it.
        /// </summary>
        private UFTreeDataOption(int variant, object value) {
            this.hash_ = 0;
            int a;
            if (value == null) {
                a = 0;
            } else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            this.@variant = @variant;
            this.value_ = value;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption createNone() {
            elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption a = CONST_NONE;
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption createData(elmevio.ui.appLogic.ufscomp.types.UFTreeData value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption a = new elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption(1, (object)value);
            return a;
        }
        public virtual bool isNone() {
            int b;
            if (@variant != 0) {
                b = 0;
            } else {
                b = 1;
            }
            bool a = b != 0;
            return a;
        }
        public virtual bool isData() {
            bool a = (@variant == 1 ? 1 : 0) != 0;
            return a;
        }
        /// <summary>
        /// ensure fails when this is "none", so callers must check isData first.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeData asData() {
            schema.runtime.err.SchemaException.ensure(isData());
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = (elmevio.ui.appLogic.ufscomp.types.UFTreeData)value_;
            return a;
        }
        public virtual void match() {
            if (isNone()) {
            } else if (isData()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// For "data" this calls asData, which re-checks the case and casts the payload. "None"
        /// unpacks nothing.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNone()) {
            } else {
                if (isData()) {
                    asData();
                } else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        public override string ToString() {
            string a;
            if (isNone()) {
                a = "none";
            } else {
                if (isData()) {
                    a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("data(").append((object)asData()).ToString()).append(")").ToString();
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            return a;
        }
        /// <summary>
        /// "none" equals "none" because both payloads are null. "data" values compare their
        /// UFTreeData through Equals, which runs UFTreeData's eq.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption obj) {
            bool a;
            if (obj == null) {
                a = false;
            } else {
                if ((object)this == (object)obj) {
                    a = true;
                } else {
                    bool b;
                    if (@variant != obj.@variant) {
                        b = false;
                    } else if (value_ == null) {
                        b = obj.value_ == null;
                    } else {
                        b = obj.value_ != null && value_.Equals(obj.value_);
                    }
                    a = b;
                }
            }
            return a;
        }
        public override bool Equals(object obj) {
            int b;
            if (obj is elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption && eq((elmevio.ui.appLogic.ufscomp.types.UFTreeDataOption)obj)) {
                b = 1;
            } else {
                b = 0;
            }
            bool a = b != 0;
            return a;
        }
        /// <summary>
        /// Variant 0 gives 1601, which is then XORed with TYPE_HASH. Variant 1 gives 1*(1-79)+1601
        /// = 1523, which is then XORed with the payload's hash. A computed zero is stored as
        /// TYPE_HASH because 0 marks the cache as empty.
        /// </summary>
        public override int GetHashCode() {
            int a;
            if (hash_ == 0) {
                a = @variant * (@variant - 79) + 1601;
                if (value_ != null) {
                    a ^= value_ is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value_) : value_.GetHashCode();
                } else {
                    a ^= TYPE_HASH;
                }
                hash_ = a != 0 ? a : TYPE_HASH;
            }
            int b = hash_;
            return b;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
