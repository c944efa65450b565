/*
 * Provides an immutable value object that holds one user identifier. Construction goes through a
 * factory that rejects a null id, and setUserId returns a new instance rather than modifying the
 * current one. Equality compares the identifier by value after a reference shortcut. The hash code
 * is derived from a type-specific seed and the identifier, and it is cached on first use because
 * the object never changes.
 */
namespace elmevio.logic.intf.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowHideLastPageFooterCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Type-specific seed mixed into the hash. It also replaces a computed hash of zero so that
        /// the cache marker is never stored.
        /// </summary>
        private const int TYPE_HASH = -1906463589;
        
        /// <summary>
        /// Lazily filled hash cache; the value zero means "not computed yet".
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The sole field, and it is readonly, so the cached hash stays valid after construction.
        /// </summary>
        private readonly string userId;
        
        /// <summary>
        /// Kept private so that every instance goes through the null check in create or setUserId.
        /// </summary>
        private ShowHideLastPageFooterCmd(string userId) : 
                base() {
            this.hash = 0;
            this.userId = userId;
        }
        
        /// <summary>
        /// SchemaException.ensure receives false only when userId is null; empty and whitespace
        /// strings are accepted.
        /// </summary>
        public static ShowHideLastPageFooterCmd create(string userId) {
            bool valid;
            ShowHideLastPageFooterCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowHideLastPageFooterCmd(userId);
            return result;
        }
        
        public virtual string getUserId() {
            string result;
            result = this.userId;
            return result;
        }
        
        /// <summary>
        /// Leaves this object untouched and returns a new one. The current userId is not consulted
        /// because it is the only field.
        /// </summary>
        public virtual ShowHideLastPageFooterCmd setUserId(string userId) {
            bool valid;
            ShowHideLastPageFooterCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowHideLastPageFooterCmd(userId);
            return result;
        }
        
        /// <summary>
        /// The is-check handles null and foreign types before delegating, so eq gets a non-null
        /// argument of this class.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            if (((obj is ShowHideLastPageFooterCmd) 
                        && this.eq(((ShowHideLastPageFooterCmd)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Same-reference objects are equal without looking at fields; otherwise the result comes
        /// from the userId comparison.
        /// </summary>
        public virtual bool eq(ShowHideLastPageFooterCmd obj) {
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
                    same = elmevio.logic.intf.types.ShowHideLastPageFooterCmd.eqUserId(this, obj);
                }
                result = same;
            }
            return result;
        }
        
        /// <summary>
        /// Treats null on both sides as equal and null on one side as unequal; otherwise it uses
        /// ordinal, case-sensitive string equality.
        /// </summary>
        private static bool eqUserId(ShowHideLastPageFooterCmd o1, ShowHideLastPageFooterCmd o2) {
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
        /// A userId of "abc" renders as "{userId=abc}".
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
        /// Hash equals TYPE_HASH XOR (string hash of userId + 2134472598). It is worked out once
        /// and then returned from the cache, and it stays consistent with eq because both use only
        /// userId.
        /// </summary>
        public override int GetHashCode() {
            int h;
            int value;
            if ((this.hash == 0)) {
                h = elmevio.logic.intf.types.ShowHideLastPageFooterCmd.TYPE_HASH;
                h = (h 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598));
                // A zero result is swapped for TYPE_HASH, because zero in the cache would force a
                // recomputation on every call.
                if ((h == 0)) {
                    value = elmevio.logic.intf.types.ShowHideLastPageFooterCmd.TYPE_HASH;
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
