/*
 * Holds a DoubleInput paired with a ValueKind, and InputChartRange uses three of these as its min,
 * max and unit parts. Instances come only from create, setValue and setKind, each of which rejects
 * a null argument before calling the private constructor, so value and kind are non-null in every
 * instance. Equality runs from Equals through eq to eqValue and then eqKind, each handing the
 * final decision to the part's own eq. GetHashCode mixes both parts' hashes into a cache field
 * that the first call fills. No call order is required once an instance exists.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    /// <summary>
    /// Immutable pair of a DoubleInput value and its ValueKind. Both are required, and the setters
    /// return new instances.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputChartValueRange : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seeds the hash mix and also stands in for a mix that comes out as 0, so the cache never
        /// stores 0 after it has been computed.
        /// </summary>
        private const int TYPE_HASH = -89148480;
        
        /// <summary>
        /// Lazily computed hash code, where 0 means "not yet computed".
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Never null after construction, because every path into the constructor checks it first.
        /// </summary>
        private readonly elmevio.ui.appLogic.dialog.types.DoubleInput value;
        
        private readonly ValueKind kind;
        
        /// <summary>
        /// The constructor checks nothing itself. Each caller validates the argument it supplies,
        /// and any other argument comes from an instance that already passed those checks.
        /// </summary>
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/dialog/types/DoubleInput;Lgenrap/ui/appLogic/mgrs/type" +
            "s/ValueKind;)V")]
        private InputChartValueRange(elmevio.ui.appLogic.dialog.types.DoubleInput value, ValueKind kind) : 
                base() {
            this.hash = 0;
            this.value = value;
            this.kind = kind;
        }
        
        /// <summary>
        /// The only public entry point besides the two setters. It gives a fresh instance with an
        /// empty hash cache.
        /// </summary>
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/dialog/types/DoubleInput;Lgenrap/ui/appLogic/mgrs/type" +
            "s/ValueKind;)Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;")]
        public static InputChartValueRange create(elmevio.ui.appLogic.dialog.types.DoubleInput value, ValueKind kind) {
            // A null value or kind fails here with a SchemaException. GetHashCode depends on both
            // being present.
            schema.runtime.err.SchemaException.ensure(value != null);
            schema.runtime.err.SchemaException.ensure(kind != null);
            InputChartValueRange result = new InputChartValueRange(value, kind);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/dialog/types/DoubleInput;")]
        public virtual elmevio.ui.appLogic.dialog.types.DoubleInput getValue() {
            elmevio.ui.appLogic.dialog.types.DoubleInput result = this.value;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/ValueKind;")]
        public virtual ValueKind getKind() {
            ValueKind result = this.kind;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/dialog/types/DoubleInput;)Lgenrap/ui/appLogic/mgrs/t" +
            "ypes/InputChartValueRange;")]
        public virtual InputChartValueRange setValue(elmevio.ui.appLogic.dialog.types.DoubleInput value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            // Only the value changes. The kind carries over, and the new instance starts with an
            // uncomputed hash.
            InputChartValueRange result = new InputChartValueRange(value, this.kind);
            return result;
        }
        
        /// <summary>
        /// Mirror of setValue: the kind is replaced and the value carries over. The receiver stays
        /// unchanged, so older references still see the old kind.
        /// </summary>
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/ValueKind;)Lgenrap/ui/appLogic/mgrs/types/" +
            "InputChartValueRange;")]
        public virtual InputChartValueRange setKind(ValueKind kind) {
            schema.runtime.err.SchemaException.ensure(kind != null);
            InputChartValueRange result = new InputChartValueRange(this.value, kind);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            // Null, or any object of another type, returns false without calling eq, so the null
            // branch in eq is reached only by direct callers.
            bool result = (obj is InputChartValueRange) && this.eq(((InputChartValueRange)(obj)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;)Z")]
        public virtual bool eq(InputChartValueRange obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else {
                // The same reference is equal at once and skips both part comparisons.
                if (this == obj) {
                    result = true;
                } else {
                    // The value is compared before the kind. A value mismatch skips the kind
                    // comparison.
                    result = elmevio.ui.appLogic.mgrs.types.InputChartValueRange.eqValue(this, obj) && elmevio.ui.appLogic.mgrs.types.InputChartValueRange.eqKind(this, obj);
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;Lgenrap/ui/appLogi" +
            "c/mgrs/types/InputChartValueRange;)Z")]
        private static bool eqValue(InputChartValueRange o1, InputChartValueRange o2) {
            bool result;
            elmevio.ui.appLogic.dialog.types.DoubleInput v1 = o1.getValue();
            elmevio.ui.appLogic.dialog.types.DoubleInput v2 = o2.getValue();
            // Null matches only null. Otherwise DoubleInput.eq decides.
            if (v1 == null) {
                result = (v2 == null);
            } else {
                result = ((v2 != null) && v1.eq(v2));
            }
            return result;
        }
        
        /// <summary>
        /// Uses the same null rule as eqValue, and ValueKind.eq decides when both kinds are
        /// present.
        /// </summary>
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputChartValueRange;Lgenrap/ui/appLogi" +
            "c/mgrs/types/InputChartValueRange;)Z")]
        private static bool eqKind(InputChartValueRange o1, InputChartValueRange o2) {
            bool result;
            ValueKind v1 = o1.getKind();
            ValueKind v2 = o2.getKind();
            if (v1 == null) {
                result = (v2 == null);
            } else {
                result = ((v2 != null) && v1.eq(v2));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            // Output looks like "{value=..., kind=...}".
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("value=");
            // StringBuffer.append(object) prints each part through its ToString, so the output
            // text changes whenever DoubleInput or ValueKind change their text form.
            sb.append(((object)(this.getValue())));
            sb.append(", ");
            sb.append("kind=");
            sb.append(((object)(this.getKind())));
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            int result;
            // Computed only on the first call. The readonly fields keep the cached value valid.
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Each part's hash gets its own offset before the XOR. The addition wraps silently
                // on overflow in the default unchecked context, and the parts are dereferenced
                // without checks because the factories keep them non-null.
                h ^= this.value.GetHashCode() + -1593319903;
                h ^= this.kind.GetHashCode() + -605906716;
                // A zero result is stored as TYPE_HASH so that 0 can keep meaning "not computed".
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            // Every later call returns the cached value without touching value or kind. This stays
            // correct only because both fields are readonly and the parts are not replaced.
            result = this.hash;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy: value, kind and the cached hash are shared with the original.
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
