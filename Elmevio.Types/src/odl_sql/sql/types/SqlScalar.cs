/*
 * Holds one SQL column value as an immutable pair: a string that may be null, and a flag telling
 * whether that value is a string. create and the two setters each return a new instance, and none
 * of them refuses a null value, so null is a valid state that tryGetValue hands back as is.
 * Equality compares the text with StringImpl.equals, where null equals only null, and then
 * compares the flag. The hash mixes both, is computed on first use, and is then cached.
 */
namespace elmevio.odl_sql.sql.types {
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SqlScalar : ImmObject {
        private const int TYPE_HASH = -788998342;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed; only GetHashCode writes it.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// May be null; no constructor or factory rejects a null.
        /// </summary>
        private readonly string value;
        
        private readonly bool isString;
        
        private SqlScalar(string value, bool isString) : 
                base() {
            this.hash = 0;
            this.value = value;
            this.isString = isString;
        }
        
        /// <summary>
        /// The ensure(true) call always passes, so every value, null included, and either flag are
        /// accepted.
        /// </summary>
        public static SqlScalar create(string valueOrNull, bool isString) {
            SchemaException.ensure(true);
            SqlScalar createResult = new SqlScalar(valueOrNull, isString);
            return createResult;
        }
        
        public virtual string tryGetValue() {
            string fieldresult = this.value;
            return fieldresult;
        }
        
        public virtual bool getIsString() {
            bool fieldresult = this.isString;
            return fieldresult;
        }
        
        /// <summary>
        /// Keeps the current flag and swaps only the text, null included, in a new instance.
        /// </summary>
        public virtual SqlScalar setValue(string valueOrNull) {
            SqlScalar setValueResult = new SqlScalar(valueOrNull, this.isString);
            return setValueResult;
        }
        
        /// <summary>
        /// Keeps the current text and swaps only the flag in a new instance.
        /// </summary>
        public virtual SqlScalar setIsString(bool isString) {
            SchemaException.ensure(true);
            SqlScalar setIsStringResult = new SqlScalar(this.value, isString);
            return setIsStringResult;
        }
        
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SqlScalar) 
                        && this.eq(((SqlScalar)(obj))))) {
                p2 = 1;
            }
            else {
                p2 = 0;
            }
            bool p1EqualsResult = (p2 != 0);
            return p1EqualsResult;
        }
        
        /// <summary>
        /// The same reference returns true straight away; otherwise the text is compared first and
        /// then the flag. A null argument gives false.
        /// </summary>
        public virtual bool eq(SqlScalar obj) {
            bool eqResult;
            if ((obj == null)) {
                eqResult = false;
            }
            else {
                if (((object)(this) == ((object)(obj)))) {
                    return true;
                }
                bool p2;
                if (((SqlScalar.eqValue(this, obj) 
                            && SqlScalar.eqIsString(this, 
                                obj)))) {
                    p2 = true;
                }
                else {
                    p2 = false;
                }
                eqResult = p2;
            }
            return eqResult;
        }
        
        /// <summary>
        /// Both null counts as equal and one null as unequal; otherwise StringImpl.equals compares
        /// the two strings.
        /// </summary>
        private static bool eqValue(SqlScalar o1, SqlScalar o2) {
            string v1 = o1.tryGetValue();
            string v2 = o2.tryGetValue();
            bool p2;
            if (((v1 == null) 
                        && (v2 == null))) {
                p2 = true;
            }
            else {
                bool p3;
                if (((v1 != null) 
                            && (v2 != null))) {
                    p3 = StringImpl.equals(v1, v2);
                }
                else {
                    p3 = false;
                }
                p2 = p3;
            }
            bool eqValueResult = p2;
            return eqValueResult;
        }
        
        private static bool eqIsString(SqlScalar o1, SqlScalar o2) {
            bool v1 = o1.getIsString();
            bool v2 = o2.getIsString();
            bool eqIsStringResult = (v1 == v2);
            return eqIsStringResult;
        }
        
        /// <summary>
        /// Produces {value=&lt;text&gt;, isString=&lt;flag&gt;} in the field order used by eq and
        /// GetHashCode.
        /// </summary>
        public override string ToString() {
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("value=");
            buff.append(this.tryGetValue());
            buff.append(", ");
            buff.append("isString=");
            buff.append(this.getIsString());
            buff.append("}");
            string toStringResult = buff.ToString();
            return toStringResult;
        }
        
        public override int GetHashCode() {
            int hashResult;
            if ((this.hash == 0)) {
                int hash = SqlScalar.TYPE_HASH;
                // A null value contributes only the fixed offset; a non-null value adds
                // StringImpl.hashCode of the text to that offset before the XOR.
                hash = (hash ^ ((this.value != null) 
                            ? (StringImpl.hashCode(this.value) + -1593319903)
                            : -1593319903));
                // The flag contributes one of two different constants, so two scalars with the
                // same text but different isString values get different hashes.
                hash = (hash ^ (this.isString 
                                ? -1717336277
                                : 1717336276));
                // A zero result is replaced by TYPE_HASH so that the zero sentinel in hash keeps
                // meaning not yet computed.
                this.hash = ((hash != 0) 
                                ? hash
                                : SqlScalar.TYPE_HASH);
            }
            hashResult = this.hash;
            return hashResult;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
