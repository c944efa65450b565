/*
 * Represents a two-way choice, server or other, encoded as an integer variant. Each case is a
 * single shared instance handed out by its create method. Because eq compares only the variant,
 * instances of the same case are equal even when they are not the same object. isServer and
 * isOther test the variant, and match and ToString branch on those two tests.
 */
namespace elmevio.logic.intf.appliers {
    using ocean.common;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ODDLError : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -339207445;
        /// <summary>
        /// Shared instances: variant 0 is server and variant 1 is other. The private constructor is
        /// only called here.
        /// </summary>
        private static readonly ODDLError CONST_SERVER = new ODDLError(0);
        private static readonly ODDLError CONST_OTHER = new ODDLError(1);
        private readonly int variant;

        private ODDLError(int variant) {
            this.variant = variant;
        }

        public static ODDLError createServer() {
            ODDLError result = CONST_SERVER;
            return result;
        }

        public static ODDLError createOther() {
            ODDLError result = CONST_OTHER;
            return result;
        }

        /// <summary>
        /// Does nothing for either known variant. Any other variant makes it throw Err.errM(this).
        /// </summary>
        public virtual void match() {
            if (this.isServer()) {
            }
            else if (this.isOther()) {
            }
            else {
                throw Err.errM(this);
            }
        }

        public virtual bool isServer() {
            bool result = (variant == 0);
            return result;
        }

        public virtual bool isOther() {
            bool result = (variant == 1);
            return result;
        }

        public override string ToString() {
            string result;
            if (this.isServer()) {
                result = "server";
            }
            else {
                if (this.isOther()) {
                    result = "other";
                }
                else {
                    throw SchemaException.err();
                }
            }
            return result;
        }

        /// <summary>
        /// Only the variant is compared, so a null argument is the one case that returns false
        /// without reading a field.
        /// </summary>
        public virtual bool eq(ODDLError obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                result = (variant == obj.variant);
            }
            return result;
        }

        public override bool Equals(object obj) {
            bool result = ((obj is ODDLError) 
                        && (this.eq(((ODDLError)(obj)))));
            return result;
        }

        /// <summary>
        /// Not cached, because this class has no hash field. Variant 0 gives 0*(0-79)+1601 = 1601
        /// XOR TYPE_HASH, and variant 1 gives 1*(1-79)+1601 = 1523 XOR TYPE_HASH, so the two cases
        /// hash differently.
        /// </summary>
        public override int GetHashCode() {
            int result = ((((variant * (variant - 79)) 
                        + 1601) 
                        ^ TYPE_HASH));
            return result;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns the shallow copy from base.MemberwiseClone after the ObjectImpl.clone call.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
