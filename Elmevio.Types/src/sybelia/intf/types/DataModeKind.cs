/*
 * Two-case value, normal (0) or for printing (1), each a shared instance returned by its factory.
 * match asserts that the case is known, and equality and hashing rest on the variant alone.
 */
using System;

namespace elmevio.sybelia.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataModeKind : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 871546305;
        private static readonly elmevio.sybelia.intf.types.DataModeKind CONST_NORMAL = new DataModeKind(0);
        private static readonly elmevio.sybelia.intf.types.DataModeKind CONST_FORPRINTING = new DataModeKind(1);
        private readonly int variant;

        private DataModeKind(int variant) {
            this.variant = variant;
        }

        public static elmevio.sybelia.intf.types.DataModeKind createNormal() {
            return DataModeKind.CONST_NORMAL;
        }

        public static elmevio.sybelia.intf.types.DataModeKind createForPrinting() {
            return DataModeKind.CONST_FORPRINTING;
        }

        /// <summary>
        /// No effect for either known case; any other variant throws the error from Err.errM.
        /// </summary>
        public virtual void match() {
            if (!isNormal() && !isForPrinting())
                throw ocean.common.Err.errM(this);
        }

        public virtual bool isNormal() {{ return 0 == variant; }}

        public virtual bool isForPrinting() {{ return variant == 1; }}

        public override System.String ToString() {
            if (isNormal())
                return "normal";
            else if (isForPrinting())
                return "forPrinting";
            // Reached only for a variant that the private constructor is never given.
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(DataModeKind obj) {
            if (obj == null)
                return false;
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is DataModeKind && eq((DataModeKind)obj);
        }

        /// <summary>
        /// The sum is XORed with TYPE_HASH because + binds tighter than ^. Normal gives 1601 ^
        /// TYPE_HASH, and for printing gives 1523 ^ TYPE_HASH. The value is computed on each call,
        /// since this type has no cache field.
        /// </summary>
        public override int GetHashCode() {{ return variant * (variant - 79) + 1601 ^ TYPE_HASH; }}
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076
        )]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}
