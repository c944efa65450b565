/*
 * Holds a two-case outcome: OK, carrying a ParameterArray, or CANCEL, carrying nothing. createOK
 * builds a new instance on each call and requires a non-null array, while CANCEL is a single
 * shared instance. Readers should test isOK before calling asOK, since asOK enforces the OK case
 * with SchemaException.ensure. The variant number and the optional array together drive eq,
 * GetHashCode and ToString.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.dialogs {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParametersDialogResult : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -361640273;
        /// <summary>
        /// Lazy hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// CANCEL has no payload, so every caller gets this same object.
        /// </summary>
        private static readonly ParametersDialogResult CONST_CANCEL = new ParametersDialogResult(1);
        private readonly int variant;
        private readonly System.Object value;
        
        /// <summary>
        /// Only used for CANCEL, which leaves value null.
        /// </summary>
        private ParametersDialogResult(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// The ensure check means an OK result can never wrap a null array.
        /// </summary>
        private ParametersDialogResult(int variant, System.Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static ParametersDialogResult createOK(ParameterArray value) {
            return new ParametersDialogResult(0, value);
        }
        
        public static ParametersDialogResult createCANCEL() {
            return CONST_CANCEL;
        }
        
        public virtual bool isOK() {
            return variant == 0;
        }
        
        /// <summary>
        /// Checks the variant before the cast; calling this on CANCEL fails in ensure.
        /// </summary>
        public virtual ParameterArray asOK() {
            schema.runtime.err.SchemaException.ensure(isOK());
            return ((ParameterArray)(value));
        }
        
        public virtual bool isCANCEL() {
            return variant == 1;
        }
        
        /// <summary>
        /// Both known cases fall through doing nothing; any other variant throws through Err.errM.
        /// </summary>
        public virtual void match() {
            if (isOK()) {
            }
            else {
                if (isCANCEL()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Differs from match only in calling asOK for the OK case, which re-checks the variant;
        /// the array it returns is unused.
        /// </summary>
        public virtual void matchUnpack() {
            if (isOK()) {
                asOK();
            }
            else {
                if (isCANCEL()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Gives OK(...) around the array's text, e.g. OK([]), or CANCEL.
        /// </summary>
        public override System.String ToString() {
            if (isOK()) {
                return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("OK(").append(asOK()).ToString()).append(")").ToString();
            }
            else {
                if (isCANCEL()) {
                    return "CANCEL";
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }
        
        /// <summary>
        /// Reference equality answers first; otherwise the variants must match and the arrays must
        /// be equal by Equals, with null values counting as equal only to null.
        /// </summary>
        public virtual bool eq(ParametersDialogResult obj) {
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
            return ((obj is ParametersDialogResult) && eq(((ParametersDialogResult)(obj))));
        }
        
        /// <summary>
        /// Uses 1601 for OK and 1523 for CANCEL as the variant term, XORs in the array's hash or
        /// TYPE_HASH, and stores TYPE_HASH if that gives 0.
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
