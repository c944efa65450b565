/*
 * Enumeration of nine argument kinds, each backed by a shared instance with a variant number from
 * 0 to 8 that is built once in a static field. The createX factories return those shared
 * instances, the isX tests read the variant, and match, ToString and the hash all derive from it.
 * Because the constructor is private, no other variant can be made from outside the class, and
 * equality compares variants only.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgType : ImmObject {
        /// <summary>
        /// Variant numbers follow this order, from expr at 0 through dataSet at 8. match, ToString
        /// and each isX test rely on the same numbering, so adding a kind means updating all of
        /// them.
        /// </summary>
        private static readonly ArgType CONST_EXPR = new ArgType(0);
        private static readonly ArgType CONST_INTEGER = new ArgType(1);
        private static readonly ArgType CONST_BOOL = new ArgType(2);
        private static readonly ArgType CONST_DECIMAL = new ArgType(3);
        private static readonly ArgType CONST_STRING = new ArgType(4);
        private static readonly ArgType CONST_DATETIME = new ArgType(5);
        private static readonly ArgType CONST_LISTING = new ArgType(6);
        private static readonly ArgType CONST_FIELD = new ArgType(7);
        private static readonly ArgType CONST_DATASET = new ArgType(8);
        private readonly int variant;
        private const int TYPE_HASH = 919665296;
        private ArgType(int variant) {
            this.variant = variant;
        }
        public static ArgType createExpr() {
            ArgType result = CONST_EXPR;
            return result;
        }
        public static ArgType createInteger() {
            ArgType result = CONST_INTEGER;
            return result;
        }
        public static ArgType createBool() {
            ArgType result = CONST_BOOL;
            return result;
        }
        public static ArgType createDecimal() {
            ArgType result = CONST_DECIMAL;
            return result;
        }
        public static ArgType createString() {
            ArgType result = CONST_STRING;
            return result;
        }
        public static ArgType createDatetime() {
            ArgType result = CONST_DATETIME;
            return result;
        }
        public static ArgType createListing() {
            ArgType result = CONST_LISTING;
            return result;
        }
        public static ArgType createField() {
            ArgType result = CONST_FIELD;
            return result;
        }
        public static ArgType createDataSet() {
            ArgType result = CONST_DATASET;
            return result;
        }
        /// <summary>
        /// Throws for any variant outside 0 to 8. All nine isX tests are checked in one condition.
        /// </summary>
        public virtual void match() {
            if (!(isExpr() || isInteger() || isBool() || isDecimal() || isString() || isDatetime() || isListing() || isField() || isDataSet())) {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Goes through an int flag but gives the same result as variant == 0.
        /// </summary>
        public virtual bool isExpr() {
            int expr;
            if (variant == 0) {
                expr = 1;
            } else {
                expr = 0;
            }
            bool result = expr != 0;
            return result;
        }
        public virtual bool isInteger() {
            bool result = variant == 1;
            return result;
        }
        public virtual bool isBool() {
            bool result = variant == 2;
            return result;
        }
        public virtual bool isDecimal() {
            bool result = variant == 3;
            return result;
        }
        public virtual bool isString() {
            bool result = variant == 4;
            return result;
        }
        public virtual bool isDatetime() {
            bool result = variant == 5;
            return result;
        }
        public virtual bool isListing() {
            bool result = variant == 6;
            return result;
        }
        public virtual bool isField() {
            bool result = variant == 7;
            return result;
        }
        public virtual bool isDataSet() {
            bool result = variant == 8;
            return result;
        }
        /// <summary>
        /// Maps each variant to its name, with dataSet keeping its capital S. An unknown variant
        /// throws rather than returning a default.
        /// </summary>
        public override string ToString() {
            string result;
            if (isExpr()) {
                result = "expr";
            } else if (isInteger()) {
                result = "integer";
            } else if (isBool()) {
                result = "bool";
            } else if (isDecimal()) {
                result = "decimal";
            } else if (isString()) {
                result = "string";
            } else if (isDatetime()) {
                result = "datetime";
            } else if (isListing()) {
                result = "listing";
            } else if (isField()) {
                result = "field";
            } else if (isDataSet()) {
                result = "dataSet";
            } else {
                throw SchemaException.err();
            }
            return result;
        }
        /// <summary>
        /// Compares variants, not references, so a copy made by MemberwiseClone still equals the
        /// shared instance.
        /// </summary>
        public virtual bool eq(ArgType obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else {
                result = variant == obj.variant;
            }
            return result;
        }
        public override bool Equals(object obj) {
            int equal;
            if (obj is ArgType && eq((ArgType) obj)) {
                equal = 1;
            } else {
                equal = 0;
            }
            bool result = equal != 0;
            return result;
        }
        /// <summary>
        /// C# binds + before ^, so this is (variant * (variant - 79) + 1601) ^ TYPE_HASH. Before
        /// the XOR, variant 0 gives 1601, variant 1 gives 1523, and variant 8 gives 8 * -71 + 1601
        /// = 1033. The polynomial falls steadily over 0 to 8, so all nine kinds get distinct
        /// hashes.
        /// </summary>
        public override int GetHashCode() {
            int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
