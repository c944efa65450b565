/*
 * Names four warning sources (OdlSQL, Odl, InconsistentData and PdfGeneration) as an int tag on an
 * immutable object with no payload. Each create method returns one of four shared static
 * instances, and the constructor is private, so these four objects are the only ones the class
 * hands out. The is methods test the tag, and ToString, match, eq and GetHashCode all branch on
 * the tag or derive their result from it.
 */
namespace elmevio.log.types {
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;
    using elmevio.log.types;
    
    
    /// <summary> Warning Status Code.
    /// VARIANTER
    /// OdlSQL: genereret under parsning af elmevio.odl i forbindelse at genkendelse af SQL udtryk.
    /// Odl: genereret under parsning af elmevio.odl.
    /// InconsistentData: genereret af Data Assembler i forbindelse med check for konsistens.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class WarningMsgType : ImmObject {
        
        /// <summary>
        /// Mixed into every hash. There is no cache field, so GetHashCode recomputes from the tag
        /// on each call.
        /// </summary>
        private const int TYPE_HASH = -271175873;
        
        /// <summary>
        /// One shared instance for each variant, with tags 0 to 3. The create methods return these
        /// instead of building new objects.
        /// </summary>
        private static readonly WarningMsgType CONST_ODLSQL = new WarningMsgType(0);
        
        private static readonly WarningMsgType CONST_ODL = new WarningMsgType(1);
        
        private static readonly WarningMsgType CONST_INCONSISTENTDATA = new WarningMsgType(2);
        
        private static readonly WarningMsgType CONST_PDFGENERATION = new WarningMsgType(3);
        
        private readonly int variant;
        
        private WarningMsgType(int variant) {
            this.variant = variant;
        }
        
        public static WarningMsgType createOdlSQL() {
            WarningMsgType result = WarningMsgType.CONST_ODLSQL;
            return result;
        }
        
        public static WarningMsgType createOdl() {
            WarningMsgType result = WarningMsgType.CONST_ODL;
            return result;
        }
        
        public static WarningMsgType createInconsistentData() {
            WarningMsgType result = WarningMsgType.CONST_INCONSISTENTDATA;
            return result;
        }
        
        public static WarningMsgType createPdfGeneration() {
            WarningMsgType result = WarningMsgType.CONST_PDFGENERATION;
            return result;
        }
        
        /// <summary>
        /// Returns silently for tags 0 to 3 and throws Err.errM for any other value. The private
        /// constructor is called only with 0 to 3, so the throw guards against a tag outside that
        /// range.
        /// </summary>
        public virtual void match() {
            if (this.isOdlSQL()) {
                return;
            }
            if (this.isOdl()) {
                return;
            }
            if (this.isInconsistentData()) {
                return;
            }
            if (this.isPdfGeneration()) {
                return;
            }
            throw Err.errM(this);
        }
        
        public virtual bool isOdlSQL() {
            bool result = (this.variant == 0);
            return result;
        }
        
        public virtual bool isOdl() {
            bool result = (this.variant == 1);
            return result;
        }
        
        public virtual bool isInconsistentData() {
            bool result = (this.variant == 2);
            return result;
        }
        
        public virtual bool isPdfGeneration() {
            bool result = (this.variant == 3);
            return result;
        }
        
        /// <summary>
        /// Names start with a lowercase letter; for example, createPdfGeneration().ToString() gives
        /// pdfGeneration. An unknown tag throws SchemaException.err instead of returning null.
        /// </summary>
        public override string ToString() {
            string result = null;
            if (this.isOdlSQL()) {
                result = "odlSQL";
            }
            else if (this.isOdl()) {
                result = "odl";
            }
            else if (this.isInconsistentData()) {
                result = "inconsistentData";
            }
            else if (this.isPdfGeneration()) {
                result = "pdfGeneration";
            }
            else {
                throw SchemaException.err();
            }
            return result;
        }
        
        /// <summary>
        /// Compares only the tag, because matching tags are all that make two values equal.
        /// </summary>
        public virtual bool eq(WarningMsgType obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            result = (this.variant == obj.variant);
            return result;
        }
        
        public override bool Equals(object obj) {
            bool result = ((obj is WarningMsgType)
                        && this.eq(((WarningMsgType)(obj))));
            return result;
        }
        
        public override int GetHashCode() {
            // For example, OdlSQL gives (0*(0-79)+1601) ^ TYPE_HASH = 1601 ^ TYPE_HASH, and
            // PdfGeneration gives 3*(3-79)+1601 = 1373, then ^ TYPE_HASH. The four seeds 1601,
            // 1523, 1447 and 1373 differ, so the four hashes differ too.
            int h = (((this.variant * (this.variant - 79)) 
                        + 1601) 
                        ^ WarningMsgType.TYPE_HASH);
            return h;
        }

        /// <summary>
        /// A clone is a second object with the same tag. It equals the shared instance under eq,
        /// but not by reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
