/*
 * Represents a log message kind as a tagged union with an int tag and three variants: error with
 * no payload, info carrying an InfoMsgType, and warning carrying a WarningMsgType. Callers test
 * the tag with isError, isInfo or isWarning before calling asInfo or asWarning, because those
 * accessors check the tag and fail on a mismatch. Error is one shared instance, while info and
 * warning build a new object on each call. Comparisons must therefore use Equals or eq rather than
 * reference equality.
 */
namespace elmevio.log.types {
    using System;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;
    using elmevio.log.types;
    
    
    /// <summary> Log message type.
    /// VARIANTER
    /// error: ikke kurerbar fejl, fatal
    /// info: ikke fejl, informativ information
    /// warning: kurerbar fejl
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MsgType : ImmObject {
        
        private const int TYPE_HASH = -1286563269;
        
        private int hash;
        
        /// <summary>
        /// Shared error instance built with the one-argument constructor, so its payload is null.
        /// </summary>
        private static readonly MsgType CONST_ERROR = new MsgType(0);
        
        /// <summary>
        /// Tag values: 0 for error, 1 for info, 2 for warning. The create methods and the is
        /// methods use these same numbers.
        /// </summary>
        private readonly int variant;
        
        private readonly object value;
        
        private MsgType(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Payload constructor. The ensure rejects a null value, so createInfo(null) or
        /// createWarning(null) fails here.
        /// </summary>
        private MsgType(int variant, object value) {
            this.hash = 0;
            {
            }
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static MsgType createError() {
            MsgType result = MsgType.CONST_ERROR;
            return result;
        }
        
        public static MsgType createInfo(InfoMsgType value) {
            MsgType result = new MsgType(1, ((object)value));
            return result;
        }
        
        public static MsgType createWarning(WarningMsgType value) {
            MsgType result = new MsgType(2, ((object)value));
            return result;
        }
        
        public virtual bool isError() {
            bool result = (this.variant == 0);
            return result;
        }
        
        public virtual bool isInfo() {
            bool result = (this.variant == 1);
            return result;
        }
        
        /// <summary>
        /// Fails through ensure unless the tag is 1, then casts the stored payload back to
        /// InfoMsgType.
        /// </summary>
        public virtual InfoMsgType asInfo() {
            SchemaException.ensure(this.isInfo());
            InfoMsgType result = ((InfoMsgType)(this.value));
            return result;
        }
        
        public virtual bool isWarning() {
            bool result = (this.variant == 2);
            return result;
        }
        
        public virtual WarningMsgType asWarning() {
            SchemaException.ensure(this.isWarning());
            WarningMsgType result = ((WarningMsgType)(this.value));
            return result;
        }
        
        /// <summary>
        /// Returns for each of the three known tags and throws Err.errM for any other tag value.
        /// </summary>
        public virtual void match() {
            if (this.isError()) {
                return;
            }
            if (this.isInfo()) {
                return;
            }
            if (this.isWarning()) {
                return;
            }
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Like match, but also calls the accessor for info and warning, so the tag is checked and
        /// the payload is cast. The unpacked value is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isError()) {
                return;
            }
            if (this.isInfo()) {
                this.asInfo();
                return;
            }
            if (this.isWarning()) {
                this.asWarning();
                return;
            }
            throw Err.errM(this);
        }
        
        public override string ToString() {
            string result = null;
            if (this.isError()) {
                result = "error";
            }
            else if (this.isInfo()) {
                // The payload is concatenated into the string, so its own ToString supplies the
                // text inside the parentheses.
                result = (("info(" + this.asInfo()) 
                            + ")");
            }
            else if (this.isWarning()) {
                result = (("warning(" + this.asWarning()) 
                            + ")");
            }
            else {
                throw SchemaException.err();
            }
            return result;
        }
        
        public virtual bool eq(MsgType obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            if ((((object)(this)) == ((object)(obj)))) {
                return true;
            }
            // Equal when the tags match and either both payloads are null (the error case) or both
            // are non-null and the payload type's Equals agrees.
            result = ((this.variant == obj.variant)
                        && (((this.value == null)
                        && (obj.value == null))
                        || ((((this.value != null)
                        && (obj.value != null))
                        && this.value.Equals(obj.value)))));
            return result;
        }
        
        public override bool Equals(object obj) {
            bool result = ((obj is MsgType)
                        && this.eq(((MsgType)(obj))));
            return result;
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Seed derived from the tag: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523,
                // and tag 2 gives 2*(2-79)+1601 = 1447.
                int h = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    int h0 = h;
                    object obj = this.value;
                    // A string payload is hashed with StringImpl.hashCode. Any other payload uses
                    // its own GetHashCode.
                    if ((obj is string)) {
                        h = (h0 ^ StringImpl.hashCode(((string)(obj))));
                    }
                    else {
                        h = (h0 ^ obj.GetHashCode());
                    }
                }
                else {
                    // No payload, which is the error variant: TYPE_HASH is mixed in instead,
                    // giving 1601 ^ TYPE_HASH.
                    h = (h ^ MsgType.TYPE_HASH);
                }
                // A 0 result is swapped for TYPE_HASH, so the cached value never reads as
                // uncomputed.
                this.hash = ((h != 0) ? h : MsgType.TYPE_HASH);
            }
            int result = this.hash;
            return result;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
