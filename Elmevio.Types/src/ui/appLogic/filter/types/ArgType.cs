#pragma warning disable 1591

namespace elmevio.ui.appLogic.filter.types {
    
    
    /// <summary>
    /// Variant/union class ArgType.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgType : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private const int TYPE_HASH = 919665296;
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private int hash;
        
        /// <summary>
        /// ArgType - member field
        /// </summary>
        private static readonly ArgType CONST_MONTH = new ArgType(1);
        
        /// <summary>
        /// ArgType - member field
        /// </summary>
        private static readonly ArgType CONST_YEAR = new ArgType(2);
        
        /// <summary>
        /// ArgType - member field
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// ArgType - member field
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// ArgType.ArgType - class constructor
        /// </summary>
        private ArgType(int variant) {
            // Month (tag 1) and year (tag 2) are built with this constructor and hold no value. A
            // null value is a normal state here, and eq and GetHashCode handle it.
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// ArgType.ArgType - class constructor
        /// </summary>
        private ArgType(int variant, object value) {
            this.hash = 0;
            // The dataType variant (tag 0) must carry a non-null DataType.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// ArgType.createDataType - Factory method
        /// </summary>
        public static ArgType createDataType(elmevio.odl.intf.types.datatypes.DataType value) {
            ArgType result = new ArgType(0, value);
            return result;
        }
        
        /// <summary>
        /// ArgType.createMonth - Factory method
        /// </summary>
        public static ArgType createMonth() {
            // This returns the shared static instance rather than a new one, so every call gives
            // the same reference.
            ArgType result = elmevio.ui.appLogic.filter.types.ArgType.CONST_MONTH;
            return result;
        }
        
        /// <summary>
        /// ArgType.createYear - Factory method
        /// </summary>
        public static ArgType createYear() {
            ArgType result = elmevio.ui.appLogic.filter.types.ArgType.CONST_YEAR;
            return result;
        }
        
        /// <summary>
        /// ArgType.isDataType - Variant access - isDataType
        /// </summary>
        public virtual bool isDataType() {
            bool result = (this.variant == 0);
            return result;
        }
        
        /// <summary>
        /// ArgType.asDataType - Variant access - asDataType
        /// </summary>
        public virtual elmevio.odl.intf.types.datatypes.DataType asDataType() {
            schema.runtime.err.SchemaException.ensure(this.isDataType());
            elmevio.odl.intf.types.datatypes.DataType result = ((elmevio.odl.intf.types.datatypes.DataType)(this.value));
            return result;
        }
        
        /// <summary>
        /// ArgType.isMonth - Variant access - isMonth
        /// </summary>
        public virtual bool isMonth() {
            bool result = (this.variant == 1);
            return result;
        }
        
        /// <summary>
        /// ArgType.isYear - Variant access - isYear
        /// </summary>
        public virtual bool isYear() {
            bool result = (this.variant == 2);
            return result;
        }
        
        /// <summary>
        /// ArgType.match - Variant access - match
        /// </summary>
        public virtual void match() {
            if (isDataType()) {
                return;
            }

            if (isMonth()) {
                return;
            }

            if (isYear()) {
                return;
            }

            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// ArgType.matchUnpack - Variant access - matchUnpack
        /// </summary>
        public virtual void matchUnpack() {
            // Only dataType has a payload. The empty month and year branches still keep those tags
            // away from the errM throw.
            if (isDataType()) {
                this.asDataType();
            }
            else {
                if (isMonth()) {
                }
                else {
                    if (isYear()) {
                    }
                    else {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// ArgType.ToString - Variant access - ADT string conversion
        /// </summary>
        public override string ToString() {
            string result;
            if (this.isDataType()) {
                result = (("dataType(" 
                            + (this.asDataType() + ")")));
            }
            else {
                if (this.isMonth()) {
                    result = "month";
                }
                else {
                    if (this.isYear()) {
                        result = "year";
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// ArgType.eq - Variant access - Abstract data type equality
        /// </summary>
        public virtual bool eq(ArgType obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    // For month and year both values are null, so equality reduces to comparing
                    // tags.
                    result = (this.variant == obj.variant 
                                && ((this.value == null) 
                                    ? (obj.value == null) 
                                    : ((obj.value != null) && this.value.Equals(obj.value))));
                }
            }
            return result;
        }
        
        /// <summary>
        /// ArgType.equals - Variant access - Abstract data type equality
        /// </summary>
        public override bool Equals(object obj) {
            bool result = ((obj is ArgType) 
                        && this.eq(((ArgType)(obj))));
            return result;
        }
        
        /// <summary>
        /// ArgType.hashCode - Variant access - Abstract data type hash
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The tag-based seed is 1601 for dataType, 1523 for month and 1447 for year.
                int code = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    object obj = this.value;
                    code = (code ^ (!(obj is string) 
                                    ? obj.GetHashCode()
                                    : com.ms.vjsharp.lang.StringImpl.hashCode(((string)(obj)))));
                }
                else {
                    // Value-less variants mix in TYPE_HASH. Month and year still hash differently
                    // because their seeds differ.
                    code = (code ^ TYPE_HASH);
                }
                // A zero result is replaced by TYPE_HASH, because 0 is the not-computed marker.
                this.hash = ((code != 0) 
                            ? code
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// ArgType.clone() - shallow copy of immutable value
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
