/*
 * Represents a two-way choice between a combo box and an input field as an immutable value keyed
 * by an integer variant. The private constructor is called only to build the two shared constants.
 * As a result, createComboBox and createInputField hand back the same object on every call. The
 * is-tests, ToString, eq and the hash all branch on variant alone.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputKind : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -584306082;
        
        /// <summary>
        /// Variant 0, returned by every createComboBox call.
        /// </summary>
        private static readonly InputKind CONST_COMBOBOX = new InputKind(0);
        
        /// <summary>
        /// Variant 1, returned by every createInputField call.
        /// </summary>
        private static readonly InputKind CONST_INPUTFIELD = new InputKind(1);
        
        private readonly int variant;
        
        private InputKind(int variant) : 
                base() {
            this.variant = variant;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/InputKind;")]
        public static InputKind createComboBox() {
            InputKind result = elmevio.ui.appLogic.mgrs.types.InputKind.CONST_COMBOBOX;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/InputKind;")]
        public static InputKind createInputField() {
            InputKind result = elmevio.ui.appLogic.mgrs.types.InputKind.CONST_INPUTFIELD;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()V")]
        public virtual void match() {
            // Only verifies that variant is one of the two known values and throws the error built
            // by Err.errM otherwise. Both matching branches are empty.
            if (this.isComboBox()) {
            } else if (this.isInputField()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Z")]
        public virtual bool isComboBox() {
            bool result = (this.variant == 0);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Z")]
        public virtual bool isInputField() {
            bool result = (this.variant == 1);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            string result;
            if (this.isComboBox()) {
                result = "comboBox";
            } else {
                if (this.isInputField()) {
                    result = "inputField";
                } else {
                    // Reached only if variant is neither 0 nor 1.
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputKind;)Z")]
        public virtual bool eq(InputKind obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else {
                // Compares variant numbers instead of references, so an instance copied through
                // MemberwiseClone still equals its source.
                result = (this.variant == obj.variant);
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            bool result = (obj is InputKind) && this.eq(((InputKind)(obj)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            // Example: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 =
            // 1523. Each is then XORed with TYPE_HASH, so the two kinds hash differently.
            int result = (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
