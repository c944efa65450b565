/*
 * Models an immutable value object that carries one user identifier. Callers obtain instances
 * through create, which refuses a null id, or through setUserId, which returns a new object
 * instead of mutating. Value equality and the hash code are both based solely on the identifier.
 * The hash is calculated once and kept, which is only correct because the field never changes.
 */
namespace elmevio.logic.intf.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowPageFooterCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed that makes this type's hashes differ from other types' hashes for the same userId;
        /// it also serves as the replacement value when the computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = -877465677;
        
        /// <summary>
        /// Hash cache in which zero stands for "not yet computed".
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The only field; readonly, so the object is immutable and its hash can be cached.
        /// </summary>
        private readonly string userId;
        
        /// <summary>
        /// Private constructor, so every instance passes through the null validation in the public
        /// factories.
        /// </summary>
        private ShowPageFooterCmd(string userId) : 
                base() {
            this.hash = 0;
            this.userId = userId;
        }
        
        /// <summary>
        /// Validity is simply "userId is not null", and it is handed to SchemaException.ensure
        /// before the object is built.
        /// </summary>
        public static ShowPageFooterCmd create(string userId) {
            bool valid;
            ShowPageFooterCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowPageFooterCmd(userId);
            return result;
        }
        
        public virtual string getUserId() {
            string result;
            result = this.userId;
            return result;
        }
        
        /// <summary>
        /// Returns a new object built from the argument; this instance stays unchanged and
        /// contributes nothing to the result.
        /// </summary>
        public virtual ShowPageFooterCmd setUserId(string userId) {
            bool valid;
            ShowPageFooterCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowPageFooterCmd(userId);
            return result;
        }
        
        /// <summary>
        /// Non-matching types and null fail the is-test, so they never reach eq.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            if (((obj is ShowPageFooterCmd) 
                        && this.eq(((ShowPageFooterCmd)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// The identity check avoids the string comparison when both sides are the same reference.
        /// </summary>
        public virtual bool eq(ShowPageFooterCmd obj) {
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
                    same = elmevio.logic.intf.types.ShowPageFooterCmd.eqUserId(this, obj);
                }
                result = same;
            }
            return result;
        }
        
        /// <summary>
        /// Null-safe comparison: null matches only null, and otherwise string.Equals compares
        /// ordinally with case sensitivity.
        /// </summary>
        private static bool eqUserId(ShowPageFooterCmd o1, ShowPageFooterCmd o2) {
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
        /// Example: userId "x" gives "{userId=x}".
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
        /// The result is the seed XOR (userId's string hash + 2134472598). It is cached after the
        /// first call and depends only on what eq compares.
        /// </summary>
        public override int GetHashCode() {
            int h;
            int value;
            if ((this.hash == 0)) {
                h = elmevio.logic.intf.types.ShowPageFooterCmd.TYPE_HASH;
                h = (h 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598));
                // Zero is the cache's "empty" marker, so a computed zero is stored as TYPE_HASH to
                // keep the cache effective.
                if ((h == 0)) {
                    value = elmevio.logic.intf.types.ShowPageFooterCmd.TYPE_HASH;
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
