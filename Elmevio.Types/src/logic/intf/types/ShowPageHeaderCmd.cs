/*
 * Represents an immutable value object with a single user identifier. The create factory validates
 * that the id is not null, and setUserId yields a new validated instance rather than altering the
 * current one. Equals and eq compare by reference first, then by the identifier's value. The hash
 * code mixes a per-type constant with the identifier's hash and is cached lazily, since the
 * identifier is fixed at construction.
 */
namespace elmevio.logic.intf.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowPageHeaderCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Constant that seeds the hash, and the value used instead whenever the mix works out to
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -443857535;
        
        /// <summary>
        /// Cache for GetHashCode; zero means it has not been filled yet.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The single immutable field on which equality, the hash and the text form all depend.
        /// </summary>
        private readonly string userId;
        
        /// <summary>
        /// Private, so callers must use the validating factories.
        /// </summary>
        private ShowPageHeaderCmd(string userId) : 
                base() {
            this.hash = 0;
            this.userId = userId;
        }
        
        /// <summary>
        /// Only null is rejected; the check's outcome goes to SchemaException.ensure before
        /// construction.
        /// </summary>
        public static ShowPageHeaderCmd create(string userId) {
            bool valid;
            ShowPageHeaderCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowPageHeaderCmd(userId);
            return result;
        }
        
        public virtual string getUserId() {
            string result;
            result = this.userId;
            return result;
        }
        
        /// <summary>
        /// Produces a separate instance and leaves this one as it was; no current state is copied
        /// because userId is the only field.
        /// </summary>
        public virtual ShowPageHeaderCmd setUserId(string userId) {
            bool valid;
            ShowPageHeaderCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowPageHeaderCmd(userId);
            return result;
        }
        
        /// <summary>
        /// Null and other types fail the is-test here, so eq is called only with a non-null
        /// instance of this class.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            if (((obj is ShowPageHeaderCmd) 
                        && this.eq(((ShowPageHeaderCmd)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// A reference match returns true immediately; otherwise the userId values decide the
        /// result.
        /// </summary>
        public virtual bool eq(ShowPageHeaderCmd obj) {
            bool result;
            bool same;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((((object)(this)) == ((object)(obj)))) {
                    same = true;
                }
                else {
                    same = elmevio.logic.intf.types.ShowPageHeaderCmd.eqUserId(this, obj);
                }
                result = same;
            }
            return result;
        }
        
        /// <summary>
        /// Null equals only null. Non-null values are compared with ordinal, case-sensitive
        /// string.Equals, so "A" and "a" are not equal.
        /// </summary>
        private static bool eqUserId(ShowPageHeaderCmd o1, ShowPageHeaderCmd o2) {
            string s1;
            string s2;
            bool result;
            s1 = o1.getUserId();
            s2 = o2.getUserId();
            if ((s1 == null)) {
                if ((s2 == null)) {
                    result = true;
                }
                else {
                    result = false;
                }
            }
            else {
                if (((s2 != null) 
                            && ((object)(s1)).Equals(s2))) {
                    result = true;
                }
                else {
                    result = false;
                }
            }
            return result;
        }
        
        /// <summary>
        /// userId "u7" is rendered as "{userId=u7}".
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer repr_buf;
            string result;
            repr_buf = new java.lang.StringBuffer();
            repr_buf.append("{");
            repr_buf.@append("userId=");
            repr_buf.@append(this.getUserId());
            repr_buf.@append("}");
            result = repr_buf.ToString();
            return result;
        }
        
        /// <summary>
        /// Computed as TYPE_HASH XOR (string hash of userId + 2134472598) on the first call and
        /// returned from the cache afterwards.
        /// </summary>
        public override int GetHashCode() {
            int h;
            int value;
            if ((this.hash == 0)) {
                h = elmevio.logic.intf.types.ShowPageHeaderCmd.TYPE_HASH;
                h = (h 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598));
                // Guards the cache: a zero result would look uncomputed, so TYPE_HASH is stored in
                // its place.
                if ((h == 0)) {
                    value = elmevio.logic.intf.types.ShowPageHeaderCmd.TYPE_HASH;
                }
                else {
                    value = h;
                }
                this.hash = value;
            }
            h = this.hash;
            return h;
        }
    }
}
