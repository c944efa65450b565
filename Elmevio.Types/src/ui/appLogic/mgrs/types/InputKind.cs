#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    /// <summary>
    /// Two-valued kind of input control. Variant 0 is a combo box and variant 1 is an input field.
    /// Instances compare by variant, not by reference.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputKind : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -584306082;
        
        private static readonly InputKind CONST_COMBOBOX = new InputKind(0);
        
        private static readonly InputKind CONST_INPUTFIELD = new InputKind(1);
        
        private readonly int variant;
        
        private InputKind(int variant) : 
                base() {
            this.variant = variant;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/InputKind;")]
        public static InputKind createComboBox() {
            // Returns the shared constant instead of allocating a new instance.
            InputKind result_0 = elmevio.ui.appLogic.mgrs.types.InputKind.CONST_COMBOBOX;
            return result_0;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/InputKind;")]
        public static InputKind createInputField() {
            InputKind result_1 = elmevio.ui.appLogic.mgrs.types.InputKind.CONST_INPUTFIELD;
            return result_1;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()V")]
        public virtual void match() {
            // Exhaustiveness check. It does nothing for the two known variants and throws for any
            // other variant value.
            if (this.isComboBox()) {
            } else if (this.isInputField()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Z")]
        public virtual bool isComboBox() {
            bool result_2 = (this.variant == 0);
            return result_2;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Z")]
        public virtual bool isInputField() {
            bool result_3 = (this.variant == 1);
            return result_3;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            string result_9;
            bool result_4 = this.isComboBox();
            if (result_4) {
                result_9 = "comboBox";
            } else {
                bool result_5 = this.isInputField();
                if (result_5) {
                    result_9 = "inputField";
                } else {
                    // Any variant other than 0 or 1 has no text form and throws.
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            return result_9;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputKind;)Z")]
        public virtual bool eq(InputKind obj) {
            bool result_10;
            bool result_7 = (obj == null);
            if (result_7) {
                result_10 = false;
            } else {
                // Only the variant matters, so two separate instances with the same variant are
                // equal.
                result_10 = (this.variant == obj.variant);
            }
            return result_10;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            bool result_11 = (obj is InputKind) && this.eq(((InputKind)(obj)));
            return result_11;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            // Computed on every call, with no cache field. Variant 0 gives 0*(-79)+1601 = 1601 and
            // variant 1 gives 1*(-78)+1601 = 1523. Each result is then XORed with TYPE_HASH.
            int result_12 = (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
            return result_12;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            object result_13 = base.MemberwiseClone();
            return result_13;
        }
    }
}
