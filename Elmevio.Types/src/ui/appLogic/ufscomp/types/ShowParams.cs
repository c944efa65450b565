/*
 * Two-way choice between none and folder, kept as an integer variant with one shared static
 * instance per choice, which createNone and createFolder return. Tests go through isNone and
 * isFolder, and equality and hashing use only the variant number.
 */
using ocean.common;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.ufscomp.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowParams : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1621841149;
        private readonly int variant;
        /// <summary>
        /// The literals 0 and 1 given to the constructors must match these VARIANT constants, since
        /// the is methods compare against the constants.
        /// </summary>
        private static readonly int VARIANT_CONST_NONE = 0;
        private static readonly elmevio.ui.appLogic.ufscomp.types.ShowParams CONST_NONE = new ShowParams(0);
        private static readonly int VARIANT_CONST_FOLDER = 1;
        private static readonly elmevio.ui.appLogic.ufscomp.types.ShowParams CONST_FOLDER = new ShowParams(1);
        private ShowParams(int variant) {
            this.variant = variant;
        }
        public static elmevio.ui.appLogic.ufscomp.types.ShowParams createNone() { return CONST_NONE; }
        public static elmevio.ui.appLogic.ufscomp.types.ShowParams createFolder() { return CONST_FOLDER; }
        /// <summary>
        /// Returns for either known variant and throws the result of Err.errM for anything else.
        /// </summary>
        public virtual void match() {
            if (isNone()) {
                return;
            }
            if (isFolder()) {
                return;
            }
            throw Err.errM(this);
        }
        public virtual bool isNone() {
            bool result = variant == VARIANT_CONST_NONE;
            return result;
        }
        public virtual bool isFolder() {
            bool result = variant == VARIANT_CONST_FOLDER;
            return result;
        }
        /// <summary>
        /// Yields "none" or "folder"; any other variant throws via SchemaException.err.
        /// </summary>
        public override string ToString() {
            string result;
            if (isNone()) {
                result = ("none");
            }
            else if (isFolder()) {
                result = ("folder");
            }
            else throw schema.runtime.err.SchemaException.err();
            return result;
        }
        /// <summary>
        /// Compares variants, so equality does not depend on holding the shared instance.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.ShowParams obj) {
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
            return obj is elmevio.ui.appLogic.ufscomp.types.ShowParams && eq((elmevio.ui.appLogic.ufscomp.types.ShowParams)obj);
        }
        public override int GetHashCode() {
            // Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH: variant 0 gives 1601 ^
            // TYPE_HASH and variant 1 gives 1523 ^ TYPE_HASH, so the two differ.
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
