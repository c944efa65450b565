/*
 * Enumerates the three tree-view kinds (ufn, ufnUser, oddl) as payload-free variants 0, 1 and 2.
 * Each kind has exactly one instance, created once in a static field and returned by its create
 * factory. Equality, hashing and the text form depend only on the variant.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTreeViewKind : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 900757192;
        /// <summary>
        /// The private constructor is called only for these three fields, so no other instances
        /// exist.
        /// </summary>
        private static readonly elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind CONST_UFN = new UFTreeViewKind(0);
        private static readonly elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind CONST_UFNUSER = new UFTreeViewKind(1);
        private static readonly elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind CONST_ODDL = new UFTreeViewKind(2);
        private readonly int @variant;
        private UFTreeViewKind(int variant) {
            this.@variant = @variant;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind createUfn() {
            elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind a = CONST_UFN;
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind createUfnUser() {
            elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind a = CONST_UFNUSER;
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind createOddl() {
            elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind a = CONST_ODDL;
            return a;
        }
        /// <summary>
        /// Checks only that the variant is one of the three kinds. Any other value raises the error
        /// from Err.errM.
        /// </summary>
        public virtual void match() {
            if (isUfn()) {
            } else if (isUfnUser()) {
            } else if (isOddl()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual bool isUfn() {
            int b;
            if (@variant != 0) {
                b = 0;
            } else {
                b = 1;
            }
            bool a = b != 0;
            return a;
        }
        public virtual bool isUfnUser() {
            bool a = (@variant == 1 ? 1 : 0) != 0;
            return a;
        }
        public virtual bool isOddl() {
            bool a = (@variant == 2 ? 1 : 0) != 0;
            return a;
        }
        public override string ToString() {
            string a;
            if (isUfn()) {
                a = "ufn";
            } else {
                if (isUfnUser()) {
                    a = "ufnUser";
                } else {
                    if (isOddl()) {
                        a = "oddl";
                    } else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Compares variants instead of references. With only one instance per kind, the two
        /// comparisons agree.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind obj) {
            bool a;
            if (obj == null) {
                a = false;
            } else {
                a = (@variant == obj.@variant ? 1 : 0) != 0;
            }
            return a;
        }
        public override bool Equals(object obj) {
            int b;
            if (obj is elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind && eq((elmevio.ui.appLogic.ufscomp.types.UFTreeViewKind)obj)) {
                b = 1;
            } else {
                b = 0;
            }
            bool a = b != 0;
            return a;
        }
        public override int GetHashCode() {
            // Addition binds tighter than ^, so this is (v*(v-79)+1601) ^ TYPE_HASH. For example,
            // ufn gives 1601, ufnUser 1523 and oddl 2*(-77)+1601 = 1447, each then XORed with
            // TYPE_HASH. Nothing is cached because the calculation is cheap.
            int a = @variant * (@variant - 79) + 1601 ^ TYPE_HASH;
            return a;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
