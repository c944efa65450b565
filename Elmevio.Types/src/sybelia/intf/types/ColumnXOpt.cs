/*
 * Optional long value. Variant 0 wraps a long boxed as java.lang.Long, and variant 1 is the single
 * shared none instance. Callers test the case with isX or isNone and read the number with asX,
 * which requires the X case. Equality compares the variant and the boxed value. The hash is cached
 * after the first call and mixes the variant with the value's hash.
 */
using System;

namespace elmevio.sybelia.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColumnXOpt : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -111916111
        ;
        private int hash = 0;
        /// <summary>
        /// The only none instance: createNone always returns it, while createX allocates a new
        /// object on each call.
        /// </summary>
        private static readonly elmevio.sybelia.intf.types.ColumnXOpt CONST_NONE = new ColumnXOpt(1);
        private readonly int variant;
        private readonly System.Object value;
        private ColumnXOpt(int variant) {
            this.variant = variant;
            value = null;
        }
        
        /// <summary>
        /// Used only for the X case; a null payload fails the ensure check.
        /// </summary>
        private ColumnXOpt(int variant, System.Object value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static elmevio.sybelia.intf.types.ColumnXOpt createX(long value) {
            return new elmevio.sybelia.intf.types.ColumnXOpt(0, new java.lang.Long(value));
        }
        
        public static elmevio.sybelia.intf.types.ColumnXOpt createNone() {
            return elmevio.sybelia.intf.types.ColumnXOpt.CONST_NONE;
        }
        
        public virtual bool isX() {{ return 0 == variant; }}
        
        /// <summary>
        /// On the none case this fails the ensure check instead of returning a default.
        /// </summary>
        public virtual long asX() {
            schema.runtime.err.SchemaException.ensure(isX());
            return ((java.lang.Long)value).longValue();
        }
        
        public virtual bool isNone() {{ return variant == 1; }}
        
        public virtual void match() {
            if (!isX() && !isNone())
                throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// For X it runs asX, which performs the cast of the stored value, and discards the number.
        /// For none it does nothing, and any other variant throws.
        /// </summary>
        public virtual void matchUnpack() {
            if (isX())
                asX();
            else if (!isNone())
                throw ocean.common.Err.errM(this);
        }
        
        public override System.String ToString() {
            // For an X holding 42 this yields x(42).
            if (isX())
                return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("x(").append(asX()).ToString()).append(")").ToString();
            else if (isNone())
                return "none";
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(ColumnXOpt obj) {
            if (obj == null)
                return false;
            if (obj == this)
                return true;
            // Payloads are compared with Equals, so two separate results of createX(5) are equal.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return obj is ColumnXOpt && eq((ColumnXOpt)obj);
        }
        
        public override int GetHashCode() {
            int r;
            if (hash == 0) {
                // Variant 0 gives 1601 and variant 1 gives 1 * (1 - 79) + 1601 = 1523. X then XORs
                // in the Long's hash, and none XORs in TYPE_HASH.
                r = variant * (variant - 79) + 1601;
                if (value != null) {
                    System.Object x = value;
                    r ^= x is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)x) : x.GetHashCode();
                }
                else
                    r ^= TYPE_HASH;
                hash = (r != 0) ? r : TYPE_HASH;
            }
            return hash;
        }
        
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
