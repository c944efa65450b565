/*
 * Represents four argument cases as a tagged union. Tag 0 is a value list carrying a
 * DataValueArray, and tags 1, 2 and 3 (value, param, expresion) carry nothing. The payload-free
 * cases are three static singletons built once through the one-argument constructor, so their
 * factories return the same instance every time. Only the value-list case allocates, and its
 * payload is read back with asValueList after a tag check. Equality, hashing and text all branch
 * on the tag, and the hash is cached after first use.
 */
#pragma warning disable 1591

namespace elmevio.ui.appLogic.filter.types {
    
    
    /// <summary>
    /// Variant/union class ArgumentKind.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgumentKind : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private const int TYPE_HASH = 716618769;
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private int hash;
        
        /// <summary>
        /// ArgumentKind - member field
        /// </summary>
        private static readonly ArgumentKind CONST_VALUE = new ArgumentKind(1);
        
        /// <summary>
        /// ArgumentKind - member field
        /// </summary>
        private static readonly ArgumentKind CONST_PARAM = new ArgumentKind(2);
        
        /// <summary>
        /// ArgumentKind - member field
        /// </summary>
        private static readonly ArgumentKind CONST_EXPRESION = new ArgumentKind(3);
        
        /// <summary>
        /// ArgumentKind - member field
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// ArgumentKind - member field
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// ArgumentKind.ArgumentKind - class constructor
        /// </summary>
        private ArgumentKind(int variant) {
            // Used only for the three singleton constants. value stays null, which eq and
            // GetHashCode treat as the no-payload case.
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// ArgumentKind.ArgumentKind - class constructor
        /// </summary>
        private ArgumentKind(int variant, object value) {
            this.hash = 0;
            // The payload constructor refuses null, so a null value field appears only on the
            // payload-free tags.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// ArgumentKind.createValueList - Factory method
        /// </summary>
        public static ArgumentKind createValueList(elmevio.odl.intf.types.datatypes.DataValueArray value) {
            // Each call makes a new instance. Two value lists are equal only if their tags match
            // and their arrays are equal under DataValueArray.Equals.
            ArgumentKind result = new ArgumentKind(0, value);
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.createValue - Factory method
        /// </summary>
        public static ArgumentKind createValue() {
            // Returns the shared CONST_VALUE instance without allocating, so every caller sees the
            // same object and its cached hash.
            ArgumentKind result = elmevio.ui.appLogic.filter.types.ArgumentKind.CONST_VALUE;
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.createParam - Factory method
        /// </summary>
        public static ArgumentKind createParam() {
            // Shared CONST_PARAM instance with tag 2.
            ArgumentKind result = elmevio.ui.appLogic.filter.types.ArgumentKind.CONST_PARAM;
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.createExpresion - Factory method
        /// </summary>
        public static ArgumentKind createExpresion() {
            // Shared CONST_EXPRESION instance with tag 3.
            ArgumentKind result = elmevio.ui.appLogic.filter.types.ArgumentKind.CONST_EXPRESION;
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.isValueList - Variant access - isValueList
        /// </summary>
        public virtual bool isValueList() {
            bool result = (this.variant == 0);
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.asValueList - Variant access - asValueList
        /// </summary>
        public virtual elmevio.odl.intf.types.datatypes.DataValueArray asValueList() {
            // The tag is checked before the cast, so calling this on value, param or expresion
            // fails the ensure rather than returning a null array.
            schema.runtime.err.SchemaException.ensure(this.isValueList());
            elmevio.odl.intf.types.datatypes.DataValueArray result = ((elmevio.odl.intf.types.datatypes.DataValueArray)(this.value));
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.isValue - Variant access - isValue
        /// </summary>
        public virtual bool isValue() {
            bool result = (this.variant == 1);
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.isParam - Variant access - isParam
        /// </summary>
        public virtual bool isParam() {
            bool result = (this.variant == 2);
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.isExpresion - Variant access - isExpresion
        /// </summary>
        public virtual bool isExpresion() {
            bool result = (this.variant == 3);
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.match - Variant access - match
        /// </summary>
        public virtual void match() {
            // Each known tag returns at once. Tags come only from the four factories (0 for value
            // lists, 1 to 3 for the constants), so the throw is reached only if a tag is added
            // without a branch here.
            if (isValueList()) {
                return;
            }

            if (isValue()) {
                return;
            }

            if (isParam()) {
                return;
            }

            if (isExpresion()) {
                return;
            }

            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// ArgumentKind.matchUnpack - Variant access - matchUnpack
        /// </summary>
        public virtual void matchUnpack() {
            // Only the value-list case has a payload to unpack. The three other branches are
            // empty, and an unknown tag throws.
            if (isValueList()) {
                this.asValueList();
            }
            else {
                if (isValue()) {
                }
                else {
                    if (isParam()) {
                    }
                    else {
                        if (isExpresion()) {
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// ArgumentKind.ToString - Variant access - ADT string conversion
        /// </summary>
        public override string ToString() {
            string result;
            // Only the value-list case includes payload text, as valueList(...). The other tags
            // print as fixed words.
            if (this.isValueList()) {
                result = (("valueList(" 
                            + (this.asValueList() + ")")));
            }
            else {
                if (this.isValue()) {
                    result = "value";
                }
                else {
                    if (this.isParam()) {
                        result = "param";
                    }
                    else {
                        if (this.isExpresion()) {
                            result = "expresion";
                        }
                        else {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.eq - Variant access - Abstract data type equality
        /// </summary>
        public virtual bool eq(ArgumentKind obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                // For the singletons, two references to the same case are the same object, so this
                // check alone returns true for them.
                if ((this == obj)) {
                    result = true;
                }
                else {
                    // A tag mismatch returns false before the payload is examined. For two
                    // payload-free nodes with the same tag, both values are null, which also
                    // counts as equal.
                    result = (this.variant == obj.variant 
                                && ((this.value == null) 
                                    ? (obj.value == null) 
                                    : ((obj.value != null) && this.value.Equals(obj.value))));
                }
            }
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.equals - Variant access - Abstract data type equality
        /// </summary>
        public override bool Equals(object obj) {
            // Non-ArgumentKind objects and null give false before eq is called.
            bool result = ((obj is ArgumentKind) 
                        && this.eq(((ArgumentKind)(obj))));
            return result;
        }
        
        /// <summary>
        /// ArgumentKind.hashCode - Variant access - Abstract data type hash
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The base from the tag is variant*(variant-79)+1601: 1601 for valueList, 1523 for
                // value, 1447 for param, and 3*(-76)+1601 = 1373 for expresion.
                int code = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    object obj = this.value;
                    // The array's hash is XORed into the base. A string payload would be hashed
                    // with StringImpl.hashCode.
                    code = (code ^ (!(obj is string) 
                                    ? obj.GetHashCode()
                                    : com.ms.vjsharp.lang.StringImpl.hashCode(((string)(obj)))));
                }
                else {
                    // Payload-free tags XOR their base with the same TYPE_HASH, and their bases
                    // differ, so the three singletons get distinct hashes that depend on the tag
                    // alone.
                    code = (code ^ TYPE_HASH);
                }
                // A combined value of 0 is replaced by TYPE_HASH (716618769), so the cache never
                // holds zero after the first call.
                this.hash = ((code != 0) 
                            ? code
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// ArgumentKind.clone() - shallow copy of immutable value
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The copy made by base.MemberwiseClone shares the tag, the payload reference and the
            // cached hash. A copy of a singleton is a separate object, so for it eq's reference
            // shortcut does not apply.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
