/*
 * A tagged union that holds either an OddlValueParam (variant 0) or an OddlEntityDispExpr (variant
 * 1) in one untyped value field. createValue and createEntity fix the tag, and the mk helpers
 * first build the payload and then wrap it. asValue and asEntity each assert the matching tag
 * before casting the payload. Equality requires the same tag and payloads that are equal under
 * Equals. The cached hash mixes a number derived from the tag with the payload's hash.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OddlParam : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1142720176;
        
        private int hash;
        
        /// <summary>
        /// 0 for a value payload and 1 for an entity payload. It decides which of the casts in
        /// asValue and asEntity is valid.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Typed as object so that one field can carry either payload. Readers must go through the
        /// tag-checked accessors.
        /// </summary>
        private readonly object value;
        
        private OddlParam(int variant, object value) : 
                base() {
            this.hash = 0;
            // The check runs here, so both factories and both mk helpers inherit it. A null
            // payload is rejected before variant and value are assigned.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/OddlValueParam;)Lgenrap/ui/appLogic/mg" +
            "rs/types/OddlParam;")]
        public static OddlParam createValue(OddlValueParam value) {
            OddlParam result = new OddlParam(0, value);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/OddlEntityDispExpr;)Lgenrap/ui/appLogic" +
            "/mgrs/types/OddlParam;")]
        public static OddlParam createEntity(OddlEntityDispExpr value) {
            OddlParam result = new OddlParam(1, value);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/ValueArrayOption;I)Lgenrap/ui/appLogic/" +
            "mgrs/types/OddlParam;")]
        public static OddlParam mkValue(ValueArrayOption values, int currentValue) {
            // OddlValueParam.create runs first, so whatever it does with values and currentValue
            // happens before the wrapping.
            OddlParam result = elmevio.ui.appLogic.mgrs.types.OddlParam.createValue(OddlValueParam.create(values, currentValue));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/odl/intf/types/query/EntityRefOption;Lgenrap/odl/intf/types/qu" +
            "ery/ValueExpr;)Lgenrap/ui/appLogic/mgrs/types/OddlParam;")]
        public static OddlParam mkEntity(elmevio.odl.intf.types.query.EntityRefOption ero, elmevio.odl.intf.types.query.ValueExpr displExprOrNull) {
            // OddlEntityDispExpr.create rejects a null ero before this wraps it. displExprOrNull
            // may be null.
            OddlParam result = elmevio.ui.appLogic.mgrs.types.OddlParam.createEntity(OddlEntityDispExpr.create(ero, displExprOrNull));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Z")]
        public virtual bool isValue() {
            bool result = (this.variant == 0);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/OddlValueParam;")]
        public virtual OddlValueParam asValue() {
            // Asserts the tag before the cast below, so the cast is never attempted on the wrong
            // payload type through this method.
            schema.runtime.err.SchemaException.ensure(this.isValue());
            OddlValueParam result = ((OddlValueParam)(this.value));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Z")]
        public virtual bool isEntity() {
            bool result = (this.variant == 1);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Lgenrap/ui/appLogic/mgrs/types/OddlEntityDispExpr;")]
        public virtual OddlEntityDispExpr asEntity() {
            // Mirror of asValue: requires tag 1 before casting to OddlEntityDispExpr.
            schema.runtime.err.SchemaException.ensure(this.isEntity());
            OddlEntityDispExpr result = ((OddlEntityDispExpr)(this.value));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()V")]
        public virtual void match() {
            // Only verifies that the tag is 0 or 1 and throws the Err.errM error otherwise.
            if (this.isValue()) {
            } else if (this.isEntity()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()V")]
        public virtual void matchUnpack() {
            // Each branch fetches the payload through the accessor that matches the tag, so a tag
            // that disagrees with the payload's type would fail in that accessor's cast.
            if (this.isValue()) {
                elmevio.ui.appLogic.mgrs.types.OddlValueParam v0 = this.asValue();
                return ;
            } else {
                if (this.isEntity()) {
                    elmevio.ui.appLogic.mgrs.types.OddlEntityDispExpr v1 = this.asEntity();
                    return ;
                }
                throw ocean.common.Err.errM(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            string result;
            if (this.isValue()) {
                // Produces value(...) or entity(...), wrapping the payload's own text. For an
                // entity payload this is the {ero=..., displExpr=...} form.
                result = ("value(" + this.asValue()) + ")";
            } else {
                if (this.isEntity()) {
                    result = ("entity(" + this.asEntity()) + ")";
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/OddlParam;)Z")]
        public virtual bool eq(OddlParam obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else {
                if (this == obj) {
                    result = true;
                } else {
                    bool equal;
                    // Different tags are never equal, even before the payloads are looked at.
                    if (this.variant == obj.variant) {
                        // Payloads are compared through Equals. For an entity payload this is
                        // OddlEntityDispExpr's field-wise comparison.
                        equal = (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
                    } else {
                        equal = false;
                    }
                    result = equal;
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            bool result = (obj is OddlParam) && this.eq(((OddlParam)(obj)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            int result;
            if (this.hash == 0) {
                // Example: tag 0 starts h at 0*(0-79)+1601 = 1601 and tag 1 starts it at
                // 1*(1-79)+1601 = 1523, before the XOR with the payload hash.
                int h = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null) {
                    // A string payload would be hashed through StringImpl.hashCode, while both
                    // payload types take the plain GetHashCode branch.
                    h ^= ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value))) : this.value.GetHashCode());
                } else {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH, so the zero sentinel of the cache is
                // never stored.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            result = this.hash;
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
