/*
 * Stores seven independent boolean flags, named for kinds of log output: SQL queries, ODL SQL
 * warnings, ODL warnings, inconsistent data, expression error info, PDF generation warnings and
 * mnemonic collisions. Instances are built only through create, and each set method returns a
 * fresh LogConfig with one flag replaced while the receiver stays unchanged. Equality compares all
 * seven flags through the getters. The hash code is computed on first request and cached in the
 * one field that is written after construction, so equal configs hash alike and can serve as
 * dictionary keys.
 */
namespace elmevio.log.types {
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.log.types;
    
    
    /// <summary> Logga fejl i elmevio.log filen.
    /// logQuery: Logga sqlQuery satser.
    /// logOdlSQLWarning: Logga ODL SQL warning.
    /// logOdlWarning: Logga ODL warning.
    /// logInconsistens: Logga Inconsistent data.
    /// logExprErrorInfo: Logga expression error information.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LogConfig : ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -801525882;
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. A racing second computation writes the
        /// same value, because the flags it reads never change.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The seven flags are readonly and set once by the constructor. Every change goes through
        /// a set method that builds a new object.
        /// </summary>
        private readonly bool logQuery;
        
        private readonly bool logOdlSQLWarning;
        
        private readonly bool logOdlWarning;
        
        private readonly bool logInconsistens;
        
        private readonly bool logExprErrorInfo;
        
        private readonly bool logPDFGenerationWarnings;
        
        private readonly bool logMnemonicCollision;
        
        /// <summary>
        /// Private, so outside code gets instances only from create or a set method. The hash
        /// starts at 0 so that GetHashCode computes it lazily.
        /// </summary>
        private LogConfig(bool logQuery, bool logOdlSQLWarning, bool logOdlWarning, bool logInconsistens, bool logExprErrorInfo, bool logPDFGenerationWarnings, bool logMnemonicCollision) {
            this.hash = 0;
            this.logQuery = logQuery;
            this.logOdlSQLWarning = logOdlSQLWarning;
            this.logOdlWarning = logOdlWarning;
            this.logInconsistens = logInconsistens;
            this.logExprErrorInfo = logExprErrorInfo;
            this.logPDFGenerationWarnings = logPDFGenerationWarnings;
            this.logMnemonicCollision = logMnemonicCollision;
        }
        
        /// <summary>
        /// Accepts any combination of the seven flags, since none is checked against another. All
        /// parameters are bool, so a swapped argument order still compiles: keep the order the same
        /// as the constructor's.
        /// </summary>
        public static LogConfig create(bool logQuery, bool logOdlSQLWarning, bool logOdlWarning, bool logInconsistens, bool logExprErrorInfo, bool logPDFGenerationWarnings, bool logMnemonicCollision) {
            {
            }
            SchemaException.ensure(true);
            {
            }
            SchemaException.ensure(true);
            {
            }
            SchemaException.ensure(true);
            {
            }
            SchemaException.ensure(true);
            {
            }
            SchemaException.ensure(true);
            {
            }
            SchemaException.ensure(true);
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        /// <summary>
        /// The getters return the stored flags unchanged. The eq helpers and ToString read through
        /// them rather than through the fields.
        /// </summary>
        public virtual bool getLogQuery() {
            bool result = this.logQuery;
            return result;
        }
        
        public virtual bool getLogOdlSQLWarning() {
            bool result = this.logOdlSQLWarning;
            return result;
        }
        
        public virtual bool getLogOdlWarning() {
            bool result = this.logOdlWarning;
            return result;
        }
        
        public virtual bool getLogInconsistens() {
            bool result = this.logInconsistens;
            return result;
        }
        
        public virtual bool getLogExprErrorInfo() {
            bool result = this.logExprErrorInfo;
            return result;
        }
        
        public virtual bool getLogPDFGenerationWarnings() {
            bool result = this.logPDFGenerationWarnings;
            return result;
        }
        
        public virtual bool getLogMnemonicCollision() {
            bool result = this.logMnemonicCollision;
            return result;
        }
        
        /// <summary>
        /// Copy-with-change: passes the new logQuery together with the receiver's other six fields
        /// to the constructor, and the parameter shadows only its own field. For example,
        /// setLogQuery(true) on an all-false config yields a new object with only logQuery true,
        /// while the original keeps all seven false.
        /// </summary>
        public virtual LogConfig setLogQuery(bool logQuery) {
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        /// <summary>
        /// Same pattern as setLogQuery for each remaining flag. The returned object must be kept,
        /// because calling a set method and dropping its result changes nothing.
        /// </summary>
        public virtual LogConfig setLogOdlSQLWarning(bool logOdlSQLWarning) {
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        public virtual LogConfig setLogOdlWarning(bool logOdlWarning) {
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        public virtual LogConfig setLogInconsistens(bool logInconsistens) {
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        public virtual LogConfig setLogExprErrorInfo(bool logExprErrorInfo) {
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        public virtual LogConfig setLogPDFGenerationWarnings(bool logPDFGenerationWarnings) {
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        public virtual LogConfig setLogMnemonicCollision(bool logMnemonicCollision) {
            {
            }
            SchemaException.ensure(true);
            LogConfig result = new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logMnemonicCollision);
            return result;
        }
        
        /// <summary>
        /// The is test rejects null and any object that is not a LogConfig; eq then does the field
        /// comparison.
        /// </summary>
        public override bool Equals(object obj) {
            bool result = ((obj is LogConfig)
                        && this.eq(((LogConfig)(obj))));
            return result;
        }
        
        /// <summary>
        /// Null gives false, and the same reference gives true without comparing fields. Otherwise
        /// the seven helpers run in declaration order, and the &amp;&amp; chain stops at the first
        /// flag that differs.
        /// </summary>
        public virtual bool eq(LogConfig obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            if ((((object)(this)) == ((object)(obj)))) {
                return true;
            }
            result = (LogConfig.eqLogQuery(this, obj)
                        && LogConfig.eqLogOdlSQLWarning(this, obj)
                        && LogConfig.eqLogOdlWarning(this, obj)
                        && LogConfig.eqLogInconsistens(this, obj)
                        && LogConfig.eqLogExprErrorInfo(this, obj)
                        && LogConfig.eqLogPDFGenerationWarnings(this, obj)
                        && LogConfig.eqLogMnemonicCollision(this, obj));
            return result;
        }
        
        /// <summary>
        /// Each eq helper reads one flag from both objects through its getter and compares the two
        /// values with ==. When called from eq, both arguments are non-null.
        /// </summary>
        private static bool eqLogQuery(LogConfig o1, LogConfig o2) {
            bool v1 = o1.getLogQuery();
            bool v2 = o2.getLogQuery();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqLogOdlSQLWarning(LogConfig o1, LogConfig o2) {
            bool v1 = o1.getLogOdlSQLWarning();
            bool v2 = o2.getLogOdlSQLWarning();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqLogOdlWarning(LogConfig o1, LogConfig o2) {
            bool v1 = o1.getLogOdlWarning();
            bool v2 = o2.getLogOdlWarning();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqLogInconsistens(LogConfig o1, LogConfig o2) {
            bool v1 = o1.getLogInconsistens();
            bool v2 = o2.getLogInconsistens();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqLogExprErrorInfo(LogConfig o1, LogConfig o2) {
            bool v1 = o1.getLogExprErrorInfo();
            bool v2 = o2.getLogExprErrorInfo();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqLogPDFGenerationWarnings(LogConfig o1, LogConfig o2) {
            bool v1 = o1.getLogPDFGenerationWarnings();
            bool v2 = o2.getLogPDFGenerationWarnings();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqLogMnemonicCollision(LogConfig o1, LogConfig o2) {
            bool v1 = o1.getLogMnemonicCollision();
            bool v2 = o2.getLogMnemonicCollision();
            bool result = (v1 == v2);
            return result;
        }
        
        public override string ToString() {
            // Builds text like {logQuery=true, logOdlSQLWarning=false, ...} with the fields in
            // declaration order, each pair separated by a comma and a space. StringBuffer.append
            // writes each bool as true or false.
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("logQuery=");
            buff.append(this.getLogQuery());
            buff.append(", ");
            buff.append("logOdlSQLWarning=");
            buff.append(this.getLogOdlSQLWarning());
            buff.append(", ");
            buff.append("logOdlWarning=");
            buff.append(this.getLogOdlWarning());
            buff.append(", ");
            buff.append("logInconsistens=");
            buff.append(this.getLogInconsistens());
            buff.append(", ");
            buff.append("logExprErrorInfo=");
            buff.append(this.getLogExprErrorInfo());
            buff.append(", ");
            buff.append("logPDFGenerationWarnings=");
            buff.append(this.getLogPDFGenerationWarnings());
            buff.append(", ");
            buff.append("logMnemonicCollision=");
            buff.append(this.getLogMnemonicCollision());
            buff.append("}");
            string result = buff.ToString();
            return result;
        }
        
        public override int GetHashCode() {
            // The computation runs only while the cache holds 0, which marks it as empty.
            if ((this.hash == 0)) {
                int h = LogConfig.TYPE_HASH;
                // Each flag XORs in one of two constants, and the false constant is the bitwise
                // complement of the true one (~501425460 == -501425461). Toggling any single flag
                // therefore inverts every bit of h.
                h = (h ^ (this.logQuery ? 501425460 : -501425461));
                h = (h ^ (this.logOdlSQLWarning ? -54191375 : 54191374));
                h = (h ^ (this.logOdlWarning ? -212896391 : 212896390));
                h = (h ^ (this.logInconsistens ? -1019250806 : 1019250805));
                h = (h ^ (this.logExprErrorInfo ? 1381109965 : -1381109966));
                h = (h ^ (this.logPDFGenerationWarnings ? -247644531 : 247644530));
                h = (h ^ (this.logMnemonicCollision ? 1549255420 : -1549255421));
                // A result of 0 is replaced with TYPE_HASH, so the cache never looks empty after a
                // computation and the work is not repeated on every call.
                this.hash = ((h != 0) ? h : LogConfig.TYPE_HASH);
            }
            int result = this.hash;
            return result;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this before base.MemberwiseClone takes the shallow copy. The
        /// copy has the same flags and carries over whatever hash is already cached.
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
