/*
 * Represents the outcome of a SQL query as one immutable object that holds exactly one of three
 * cases: a connection error with no payload, a SQL error with a SqlErrorInfo, or a data result
 * with a SqlRowset. The case is an integer tag (0, 1 or 2) set by one of three static factories.
 * The payload is kept in an untyped field, and the as-accessors cast it back only after checking
 * the tag. Callers test isConnectionError, isSqlError or isData before calling asSqlError or
 * asData, because each accessor passes its tag test to SchemaException.ensure. Equality compares
 * both tag and payload, and the hash code is computed on first use and then cached.
 */
namespace elmevio.odl_sql.sql.types {
    using System;
    using elmevio.odl.intf.types.datatypes;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLQueryResult : ImmObject {
        /// <summary>
        /// Mixed into the hash when there is no payload, and stored as the cached hash whenever the
        /// computed value comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 282215543;
        
        /// <summary>
        /// Cached hash code, where zero means not yet computed; it is the only field written after
        /// construction, and only GetHashCode writes it.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Single shared instance for the connection-error case, so every createConnectionError
        /// call returns the same reference and allocates nothing.
        /// </summary>
        private static readonly SQLQueryResult CONST_CONNECTIONERROR = new SQLQueryResult(0);
        
        /// <summary>
        /// Case tag: 0 is connection error, 1 is SQL error, 2 is data; the private constructors are
        /// only called with these values, from the factories below.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload: a SqlErrorInfo for tag 1, a SqlRowset for tag 2, and null for tag 0.
        /// </summary>
        private readonly object value;
        
        private SQLQueryResult(int variant) : 
                base() {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private SQLQueryResult(int variant, object value) : 
                base() {
            this.hash = 0;
            // The payload-carrying cases need a non-null value; a null is reported to
            // SchemaException.ensure as a failed check before any field is set.
            if ((value == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            this.variant = variant;
            this.value = value;
        }
        
        public static SQLQueryResult createConnectionError() {
            SQLQueryResult constconnectionerror = CONST_CONNECTIONERROR;
            return constconnectionerror;
        }
        
        public static SQLQueryResult createSqlError(SqlErrorInfo value) {
            SQLQueryResult constsqlerror = new SQLQueryResult(1, value);
            return constsqlerror;
        }
        
        public static SQLQueryResult createData(SqlRowset value) {
            SQLQueryResult constdata = new SQLQueryResult(2, value);
            return constdata;
        }
        
        public virtual bool isConnectionError() {
            bool isconnectionerrorresult;
            if ((this.variant == 0)) {
                isconnectionerrorresult = true;
            }
            else {
                isconnectionerrorresult = false;
            }
            return isconnectionerrorresult;
        }
        
        public virtual bool isSqlError() {
            bool issqlerrorresult = (this.variant == 1);
            return issqlerrorresult;
        }
        
        /// <summary>
        /// The tag test goes to SchemaException.ensure before the cast, so calling this on another
        /// case fails that check instead of returning a payload of the wrong kind.
        /// </summary>
        public virtual SqlErrorInfo asSqlError() {
            SchemaException.ensure(this.isSqlError());
            SqlErrorInfo asSqlErrorResult = ((SqlErrorInfo)(this.value));
            return asSqlErrorResult;
        }
        
        public virtual bool isData() {
            bool isDataResult = (this.variant == 2);
            return isDataResult;
        }
        
        /// <summary>
        /// Same guard as asSqlError: the tag must be 2 before the payload is cast to SqlRowset.
        /// </summary>
        public virtual SqlRowset asData() {
            SchemaException.ensure(this.isData());
            SqlRowset asDataResult = ((SqlRowset)(this.value));
            return asDataResult;
        }
        
        public virtual void match() {
            if (this.isConnectionError()) {
            }
            else if (this.isSqlError()) {
            }
            else if (this.isData()) {
            }
            else {
                throw Err.errM(this);
            }
        }
        
        public virtual void matchUnpack() {
            if (this.isConnectionError()) {
            }
            else {
                if (this.isSqlError()) {
                    SqlErrorInfo error = this.asSqlError();
                }
                else {
                    if (this.isData()) {
                        SqlRowset inst = this.asData();
                    }
                    else {
                        throw Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Produces connectionError, sqlError(&lt;info&gt;) or data(&lt;rowset&gt;), where the
        /// payload is rendered through its own string conversion.
        /// </summary>
        public override string ToString() {
            string toStringResult;
            if (this.isConnectionError()) {
                toStringResult = "connectionError";
            }
            else {
                if (this.isSqlError()) {
                    toStringResult = ((new StringBuffer().append(new StringBuffer().append("sqlError(").append( 
                                    ((object)this.asSqlError())).ToString()).append(")")).ToString());
                }
                else {
                    if (this.isData()) {
                        toStringResult = ((new StringBuffer().append(new StringBuffer().append("data(").append(((object)this.asData())).ToString()).append( 
                                    ")")).ToString());
                    }
                    else {
                        // Reached only for a tag outside 0 to 2, which none of the factories
                        // produce.
                        throw SchemaException.err();
                    }
                }
            }
            return toStringResult;
        }
        
        /// <summary>
        /// Two results are equal when they share a tag and either both payloads are null (the
        /// connection-error case) or the payloads are equal by Equals. A null argument gives false,
        /// and so does the same tag with exactly one null payload.
        /// </summary>
        public virtual bool eq(SQLQueryResult obj) {
            bool eqResult;
            if ((obj == null)) {
                eqResult = false;
            }
            else {
                if (((object)(this) == ((object)(obj)))) {
                    return true;
                }
                if (((this.variant == obj.variant) 
                            && ((this.value == null) 
                            && (obj.value == null)))) {
                    eqResult = true;
                    return eqResult;
                }
                if (((this.variant == obj.variant) 
                            && ((this.value != null) 
                            && (obj.value != null)))) {
                    eqResult = this.value.Equals(obj.value);
                    return eqResult;
                }
                eqResult = false;
            }
            return eqResult;
        }
        
        /// <summary>
        /// Any object that is not a SQLQueryResult, null included, is unequal; otherwise the
        /// decision is left to eq.
        /// </summary>
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SQLQueryResult) 
                        && this.eq(((SQLQueryResult)(obj))))) {
                p2 = 1;
            }
            else {
                p2 = 0;
            }
            bool p1EqualsResult = (p2 != 0);
            return p1EqualsResult;
        }
        
        public override int GetHashCode() {
            int hashResult;
            if ((this.hash == 0)) {
                // The seed depends on the tag alone: tag 0 gives 0*(0-79)+1601 = 1601, tag 1 gives
                // 1*(-78)+1601 = 1523, and tag 2 gives 2*(-77)+1601 = 1447.
                int tmpHash = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    int p3 = tmpHash;
                    object typeArg_p29 = this.value;
                    int p4;
                    // A string payload is hashed with StringImpl.hashCode and any other payload
                    // with its own GetHashCode; the result is then XORed into the seed.
                    if ((typeArg_p29 is string)) {
                        p4 = StringImpl.hashCode(((string)(typeArg_p29)));
                    }
                    else {
                        p4 = typeArg_p29.GetHashCode();
                    }
                    tmpHash = (p3 ^ p4);
                }
                else {
                    // With no payload, which only happens for tag 0, the seed is XORed with
                    // TYPE_HASH instead.
                    tmpHash = (tmpHash ^ TYPE_HASH);
                }
                // A zero result is replaced by TYPE_HASH, so the zero in hash still means not yet
                // computed and the work is not repeated on every call. Concurrent first calls
                // compute the same value from readonly fields.
                this.hash = ((tmpHash != 0) 
                                ? tmpHash
                                : TYPE_HASH);
            }
            hashResult = this.hash;
            return hashResult;
        }
        
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
