/*
 * Pairs a string key with a DataErrorInfo as one immutable plan error. Both parts are required,
 * and the set* methods return new instances rather than changing this one. Equality and hashing
 * cover exactly the key and the error, and the hash is cached after the first GetHashCode call.
 */
namespace elmevio.odl_sql.engine.sqlplan {
    using System;
    using com.ms.vjsharp.lang;
    public class PlanError : schema.runtime.datatypes.ImmObject {
        const System.Int32 TYPE_HASH = -212531137;
        /// <summary>
        /// Zero until GetHashCode first runs, after which it holds the cached code.
        /// </summary>
        System.Int32 hash;
        readonly System.String key;
        readonly elmevio.odl.intf.types.datatypes.DataErrorInfo error;
        PlanError(System.String key, elmevio.odl.intf.types.datatypes.DataErrorInfo error) {
            this.hash = 0;
            this.key = key;
            this.error = error;
        }
        /// <summary>
        /// Both arguments go to SchemaException.ensure as non-null conditions. The private
        /// constructor is reached only from here and the two setters, which check the same way, so
        /// key and error are non-null in every instance.
        /// </summary>
        public static elmevio.odl_sql.engine.sqlplan.PlanError create(System.String key, elmevio.odl.intf.types.datatypes.DataErrorInfo error) {
            schema.runtime.err.SchemaException.ensure(!(key == null));
            schema.runtime.err.SchemaException.ensure(!(error == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanError(key, error);
        }
        public virtual System.String getKey() {
            return this.key;
        }
        public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo getError() {
            return this.error;
        }
        /// <summary>
        /// Returns a copy with the new key and the same error, and the receiver is left as it was.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.PlanError setKey(System.String key) {
            schema.runtime.err.SchemaException.ensure(!(key == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanError(key, this.error);
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanError setError(elmevio.odl.intf.types.datatypes.DataErrorInfo error) {
            schema.runtime.err.SchemaException.ensure(!(error == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanError(this.key, error);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is elmevio.odl_sql.engine.sqlplan.PlanError && this.eq((elmevio.odl_sql.engine.sqlplan.PlanError)obj);
        }
        public virtual System.Boolean eq(elmevio.odl_sql.engine.sqlplan.PlanError obj) {
            // Null is unequal and the same reference is equal. Otherwise the key must match by
            // ordinal String.Equals, and the error by DataErrorInfo.eq.
            return obj != null ? this != obj ? PlanError.eqKey(this, obj) && PlanError.eqError(this, obj) : true : false;
        }
        static System.Boolean eqKey(elmevio.odl_sql.engine.sqlplan.PlanError o1, elmevio.odl_sql.engine.sqlplan.PlanError o2) {
            System.String key1 = o1.getKey();
            System.String key2 = o2.getKey();
            return key1 != null ? key2 != null && key1.Equals(key2) : key2 == null;
        }
        static System.Boolean eqError(elmevio.odl_sql.engine.sqlplan.PlanError o1, elmevio.odl_sql.engine.sqlplan.PlanError o2) {
            elmevio.odl.intf.types.datatypes.DataErrorInfo error1 = o1.getError();
            elmevio.odl.intf.types.datatypes.DataErrorInfo error2 = o2.getError();
            return error1 != null ? error2 != null && error1.eq(error2) : error2 == null;
        }
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("key=");
            sb.Append(this.getKey());
            sb.Append(", ");
            sb.Append("error=");
            // The error is appended through its own ToString.
            sb.Append(this.getError());
            sb.Append("}");
            return sb.ToString();
        }
        public override System.Int32 GetHashCode() {
            if (this.hash == 0) {
                System.Int32 hash = -212531137;
                // The key is hashed with StringImpl.hashCode and the error with its own
                // GetHashCode. Neither gets a null test, because create and the setters keep both
                // non-null. Each has its own constant added before the XOR.
                hash ^= 1227380495 + StringImpl.hashCode(this.key);
                hash ^= -1608507720 + this.error.GetHashCode();
                // A mix of exactly zero is stored as the seed, because zero in the hash field
                // means not computed.
                this.hash = hash != 0 ? hash : -212531137;
            }
            return this.hash;
        }
    }
}
