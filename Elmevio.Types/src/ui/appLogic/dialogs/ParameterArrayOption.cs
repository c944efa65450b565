/*
 * Models a two-case value: a ParameterArray wrapped as param, or a bare error marker. createParam
 * builds a new param instance and requires a non-null array, while error is one shared instance
 * with no payload. Callers test isParam or isError before calling asParam, which fails through
 * SchemaException.ensure on the error case. Equality, hashing and text combine the variant number
 * with the payload when there is one.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.dialogs {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParameterArrayOption : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1325495525;
        /// <summary>
        /// Lazy hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Error carries no payload, so one instance serves every caller.
        /// </summary>
        private static readonly ParameterArrayOption CONST_ERROR = new ParameterArrayOption(1);
        private readonly int variant;
        private readonly System.Object value;
        
        /// <summary>
        /// Used only for the error case; value stays null.
        /// </summary>
        private ParameterArrayOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Rejects a null payload, so a param option always holds an array.
        /// </summary>
        private ParameterArrayOption(int variant, System.Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static ParameterArrayOption createParam(ParameterArray value) {
            return new ParameterArrayOption(0, value);
        }
        
        public static ParameterArrayOption createError() {
            return CONST_ERROR;
        }
        
        public virtual bool isParam() {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails via ensure on the error case instead of returning null.
        /// </summary>
        public virtual ParameterArray asParam() {
            schema.runtime.err.SchemaException.ensure(isParam());
            return ((ParameterArray)(value));
        }
        
        public virtual bool isError() {
            return variant == 1;
        }
        
        /// <summary>
        /// Does nothing for the two known cases and throws through Err.errM for any other variant.
        /// </summary>
        public virtual void match() {
            if (isParam()) {
            }
            else {
                if (isError()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Like match, but also calls asParam on the param case, which runs its ensure check; the
        /// returned array is thrown away.
        /// </summary>
        public virtual void matchUnpack() {
            if (isParam()) {
                asParam();
            }
            else {
                if (isError()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Gives text such as param([]) for an empty array, or error.
        /// </summary>
        public override System.String ToString() {
            if (isParam()) {
                return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("param(").append(asParam()).ToString()).append(")").ToString();
            }
            else {
                if (isError()) {
                    return "error";
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }
        
        /// <summary>
        /// Needs equal variants and, when there is a payload, values equal by Equals; the null
        /// branch covers the shared error instance, whose value is null.
        /// </summary>
        public virtual bool eq(ParameterArrayOption obj) {
            if (obj == null) {
                return false;
            }
            else {
                if (this == obj) {
                    return true;
                }
                else {
                    return ((variant == obj.variant) && 
                            ((value == null) ? 
                             (obj.value == null) : 
                             ((obj.value != null) && 
                              value.Equals(obj.value))));
                }
            }
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj is ParameterArrayOption) && eq(((ParameterArrayOption)(obj))));
        }

        /// <summary>
        /// Starts from variant * (variant - 79) + 1601, which is 1601 for param and 1523 for error.
        /// It then XORs in the payload's hash, or TYPE_HASH when there is no payload, and a zero
        /// result is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            long acc;
            if ((hash == 0)) {
                acc = ((variant * (variant - 79)) + 1601);
                if ((value != null)) {
                    acc = (acc ^ 
                           ((value is System.String) ? StringImpl.hashCode((System.String)(value)) : value.GetHashCode()));
                }
                else {
                    acc = (acc ^ TYPE_HASH);
                }
                hash = ((int)(((acc != 0) ? acc : TYPE_HASH)));
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
