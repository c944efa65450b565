/*
 * Closed three-way choice among yes, no and both, stored as an integer variant, with each choice
 * held in one shared static instance that the create methods hand out. Callers test it with the is
 * methods, and match throws when the variant is none of the three. Equality and hashing look only
 * at the variant number.
 */
using ocean.common;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.ufscomp.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SeparateUFN : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 469792186;
        private readonly int variant;
        /// <summary>
        /// Each VARIANT constant must equal the literal passed to the constructor on the following
        /// line, since isYes, isNo and isBoth compare against the constants.
        /// </summary>
        private static readonly int VARIANT_CONST_YES = 0;
        private static readonly elmevio.ui.appLogic.ufscomp.types.SeparateUFN CONST_YES = new SeparateUFN(0);
        private static readonly int VARIANT_CONST_NO = 1;
        private static readonly elmevio.ui.appLogic.ufscomp.types.SeparateUFN CONST_NO = new SeparateUFN(1);
        private static readonly int VARIANT_CONST_BOTH = 2;
        private static readonly elmevio.ui.appLogic.ufscomp.types.SeparateUFN CONST_BOTH = new SeparateUFN(2);
        private SeparateUFN(int variant) {
            this.variant = variant;
        }
        public static elmevio.ui.appLogic.ufscomp.types.SeparateUFN createYes() { return CONST_YES; }
        public static elmevio.ui.appLogic.ufscomp.types.SeparateUFN createNo() { return CONST_NO; }
        public static elmevio.ui.appLogic.ufscomp.types.SeparateUFN createBoth() { return CONST_BOTH; }
        /// <summary>
        /// Returns when the variant is one of the three known values; any other value reaches
        /// Err.errM, whose result is thrown.
        /// </summary>
        public virtual void match() {
            if (isYes()) {
                return;
            }
            if (isNo()) {
                return;
            }
            if (isBoth()) {
                return;
            }
            throw Err.errM(this);
        }
        public virtual bool isYes() {
            bool result = variant == VARIANT_CONST_YES;
            return result;
        }
        public virtual bool isNo() {
            bool result = variant == VARIANT_CONST_NO;
            return result;
        }
        public virtual bool isBoth() {
            bool result = variant == VARIANT_CONST_BOTH;
            return result;
        }
        /// <summary>
        /// Gives the lowercase variant name, for example "both" for variant 2; an unknown variant
        /// throws the exception from SchemaException.err.
        /// </summary>
        public override string ToString() {
            string result;
            if (isYes()) {
                result = ("yes");
            }
            else if (isNo()) {
                result = ("no");
            }
            else if (isBoth()) {
                result = ("both");
            }
            else throw schema.runtime.err.SchemaException.err();
            return result;
        }
        /// <summary>
        /// Compares variant numbers rather than references, so a copy made by MemberwiseClone still
        /// equals the shared instance.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.SeparateUFN obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                result = variant == obj.variant;
            }
            return result;
        }
        public override bool Equals(object obj) {
            return obj is elmevio.ui.appLogic.ufscomp.types.SeparateUFN && eq((elmevio.ui.appLogic.ufscomp.types.SeparateUFN)obj);
        }
        public override int GetHashCode() {
            // Parsed as (variant * (variant - 79) + 1601) ^ TYPE_HASH. The bracket yields 1601,
            // 1523 and 1447 for variants 0, 1 and 2, so each variant gets its own hash; nothing is
            // cached.
            int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
